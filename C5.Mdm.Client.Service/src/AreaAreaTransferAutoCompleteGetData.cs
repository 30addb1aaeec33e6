/*
 * Supplies the rows of one area's organisations to an autocomplete control. The parameterless
 * GetDataSource always reloads the table through OrgDataService.FindOrgByAreaId and caches it. The
 * keyword overload loads the table only if nothing is cached yet, then returns a DataView that
 * keeps rows whose AREA_CODE, AREA_NAME or SHORT_NAME exactly equals the trimmed keyword. Errors
 * in the keyword path go to CommonUI.HandleUIException and yield null.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using System.Data;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 把片区加载到控件当中
    /// </summary>
    public class AreaAreaTransferAutoCompleteGetData : IAutoCompleteGetData
    {
        string areaId;
        /// <summary>
        /// Cache shared by both GetDataSource overloads, so a keyword search after a parameterless
        /// call reuses the loaded rows.
        /// </summary>
        DataTable datatable;
        /// <summary>
        /// 地区中转仓绑定
        /// </summary>
        /// <param name="areaId">地区ID</param>
        public AreaAreaTransferAutoCompleteGetData(string areaId)
        {
            this.areaId = string.Empty;
            this.areaId = areaId;
        }
        #region IAutoCompleteGetData 成员

        /// <summary>
        /// 获取数据的接口
        /// </summary>
        /// <returns></returns>
        public object GetDataSource()
        {
            return datatable = OrgDataService.FindOrgByAreaId(this.areaId);
        }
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
                // Doubling single quotes keeps the keyword inside the filter literal, so O'Neil
                // becomes O''Neil; a null keyword formats as an empty string, so only empty values
                // match.
                string filterValue = keyValue == null ? null : keyValue.Replace("'", "''");

                // The filter uses equality, not LIKE, so a partly typed code such as "01" does not
                // match "0101".
                return new System.Data.DataView(datatable)
                {
                    RowFilter = string.Format("AREA_CODE = '{0}'  OR AREA_NAME ='{1}' OR SHORT_NAME='{2}'", filterValue, filterValue, filterValue)
                };
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }

        #endregion
    }
}
