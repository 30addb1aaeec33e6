/*
 * Describes one district node in a hierarchy. The node points to its parent directly, through
 * ParentId and ParentCode. FullPathId and FullPathName hold the whole ancestor path as delimited
 * strings, and Level gives its depth. No code keeps these fields consistent with each other, so
 * whoever fills the object must set them together.
 */
using System.Xml.Serialization;

namespace C5.Mdm.Service.Contract
{
    public class DistrictInfo : MdmBaseInfo
    {
        /// <summary>
        /// 所属的全路径的ID数组，用分隔符隔开
        /// </summary>
        public string FullPathId
        {
            get;
            set;
        }

        /// <summary>
        /// 所属的全路径的名称数组，用分隔符隔开
        /// </summary>
        public string FullPathName
        {
            get;
            set;
        }

        /// <summary>
        /// 分类级次
        /// </summary>
        public int Level
        {
            // Stays at 0 when never set.
            get;
            set;
        }

        /// <summary>
        /// 父编码
        /// </summary>
        public string ParentCode
        {
            get;
            set;
        }

        /// <summary>
        /// 父节点ID
        /// </summary>
        public string ParentId
        {
            get;
            set;
        }

        /// <summary>
        /// 拼音
        /// </summary>
        public string PingYing
        {
            get;
            set;
        }

        /// <summary>
        /// 邮编
        /// </summary>
        public string PostalCode
        {
            get;
            set;
        }

        /// <summary>
        /// 简称
        /// </summary>
        public string SimplePingYing
        {
            get;
            set;
        }
    }
}
