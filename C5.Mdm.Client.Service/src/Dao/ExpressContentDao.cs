/*
 * Returns a fixed two-row express-content list as a DataTable instead of querying a service, and
 * stores it in DataCache under a fixed key with no expiry given. Seven stored columns hold the
 * data, and four expression columns mirror the id and name under other names, so readers expecting
 * different column names share one table.
 */
using C5.Mdm.Client.Service.IDao;
using C5.Mdm.Service.Contract;
using System.Collections.Generic;
using System.Data;

namespace C5.Mdm.Client.Service.Dao
{
    public class ExpressContentDao : IExpressContentDao
    {
        public void Store(List<ExpressContentInfo> obj) { }

        public DataTable NewFindExpressContent()
        {
            DataTable dtReturn = DataCache.GetData<DataTable>("NORRAREL.Mdm.FindExpressContent");
            // Any non-null cached table is returned, even an empty one, unlike the row-count check
            // in EmployeeDao.
            if (dtReturn != null)
            {
                return dtReturn;
            }
            dtReturn = new DataTable();
            dtReturn.Columns.Add("ExpressContentId", typeof(string));
            dtReturn.Columns.Add("ExpressContentName", typeof(string));
            dtReturn.Columns.Add("Abbreviation", typeof(string));
            dtReturn.Columns.Add("Description", typeof(string));
            dtReturn.Columns.Add("ParentId", typeof(string));
            dtReturn.Columns.Add("Grade", typeof(string));
            dtReturn.Columns.Add("IsActive", typeof(string));
            // the names its readers use: CODE/NAME (CommonDataService), ECValue/ECName (the radio groups)
            dtReturn.Columns.Add("CODE", typeof(string), "ExpressContentId");
            dtReturn.Columns.Add("NAME", typeof(string), "ExpressContentName");
            dtReturn.Columns.Add("ECValue", typeof(string), "ExpressContentId");
            dtReturn.Columns.Add("ECName", typeof(string), "ExpressContentName");
            // Each array gives seven values, one for each stored column in order, and the
            // expression columns are filled automatically. The integer Grade and IsActive values
            // are stored as the string "1", and a null ParentId becomes DBNull.
            dtReturn.Rows.Add(new object[] { "800010", "民用", "民用", "", null, 1, 1 });
            dtReturn.Rows.Add(new object[] { "800020", "生物品", "生物品", "", null, 1, 1 });
            DataCache.SetData("NORRAREL.Mdm.FindExpressContent", dtReturn);
            return dtReturn;
        }

		/// <summary>
		/// Forwards to NewFindExpressContent, so it returns the same cached table instance.
		/// </summary>
		public DataTable FindExpressContent()
		{
			return NewFindExpressContent();
		}
	}
}
