/*
 * Runs a paged query on the database picked by dbName and returns the page's DataSet together with
 * the total row count in one PageData.
 */
using IBatisNet.Common;
using System.Data;
using NORRAREL.Framework.Data.DataAccess;

namespace NORRAREL.Framework.Client.DataAccess
{
    /// <summary>
    /// 客户端数据操作帮助类
    /// </summary>
    public class DataAccessHelper
    {
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <returns></returns>
        public static PageData ExecutePageQuery(PageCriterion pageCriterion, string dbName, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters)
        {
            IDataAccessBase dao = null;

            // Null and "" both take the parameterless factory overload; any other value, even one
            // of only spaces, is passed through as the database name.
            if (string.IsNullOrEmpty(dbName))
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>();
            else
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(dbName);

            // The page SQL and the count SQL are both built from the criterion's TableName and
            // StringWhere, so both use the same table and where text.
            string sqlString = DBHelper.GetPageSelectSql(pageCriterion.TableName, pageCriterion.SelectFiels, pageCriterion.StringOrder, pageCriterion.StringWhere, pageCriterion.PageIndex, pageCriterion.PageSize, dbName);
            string countsql = DBHelper.GetPageCountSql(pageCriterion.TableName, pageCriterion.StringWhere, dbName);
            DataSet ds = dao.ExecuteDataset(sqlString, commandType, commandTimeout, parameters);
            // Both commands get the same commandType, timeout and parameters array. The scalar is
            // converted through its text, so a count of 2500000000 is above int.MaxValue and
            // int.Parse throws.
            int total = int.Parse(dao.ExecuteScalar(countsql, commandType, commandTimeout, parameters).ToString());

            PageData pageData = new PageData()
            {
                DataBody = ds,
                Total = total
            };

            return pageData;
        }
    }
}
