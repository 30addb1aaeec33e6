/*
 * Describes a paged query over a named table as plain strings: the table name, the selected field
 * list, an ORDER BY text and a WHERE text, plus the page number and page size. It has only a
 * parameterless constructor and no serializer attributes, so callers fill the properties one by
 * one. Nothing is checked or defaulted, so the strings stay null and both integers stay zero until
 * they are set.
 */
namespace NORRAREL.Framework.Client.DataAccess
{
    /// <summary>
    /// 分页查询条件类(统一传递包含以下属性：查询条件、页数、页大小)
    /// </summary>
    public class PageCriterion
    {
        private string tableName;
        /// <summary>
        /// 表名称
        /// </summary>
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        private string selectFiels;
        /// <summary>
        /// 查询字段
        /// </summary>
        public string SelectFiels
        {
            get { return selectFiels; }
            set { selectFiels = value; }
        }

        private string strOrder;
        /// <summary>
        /// 排序字符串
        /// </summary>
        public string StringOrder
        {
            get
            {
                return strOrder;
            }
            set
            {
                strOrder = value;
            }
        }

        private string strWhere;
        /// <summary>
        /// where条件
        /// </summary>
        public string StringWhere
        {
            get
            {
                return strWhere;
            }
            set
            {
                strWhere = value;
            }
        }

        /// <summary>
        /// Stored without a range check, so 0 or a negative value reaches the consumer unchanged;
        /// the same holds for pageSize below.
        /// </summary>
        private int pageIndex;
        /// <summary>
        /// 页数
        /// </summary>
        public int PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = value; }
        }

        private int pageSize;
        /// <summary>
        /// 页大小
        /// </summary>
        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = value; }
        }

        /// <summary>
        /// 默认构造
        /// </summary>
        public PageCriterion()
        {

        }
    }
}
