using System;
using C5.Mdm.Client.Service.Dao;

namespace C5.Mdm.Client.Service.Dao
{
    /// <summary>
    /// 基本DAO
    /// </summary>
    public class BaseDao<T>
    {
        private String moduleName;

        /// <summary>
        /// 模块名称
        /// </summary>
        virtual internal String ModuleName { get { return moduleName; } set { moduleName = value; } }

        /// <summary>
        /// 更新/新增数据
        /// </summary>
        /// <param name="t">数据对象</param>
        virtual internal void Store(T t)
        {

        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="t"></param>
        virtual public void Update(T t)
        {
        }

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="t"></param>
        virtual internal void Insert(T t)
        {

        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="t"></param>
        virtual internal void Delete(T t)
        {

        }

        /// <summary>
        /// 删除所有数据
        /// </summary>
        virtual internal void DeleteAll()
        {
        }
    }
}
