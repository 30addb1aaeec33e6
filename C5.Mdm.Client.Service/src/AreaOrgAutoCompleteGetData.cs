/*
 * Supplies the organisations of one area to an autocomplete control, filtered by keyword. The
 * parameterless GetDataSource always reloads the table through OrgDataService.FindOrgByAreaId and
 * caches it. The keyword overload loads the table only when nothing is cached and returns a
 * DataView filtered on ID prefix or ORG_NAME substring. Errors in the keyword path are passed to
 * CommonUI.HandleUIException and give null.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using System.Data;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 根据地区加载中转仓的数据
    /// </summary>
    public class AreaOrgAutoCompleteGetData : IAutoCompleteGetData
    {
        string areaId;
        /// <summary>
        /// Cached organisation rows, reused by keyword searches until the parameterless overload
        /// reloads them.
        /// </summary>
        DataTable datatable;
        /// <summary>
        /// 地区中转仓绑定
        /// </summary>
        /// <param name="areaId">地区ID</param>
        public AreaOrgAutoCompleteGetData(string areaId)
        {
            this.areaId = string.Empty;
            this.areaId = areaId;
        }

        #region IAutoCompleteGetData 成员

        /// <summary>
        /// 根据关键字把本地中转仓
        /// </summary>
        /// <param name="keyValue">联想关键字</param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            try
            {
                if (!string.IsNullOrEmpty(keyValue))
                {
                    keyValue = keyValue.Trim();
                }
                if (datatable == null)
                {
                    datatable = OrgDataService.FindOrgByAreaId(this.areaId);
                }
                // Single quotes are doubled so the keyword stays inside the quoted filter literal.
                string filterValue = keyValue == null ? null : keyValue.Replace("'", "''");
                // For the keyword "12", rows match when ID starts with 12 or ORG_NAME contains 12.
                // A null keyword becomes empty, giving like '%' and like '%%', which match every
                // row with a non-null value.
                return new System.Data.DataView(datatable)
                {
                    RowFilter = string.Format("ID like '{0}%' OR ORG_NAME like '%{1}%'", filterValue, filterValue)
                };
               }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }
        /// <summary>
        /// 获取数据的接口
        /// </summary>
        /// <returns></returns>
        public object GetDataSource()
        {
           return datatable = OrgDataService.FindOrgByAreaId(this.areaId);
        }

        #endregion
    }
}
