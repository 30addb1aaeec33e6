/*
 * Loads the full dictionary table from the MDM service once, keeps it in DataCache for 12 hours,
 * and answers type queries by filtering that cached table. FindAll and FindDictByType only forward
 * to NewFindAll and NewFindDictByType. NewFindDictByType writes the enum name into IoType and then
 * reads IoType back, and the getter turns that name into the type code used as the DictType row
 * filter.
 */
using Arhat.Entity;
using C5.Mdm.Client.Service.IDao;
using C5.Mdm.Service.Contract;
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Utility;
using Dapper;
using NORRAREL.Framework.Client.Net;
using System.Diagnostics;
using C5.Common.Client;

namespace C5.Mdm.Client.Service.Dao
{
    /// <summary>
    /// 基础字典数据查询
    /// </summary>
    public class DictDao : IDictDao
    {
        /// <summary>
        /// Filled from the MdmClientUrl setting; request paths such as DictQuery/QueryAllDict are
        /// appended directly, so the setting must end with its own separator.
        /// </summary>
        private string baseURL = "";
        private string ioType;
        /// <summary>
        /// 服务地址
        /// </summary>
        public DictDao()
        {
            baseURL = SystemData.GetStringValue("MdmClientUrl");
        }

        public void Store(List<DictInfo> obj)
        {
        }

        public DataTable NewFindAll()
        {
            // A cache hit returns at once, skipping both the request and the timing log.
            DataTable dt = DataCache.GetData<DataTable>("DictDao_FindAll");
            //如果缓存里面已经为空，调用接口获取
            if (dt != null) return dt;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                // Empty table with the expected columns, returned when the service does not answer
                // with the success message; it is not cached, so the next call retries.
                dt = CreateDicTable();
                // int.MaxValue records per page asks for the whole dictionary in one response.
                Dictionary<string, object> dic = new Dictionary<string, object>() {
                { "recordCountPerPage",int.MaxValue},
                { "requestObj", ""}
            };
                var response = BNetHttpHelper.OpenHttpRequest<DataResult, object>(baseURL + "DictQuery/QueryAllDict", dic, true);
                if (response.message == "通讯成功")
                {
                    // The payload is a GZip-compressed JSON string, and the deserialized table
                    // replaces the empty one entirely.
                    dt = JsonConvert.DeserializeObject<DataTable>(GZipUtil.DecompressString(response.Data.result));
                    DataCache.SetData("DictDao_FindAll", dt, DateTimeOffset.Now.AddHours(12));
                }
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                sw.Stop();
                Logger.Write(string.Format("获取全部的字典完成，耗时----【{0}】ms", sw.ElapsedMilliseconds));
            }
        }

        public DataTable CreateDicTable()
        {
            return new DataTable()
            {
                Columns = {
                        "Code",
                        "Id",
                        "Name",
                        "DictKey",
                        "DictType",
                        "RowFilter",
                        "DictValue",
                        "ExtProps",
                        "Description",
                        "AuditDateTime",
                        "AuditIUser",
                        "StoreIds",                    
                        "ParentId",
                        "Sort"
                }
            };
        }

        /// <summary>
        /// 获取全部的字典
        /// </summary>
        public DataTable FindAll()
        {
            return NewFindAll();
        }

        /// <summary>
        /// 根据类型查询
        /// 简单过滤类型，返回dataTable
        /// </summary>
        /// <param name="type">业务类型（enum类型字符串）</param>
        /// <returns></returns>
        public DataTable NewFindDictByType(DictIoType type)
        {
            // DefaultView belongs to the cached table, so each call replaces the previous
            // RowFilter before ToTable copies the matching rows into a new table.
            var d = NewFindAll().DefaultView;
            this.IoType = type.ToString();
            // Example: DictIoType.SignResult stores "SignResult", the getter returns 279005, and
            // the filter becomes DictType = '279005'. An unmapped type gives null, which
            // string.Format writes as nothing.
            d.RowFilter = string.Format("DictType = '{0}' ", this.IoType);
            return d.ToTable();
        }

        /// <summary>
        /// 根据类型查询 
        /// </summary>
        /// <param name="type">业务类型（enum类型字符串）</param>
        /// <returns></returns>
        public DataTable FindDictByType(DictIoType type)
        {
            return NewFindDictByType(type);
        }

        /// <summary>
        /// 字典类型
        /// </summary>
        public string IoType
        {
            // Compares the stored enum name against each known name; any other name, or none set
            // yet, yields null.
            get
            {
                if (ioType == DictIoType.DeliveryFailReason.ToString())
                {
                    return "279001";//快递传票异常
                }
                else if (ioType == DictIoType.IoType.ToString())
                {
                    return "279002";//上下架管理方式
                }
                else if (ioType == DictIoType.SealStatus.ToString())
                {
                    return "279003";//封签状态
                }
                else if (ioType == DictIoType.SettleMentType.ToString())
                {
                    return "279004";//结算方式
                }
                else if (ioType == DictIoType.SignResult.ToString())
                {
                    return "279005";//签收结果
                }
                else
                    return null;
            }
            set { ioType = value; }
        }
    }
}
