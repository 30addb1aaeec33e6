/*
 * Pairs a DataSet holding one page of query rows with the total row count across all pages.
 * DataBody stays null and Total stays zero until a caller assigns them.
 */
using System.Data;

namespace NORRAREL.Framework.Client.DataAccess
{
    /// <summary>
    /// 分页数据类
    /// </summary>
    public class PageData
    {
        private DataSet dataBody;
        /// <summary>
        /// 根据查询条件获取的数据信息
        /// </summary>
        public DataSet DataBody
        {
            get { return dataBody; }
            set { dataBody = value; }
        }

        private int total;
        /// <summary>
        /// 总条数
        /// </summary>
        public int Total
        {
            get { return total; }
            set { total = value; }
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public PageData()
        {
        }
    }
}
