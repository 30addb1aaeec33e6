/*
 * Fills DevExpress lookup editors with province, city and district data from DistrictService. The
 * RepositoryItemLookUpEdit overloads bind the service table as returned and report failures
 * through ExceptionHelper. The LookUpEdit overloads work on a copy of the data. They can insert a
 * ComboCommonValue "all" row at position 0 and preselect the first row. The city and town
 * overloads first filter rows by a parent code. Every method binds CODE as the value and NAME as
 * the text, and appends a display column.
 */
using C5.Common;
using C5.Mdm.Client.Service;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Data;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Utility;

namespace C5.Mdm.Client.Common
{
    /// <summary>
    /// 下拉类帮助，初始化一些数据
    /// </summary>
    public class ExpMdmComBoxHelper
    {
        /// <summary>
        /// 初始化省份
        /// </summary>
        public static void InitProvince(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                // An empty NullText makes the editor show blank, rather than a placeholder, when
                // its value matches no row.
                lookUpEdit.NullText = string.Empty;
                // The table is bound as the service returns it, without Copy. That is acceptable
                // here because no row is added.
                lookUpEdit.DataSource = DistrictService.FindProvince();
                lookUpEdit.ValueMember = "CODE";
                lookUpEdit.DisplayMember = "NAME";
                // Columns.Add appends, so running this twice on the same item adds a second NAME
                // column.
                lookUpEdit.Columns.Add(new LookUpColumnInfo("NAME", "省份"));
            }
            catch (Exception ex)
            {
                // Errors are reported at warning level instead of rethrown. Properties set before
                // the failure stay on the editor.
                ExceptionHelper.HandleException(ex, PolicyEmnu.WarningLevel);
            }
        }

        /// <summary>
        /// 城市
        /// </summary>
        public static void InitCity(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = DistrictService.FindCity();
                lookUpEdit.ValueMember = "CODE";
                lookUpEdit.DisplayMember = "NAME";
                lookUpEdit.Columns.Add(new LookUpColumnInfo("NAME", "省份"));
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex, PolicyEmnu.WarningLevel);
            }
        }

        /// <summary>
        /// 区/县
        /// </summary>
        public static void InitTown(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = DistrictService.FindDistrict();
                lookUpEdit.ValueMember = "CODE";
                lookUpEdit.DisplayMember = "NAME";
                lookUpEdit.Columns.Add(new LookUpColumnInfo("NAME", "区/县"));
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex, PolicyEmnu.WarningLevel);
            }
        }

        /// <summary>
        /// 初始化省份
        /// </summary>
        /// <param name="isAddAll">是否加入全部点</param>
        public static void InitProvince(LookUpEdit lookUpEdit, bool isAddAll)
        {
            // Set before the try so the blank null text applies even if loading fails.
            lookUpEdit.Properties.NullText = string.Empty;
            try
            {
                // If FindProvince returns null, dt is null and the editor stays unbound. Copy lets
                // the "all" row below be inserted without changing the table the service returned.
                DataTable dt = DistrictService.FindProvince()?.Copy();
                if (dt != null)
                {
                    if (isAddAll)
                    {
                        DataRow newRow = dt.NewRow();
                        newRow["CODE"] = ComboCommonValue.ComboAllKey;
                        newRow["NAME"] = ComboCommonValue.ComboAllValue;
                        // Inserting at index 0 makes the "all" row the first item, so the
                        // selection below picks it.
                        dt.Rows.InsertAt(newRow, 0);
                    }

                    lookUpEdit.Properties.DataSource = dt;
                    lookUpEdit.Properties.ValueMember = "CODE";
                    lookUpEdit.Properties.DisplayMember = "NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("NAME", "省份"));
                    // Selects the first row: ComboAllKey when isAddAll is true, otherwise the
                    // first province. With no rows and isAddAll false, Rows[0] throws, and the
                    // catch handles it.
                    lookUpEdit.EditValue = dt.Rows[0]["CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception)
            {
                // Failures clear the data source here without being reported. This differs from
                // the city and town overloads.
                lookUpEdit.Properties.DataSource = null;
            }
        }

        /// <summary>
        /// 初始化城市
        /// </summary>
        /// <param name="parentCode">上级编码</param>
        /// <param name="isAddAll">是否加入全部点</param>
        public static void InitCity(DevExpress.XtraEditors.LookUpEdit lookUpEdit, string parentCode, bool isAddAll)
        {
            lookUpEdit.Properties.NullText = string.Empty;
            try
            {
                // The whole city table is loaded and then narrowed in memory by a DataView.
                DataTable dt = DistrictService.FindCity();
                DataView dataView = new DataView(dt);
                // LIKE '%code%' is a contains match: parentCode "11" gives PARENT_CODE like
                // '%11%', matching "11", "110" and "211". Single quotes are doubled so the value
                // cannot end the filter literal. A null code becomes '%%', which matches every
                // non-null PARENT_CODE.
                dataView.RowFilter = "  PARENT_CODE like '%" + (parentCode ?? string.Empty).Replace("'", "''") + "%'";

                if (dataView.Table != null)
                {
                    // ToTable yields a new table with only the filtered rows. Adding the "all" row
                    // therefore leaves the service's table untouched.
                    DataTable dataSource = dataView.ToTable().Copy();
                    if (isAddAll)
                    {
                        DataRow newRow = dataSource.NewRow();
                        newRow["CODE"] = ComboCommonValue.ComboAllKey;
                        newRow["NAME"] = ComboCommonValue.ComboAllValue;
                        dataSource.Rows.InsertAt(newRow, 0);
                    }

                    lookUpEdit.Properties.DataSource = dataSource;
                    lookUpEdit.Properties.ValueMember = "CODE";
                    lookUpEdit.Properties.DisplayMember = "NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("NAME", "省份"));
                    lookUpEdit.EditValue = dt.Rows[0]["CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                // The editor is left unbound and the error is reported at warning level rather
                // than rethrown.
                ExceptionHelper.HandleException(ex, PolicyEmnu.WarningLevel);
            }
        }

        /// <summary>
        /// 初始化区/县
        /// </summary>
        /// <param name="parentCode">上级编码</param>
        /// <param name="isAddAll">是否加入全部点</param>
        public static void InitTown(DevExpress.XtraEditors.LookUpEdit lookUpEdit, string parentCode, bool isAddAll)
        {
            lookUpEdit.Properties.NullText = string.Empty;
            try
            {
                DataTable dt = DistrictService.FindDistrict();
                DataView dataView = new DataView(dt);
                // Same contains-style, quote-escaped parent filter as InitCity, applied to the
                // district table.
                dataView.RowFilter = "  PARENT_CODE like '%" + (parentCode ?? string.Empty).Replace("'", "''") + "%'";

                if (dataView.Table != null)
                {
                    DataTable dataSource = dataView.ToTable().Copy();
                    if (isAddAll)
                    {
                        DataRow newRow = dataSource.NewRow();
                        newRow["CODE"] = ComboCommonValue.ComboAllKey;
                        newRow["NAME"] = ComboCommonValue.ComboAllValue;
                        dataSource.Rows.InsertAt(newRow, 0);
                    }

                    lookUpEdit.Properties.DataSource = dataSource;
                    lookUpEdit.Properties.ValueMember = "CODE";
                    lookUpEdit.Properties.DisplayMember = "NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("NAME", "区/县"));
                    lookUpEdit.EditValue = dt.Rows[0]["CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.WarningLevel);
            }
        }
    }
}
