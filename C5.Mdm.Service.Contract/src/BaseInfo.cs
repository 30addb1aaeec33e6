/*
 * Holds a version number for conflict checks, which MaterielInfo inherits; derived classes can
 * reset it to zero through the protected InitBaseInfo.
 */
using System.Xml.Serialization;

namespace C5.Mdm.Service.Contract
{
    public class BaseInfo
    {
        /// <summary>
        /// 版本号，用于做冲突校验
        /// 如果不一致，则冲突
        /// </summary>
        public long VersionNo
        {
            get;
            set;
        }

        /// <summary>
        /// 初始化基础信息(版本号从0起)
        /// </summary>
        protected void InitBaseInfo()
        {
            VersionNo = 0;
        }
    }
}
