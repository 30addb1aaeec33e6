/*
 * Fills DevExpress LookUpEdit and RepositoryItemLookUpEdit controls with lists from
 * DistrictService, CommonDataService, OrgDataService and InternationalCusDao. Most methods follow
 * one path. They blank NullText, clear the columns and fetch a DataTable. Some then narrow it with
 * a DataView row filter on a parent code or id plus F_DELETE_MARK='0', and some insert an all row
 * at index 0. They then bind F_CODE as the value and F_NAME as the single visible column, and
 * select row 0. Each method catches its errors and passes them to ExceptionHelper.HandleException
 * with PolicyEmnu.UIPolicy. NewInitForeignProduct alone loads on a background task and binds
 * through Control.Invoke.
 */
using System.Runtime.CompilerServices;
namespace C5.Mdm.Client.Service
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using C5.Common;
    using C5.Common.Client;
    using C5.Mdm.Client.Service.Dao;
    using C5.Mdm.Service.Contract;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using NORRAREL.Framework.Core;

    /// <summary>
    /// 客户下拉框类
    /// </summary>
    public class MdmComBoxHelper
    {
        /// <summary>
        /// 定义客户下拉框中全称字符串变量
        /// </summary>
        public static string SelectAllValue = "全部";

        /// <summary>
        /// 初始化客户主管省的下拉框
        /// </summary>
        /// <param name="lookUpEdit">主管省的下拉框</param>
        /// <param name="isAddAll">是否添加全部字段</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitProvince(LookUpEdit lookUpEdit, bool isAddAll)
        {
            // A blank NullText keeps the box empty instead of showing the editor's default
            // placeholder. Clearing the columns first means a repeat call on the same editor still
            // ends with exactly one F_NAME column after the Add below.
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();
            try
            {
                DataTable provinceTable;
                if (isAddAll)
                {
                    // With isAddAll the list is copied first, so the all row inserted below goes
                    // into this copy and the table FindProvince returned stays unchanged.
                    provinceTable = DistrictService.FindProvince().Copy();
                }
                else
                {
                    // Without the all row nothing is added, so the returned table is bound as it
                    // is.
                    provinceTable = DistrictService.FindProvince();
                }

                if (provinceTable != null)
                {
                    if (isAddAll)
                    {
                        // The all row takes ComboCommonValue.ComboAllKey as its F_CODE and goes to
                        // index 0, so the selection below picks it by default. Example: 5
                        // provinces with isAddAll give 6 rows, and EditValue becomes ComboAllKey.
                        DataRow dr = provinceTable.NewRow();
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_NAME"] = ComboCommonValue.ComboAllValue;
                        provinceTable.Rows.InsertAt(dr, 0);
                    }

                    lookUpEdit.Properties.DataSource = provinceTable;
                    lookUpEdit.Properties.ValueMember = "F_CODE";
                    lookUpEdit.Properties.DisplayMember = "F_NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.ComboColumnCaption));

                    // EditValue takes the first row's F_CODE, and ItemIndex 0 points at the same
                    // row. With an empty table and no all row, Rows[0] throws and the catch below
                    // handles it.
                    lookUpEdit.EditValue = provinceTable.Rows[0]["F_CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Clearing the data source means a failure anywhere in the try leaves the editor
                // with no list, even one bound just above before Rows[0] failed.
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化客户管辖系统下拉框
        /// </summary>
        /// <param name="lookUpEdit">管辖系统下拉框</param>
        /// <param name="isAddAll">是否添加全部字段</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitPostProvince(LookUpEdit lookUpEdit, bool isAddAll)
        {
            // Builds the same province list as InitProvince, with the same copy, all row, binding,
            // caption and selection.
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();
            try
            {
                DataTable provinceTable;
                if (isAddAll)
                {
                    // The copy is taken only for the all-row case, as in InitProvince.
                    provinceTable = DistrictService.FindProvince().Copy();
                }
                else
                {
                    provinceTable = DistrictService.FindProvince();
                }

                if (provinceTable != null)
                {
                    if (isAddAll)
                    {
                        DataRow dr = provinceTable.NewRow();
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_NAME"] = ComboCommonValue.ComboAllValue;
                        provinceTable.Rows.InsertAt(dr, 0);
                    }

                    lookUpEdit.Properties.DataSource = provinceTable;
                    lookUpEdit.Properties.ValueMember = "F_CODE";
                    lookUpEdit.Properties.DisplayMember = "F_NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.ComboColumnCaption));

                    // Selecting row 0 gives the all row when isAddAll is true; otherwise it gives
                    // the first province in the order FindProvince returned them.
                    lookUpEdit.EditValue = provinceTable.Rows[0]["F_CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // A failure leaves the editor without a list before the error is handled.
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化省的下拉框
        /// </summary>
        /// <param name="lookUpEdit">省的下拉框</param>
        /// <param name="isAddAll">是否增加全称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitProvinceByCode(LookUpEdit lookUpEdit, bool isAddAll)
        {
            // Fills provinces like InitProvince, but takes no Copy of the FindProvince table, so
            // any all row is added to the same table object that call returned.
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();

            try
            {
                DataTable provinceDataTable = DistrictService.FindProvince();

                // A null table skips binding, so the columns stay cleared and the previous data
                // source stays in place.
                if (provinceDataTable != null)
                {
                    if (isAddAll)
                    {
                        DataRow dr = provinceDataTable.NewRow();
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_NAME"] = ComboCommonValue.ComboAllValue;
                        provinceDataTable.Rows.InsertAt(dr, 0);
                    }

                    lookUpEdit.Properties.DataSource = provinceDataTable;
                    lookUpEdit.Properties.ValueMember = "F_CODE";
                    lookUpEdit.Properties.DisplayMember = "F_NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.ComboColumnCaption));

                    // Row 0 is the all row when isAddAll is true; otherwise it is the first
                    // province. An empty table with no all row throws into the catch.
                    lookUpEdit.EditValue = provinceDataTable.Rows[0]["F_CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化City的下拉框
        /// </summary>
        /// <param name="lookUpEdit">City的下拉框</param>
        /// <param name="parentCode">父类Code</param>
        /// <param name="isAddAll">是否增加全称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitCityByCode(LookUpEdit lookUpEdit, string parentCode, bool isAddAll)
        {
            // Fills the city list with the children of one province. Every city row from FindCity
            // is filtered by F_PARENTCODE and the delete mark, and the result is bound with an
            // optional all row first.
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();

            try
            {
                DataTable cityDataTable = DistrictService.FindCity();

                DataView dataView = new DataView(cityDataTable);
                // Example: parentCode "A01" builds F_PARENTCODE='A01' and F_DELETE_MARK='0'. A row
                // under A01 with mark '1' is dropped, and so are all rows under other parents.
                dataView.RowFilter = "F_PARENTCODE='" + parentCode + "' and F_DELETE_MARK='0'";
                // ToTable builds a new table from only the rows that pass the filter, so the all
                // row and the binding below work on that table and not on the FindCity result.
                cityDataTable = dataView.ToTable().Copy();

                if (dataView.Table != null)
                {
                    if (isAddAll)
                    {
                        // When no city matches and isAddAll is true, this all row becomes the only
                        // entry and is selected.
                        DataRow dr = cityDataTable.NewRow();
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_NAME"] = ComboCommonValue.ComboAllValue;
                        cityDataTable.Rows.InsertAt(dr, 0);
                    }

                    lookUpEdit.Properties.DataSource = cityDataTable;
                    lookUpEdit.Properties.ValueMember = "F_CODE";
                    lookUpEdit.Properties.DisplayMember = "F_NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.ComboColumnCaption));

                    // When no city matches and isAddAll is false, the table is empty, Rows[0]
                    // throws, and the catch clears the data source.
                    lookUpEdit.EditValue = cityDataTable.Rows[0]["F_CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化City的下拉框
        /// </summary>
        /// <param name="lookUpEdit">City的下拉框</param>
        /// <param name="parentCode">父类Code</param>
        /// <param name="isAddAll">是否增加全称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitCityByCode(RepositoryItemLookUpEdit lookUpEdit, string parentCode, bool isAddAll)
        {
            // Grid-editor form of the city-by-code list. It uses the same filter and all row, but
            // sets them on a RepositoryItemLookUpEdit, which in-place editors share as a template.
            lookUpEdit.NullText = string.Empty;
            lookUpEdit.Columns.Clear();

            try
            {
                DataTable cityDataTable = DistrictService.FindCity();

                DataView dataView = new DataView(cityDataTable);
                dataView.RowFilter = "F_PARENTCODE='" + parentCode + "' and F_DELETE_MARK='0'";
                cityDataTable = dataView.ToTable().Copy();

                if (dataView.Table != null)
                {
                    if (isAddAll)
                    {
                        DataRow dr = cityDataTable.NewRow();
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_NAME"] = ComboCommonValue.ComboAllValue;
                        cityDataTable.Rows.InsertAt(dr, 0);
                    }

                    // A repository item holds no EditValue or ItemIndex of its own, so no row is
                    // selected here and each cell keeps its own value. An empty filtered table is
                    // bound without error.
                    lookUpEdit.DataSource = cityDataTable;
                    lookUpEdit.ValueMember = "F_CODE";
                    lookUpEdit.DisplayMember = "F_NAME";
                    lookUpEdit.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.ComboColumnCaption));
                }
            }
            catch (Exception ex)
            {
                // A failure leaves the repository item without a list.
                lookUpEdit.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化City的下拉框
        /// </summary>
        /// <param name="lookUpEdit">City的下拉框</param>
        /// <param name="parentId">父类ID</param>
        /// <param name="isAddAll">是否增加全称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitCity(LookUpEdit lookUpEdit, string parentId, bool isAddAll)
        {
            // City list narrowed by parent id instead of parent code: it keeps rows whose
            // F_PARENTID equals parentId and whose F_DELETE_MARK is '0'. The visible column uses
            // ComboColumnPostCaption instead of ComboColumnCaption.
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();

            try
            {
                DataTable cityTable = DistrictService.FindCity();

                DataView dataView = new DataView(cityTable);
                // Example: parentId "7" gives F_PARENTID='7' and F_DELETE_MARK='0', so only
                // undeleted cities under id 7 remain.
                dataView.RowFilter = "F_PARENTID='" + parentId + "' and F_DELETE_MARK='0'";
                if (dataView.Table != null)
                {
                    // The filtered rows are copied into a table of their own before the all row is
                    // inserted, so FindCity's table gets no extra row.
                    DataTable table = dataView.ToTable().Copy();
                    if (isAddAll)
                    {
                        DataRow dr = table.NewRow();
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_NAME"] = ComboCommonValue.ComboAllValue;
                        table.Rows.InsertAt(dr, 0);
                    }

                    lookUpEdit.Properties.DataSource = table;
                    lookUpEdit.Properties.ValueMember = "F_CODE";
                    lookUpEdit.Properties.DisplayMember = "F_NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.ComboColumnPostCaption));

                    lookUpEdit.EditValue = cityTable.Rows[0]["F_CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化Town的下拉框
        /// </summary>
        /// <param name="lookUpEdit">Town的下拉框</param>
        /// <param name="parentId">父类ID</param>
        /// <param name="isAddAll">是否增加全称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitTown(LookUpEdit lookUpEdit, string parentId, bool isAddAll)
        {
            // Town list from FindDistrict, limited to children of parentId through F_PARENTID and
            // to rows with F_DELETE_MARK '0', and captioned with TownComboPostCaption.
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();

            try
            {
                DataTable townTable = DistrictService.FindDistrict();
                DataView dataView = new DataView(townTable);
                dataView.RowFilter = "F_PARENTID='" + parentId + "' and F_DELETE_MARK='0'";
                if (dataView.Table != null)
                {
                    // The filtered rows go into a separate table; when requested, the all row is
                    // inserted there at index 0.
                    DataTable table = dataView.ToTable().Copy();
                    if (isAddAll)
                    {
                        DataRow dr = table.NewRow();
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_NAME"] = ComboCommonValue.ComboAllValue;
                        table.Rows.InsertAt(dr, 0);
                    }

                    lookUpEdit.Properties.DataSource = table;
                    lookUpEdit.Properties.ValueMember = "F_CODE";
                    lookUpEdit.Properties.DisplayMember = "F_NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.TownComboPostCaption));

                    lookUpEdit.EditValue = townTable.Rows[0]["F_CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化Town的下拉框
        /// </summary>
        /// <param name="lookUpEdit">Town的下拉框</param>
        /// <param name="parentCode">父类Code</param>
        /// <param name="isAddAll">是否增加全称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitTownByCode(LookUpEdit lookUpEdit, string parentCode, bool isAddAll)
        {
            // Town list keyed by the parent's code: it keeps rows from FindDistrict whose
            // F_PARENTCODE matches parentCode and whose F_DELETE_MARK is '0'.
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();

            try
            {
                DataTable townTable = DistrictService.FindDistrict();
                DataView dataView = new DataView(townTable);
                // For parentCode "B02" the filter reads F_PARENTCODE='B02' and F_DELETE_MARK='0'.
                // A null or empty parentCode gives F_PARENTCODE='', which keeps only rows with an
                // empty parent code.
                dataView.RowFilter = "F_PARENTCODE='" + parentCode + "' and F_DELETE_MARK='0'";
                // The filtered result replaces townTable, so everything after this line works on
                // the narrowed copy.
                townTable = dataView.ToTable().Copy();

                if (dataView.Table != null)
                {
                    if (isAddAll)
                    {
                        DataRow dr = townTable.NewRow();
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_NAME"] = ComboCommonValue.ComboAllValue;
                        townTable.Rows.InsertAt(dr, 0);
                    }

                    lookUpEdit.Properties.DataSource = townTable;
                    lookUpEdit.Properties.ValueMember = "F_CODE";
                    lookUpEdit.Properties.DisplayMember = "F_NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.TownComboPostCaption));

                    // The first row's code becomes the selection: the all row when isAddAll is
                    // true, otherwise the first matching town. No match and no all row throws into
                    // the catch.
                    lookUpEdit.EditValue = townTable.Rows[0]["F_CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化Town的下拉框
        /// </summary>
        /// <param name="lookUpEdit">Town的下拉框</param>
        /// <param name="parentCode">父类Code</param>
        /// <param name="isAddAll">是否增加全称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitTownByCode(RepositoryItemLookUpEdit lookUpEdit, string parentCode, bool isAddAll)
        {
            // Repository-item form of InitTownByCode, with the same filter and all row, set on a
            // RepositoryItemLookUpEdit for in-place editors.
            lookUpEdit.NullText = string.Empty;
            lookUpEdit.Columns.Clear();

            try
            {
                DataTable townTable = DistrictService.FindDistrict();
                DataView dataView = new DataView(townTable);
                dataView.RowFilter = "F_PARENTCODE='" + parentCode + "' and F_DELETE_MARK='0'";
                townTable = dataView.ToTable().Copy();

                if (dataView.Table != null)
                {
                    if (isAddAll)
                    {
                        DataRow dr = townTable.NewRow();
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_NAME"] = ComboCommonValue.ComboAllValue;
                        townTable.Rows.InsertAt(dr, 0);
                    }

                    // Only the binding and the single F_NAME column are set here. There is no
                    // selection step, so an empty result is bound as an empty list.
                    lookUpEdit.DataSource = townTable;
                    lookUpEdit.ValueMember = "F_CODE";
                    lookUpEdit.DisplayMember = "F_NAME";
                    lookUpEdit.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.TownComboPostCaption));
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化客户主管省编码的下拉框
        /// </summary>
        /// <param name="lookUpEdit">主管省的下拉框</param>
        /// <param name="isAddAll">是否增加全称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitProvinceCode(LookUpEdit lookUpEdit, bool isAddAll)
        {
            // Province list like InitProvince, with one extra step when isAddAll is true: the
            // copied table goes through ChangeDataTypeHelp.ChangeDataType before the all row is
            // added.
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();
            try
            {
                DataTable provinceTable;
                if (isAddAll)
                {
                    provinceTable = DistrictService.FindProvince().Copy();
                }
                else
                {
                    provinceTable = DistrictService.FindProvince();
                }

                if (provinceTable != null)
                {
                    if (isAddAll)
                    {
                        // ChangeDataType returns the table used from here on, so the all row and
                        // the binding use its result and not the earlier copy.
                        provinceTable = ChangeDataTypeHelp.ChangeDataType(provinceTable);
                        DataRow dr = provinceTable.NewRow();
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_NAME"] = ComboCommonValue.ComboAllValue;
                        provinceTable.Rows.InsertAt(dr, 0);
                    }

                    lookUpEdit.Properties.DataSource = provinceTable;
                    lookUpEdit.Properties.ValueMember = "F_CODE";
                    lookUpEdit.Properties.DisplayMember = "F_NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.ComboColumnCaption));

                    // When isAddAll is true, the selection is row 0 of the table ChangeDataType
                    // returned, which is the inserted all row.
                    lookUpEdit.EditValue = provinceTable.Rows[0]["F_CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化客户主管省编码的下拉框
        /// </summary>
        /// <param name="lookUpEdit">主管省的下拉框</param>
        /// <param name="isAddAll">是否增加全称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitChinaProvinceCode(LookUpEdit lookUpEdit, bool isAddAll)
        {
            // Province list limited to rows whose F_ISDIRECTLYPARENTCODE equals 0. The optional
            // all row is added after ChangeDataTypeHelp.ChangeDataType, as in InitProvinceCode.
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();
            try
            {
                DataTable provinceTable;
                if (isAddAll)
                {
                    provinceTable = DistrictService.FindProvince().Copy();
                }
                else
                {
                    provinceTable = DistrictService.FindProvince();
                }

                DataView dataView = new DataView(provinceTable);
                // Unlike the city and town filters, this one compares against a number rather than
                // a quoted string and has no F_DELETE_MARK condition.
                dataView.RowFilter = "F_ISDIRECTLYPARENTCODE = 0";
                if (dataView != null)
                {
                    // ToTable copies only the rows that pass the filter into a new table, so
                    // ChangeDataType and the all row work on that table and the FindProvince table
                    // is left as it was.
                    provinceTable = dataView.ToTable().Copy();
                    if (isAddAll)
                    {
                        provinceTable = ChangeDataTypeHelp.ChangeDataType(provinceTable);
                        DataRow dr = provinceTable.NewRow();
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_NAME"] = ComboCommonValue.ComboAllValue;
                        provinceTable.Rows.InsertAt(dr, 0);
                    }

                    lookUpEdit.Properties.DataSource = provinceTable;
                    lookUpEdit.Properties.ValueMember = "F_CODE";
                    lookUpEdit.Properties.DisplayMember = "F_NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.ComboColumnCaption));

                    // If no province passes the filter and isAddAll is false, Rows[0] throws and
                    // the catch clears the data source.
                    lookUpEdit.EditValue = provinceTable.Rows[0]["F_CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化客户主管省编码的下拉框
        /// </summary>
        /// <param name="lookUpEdit">主管省的下拉框</param>
        /// <param name="isAddAll">是否增加全称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitChinaProvinceCode(RepositoryItemLookUpEdit lookUpEdit, bool isAddAll)
        {
            // The same filtered province list, set on a RepositoryItemLookUpEdit:
            // F_ISDIRECTLYPARENTCODE = 0, an optional ChangeDataType call plus all row, then
            // binding with no row selection.
            lookUpEdit.NullText = string.Empty;
            lookUpEdit.Columns.Clear();
            try
            {
                DataTable provinceTable;
                if (isAddAll)
                {
                    provinceTable = DistrictService.FindProvince().Copy();
                }
                else
                {
                    provinceTable = DistrictService.FindProvince();
                }

                DataView dataView = new DataView(provinceTable);
                dataView.RowFilter = "F_ISDIRECTLYPARENTCODE = 0";
                if (dataView != null)
                {
                    provinceTable = dataView.ToTable().Copy();
                    if (isAddAll)
                    {
                        provinceTable = ChangeDataTypeHelp.ChangeDataType(provinceTable);
                        DataRow dr = provinceTable.NewRow();
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_NAME"] = ComboCommonValue.ComboAllValue;
                        provinceTable.Rows.InsertAt(dr, 0);
                    }

                    // With no selection step, an empty filtered table is bound without error.
                    lookUpEdit.DataSource = provinceTable;
                    lookUpEdit.ValueMember = "F_CODE";
                    lookUpEdit.DisplayMember = "F_NAME";
                    lookUpEdit.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.ComboColumnCaption));
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化客户主管市编码的下拉框
        /// </summary>
        /// <param name="lookUpEdit">主管市的下拉框</param>
        /// <param name="parentId">父类ID</param>
        /// <param name="isAddAll">是否增加全称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitCityCode(LookUpEdit lookUpEdit, string parentId, bool isAddAll)
        {
            // City list by parent id, filtered by F_PARENTID and F_DELETE_MARK '0' and shown with
            // ComboColumnPostCaption, like InitCity(LookUpEdit, string, bool).
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();

            try
            {
                DataTable cityDataTable = DistrictService.FindCity();

                DataView dataView = new DataView(cityDataTable);
                dataView.RowFilter = "F_PARENTID='" + parentId + "' and F_DELETE_MARK='0'";
                if (dataView.Table != null)
                {
                    // A new table of matching cities receives the all row, so FindCity's table
                    // stays as it was.
                    DataTable dataTable = dataView.ToTable().Copy();
                    if (isAddAll)
                    {
                        DataRow dr = dataTable.NewRow();
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_NAME"] = ComboCommonValue.ComboAllValue;
                        dataTable.Rows.InsertAt(dr, 0);
                    }

                    lookUpEdit.Properties.DataSource = dataTable;
                    lookUpEdit.Properties.ValueMember = "F_CODE";
                    lookUpEdit.Properties.DisplayMember = "F_NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.ComboColumnPostCaption));

                    // EditValue comes from the filtered table, so it is the all row's key when
                    // isAddAll is true and the first matching city's code otherwise.
                    lookUpEdit.EditValue = dataTable.Rows[0]["F_CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化客户主管镇区编码的下拉框
        /// </summary>
        /// <param name="lookUpEdit">主管镇区的下拉框</param>
        /// <param name="parentId">父类ID</param>
        /// <param name="isAddAll">是否增加全称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitTownCode(LookUpEdit lookUpEdit, string parentId, bool isAddAll)
        {
            // Town list by parent id from FindDistrict, filtered by F_PARENTID and F_DELETE_MARK
            // '0', and captioned with TownComboPostCaption.
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();

            try
            {
                DataTable townTable = DistrictService.FindDistrict();
                DataView dataView = new DataView(townTable);
                dataView.RowFilter = "F_PARENTID='" + parentId + "' and F_DELETE_MARK='0'";
                if (dataView.Table != null)
                {
                    // The matching towns are copied into dataTable, which is the table bound below
                    // and the one that receives the all row.
                    DataTable dataTable = dataView.ToTable().Copy();
                    if (isAddAll)
                    {
                        DataRow dr = dataTable.NewRow();
                        dr["F_CODE"] = ComboCommonValue.ComboAllKey;
                        dr["F_NAME"] = ComboCommonValue.ComboAllValue;
                        dataTable.Rows.InsertAt(dr, 0);
                    }

                    lookUpEdit.Properties.DataSource = dataTable;
                    lookUpEdit.Properties.ValueMember = "F_CODE";
                    lookUpEdit.Properties.DisplayMember = "F_NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.TownComboPostCaption));

                    lookUpEdit.EditValue = townTable.Rows[0]["F_CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化客户主管总结果下拉框
        /// </summary>
        /// <param name="lookUpEdit">总计点总结果下拉框</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitEffectiveType(LookUpEdit lookUpEdit)
        {
            // Binds the list from CommonDataService.FindOutEffectiveType with no filter and no all
            // row, showing F_NAME under ComboColumnDescriptionCaption.
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();

            try
            {
                DataTable effectiveTypeTable = CommonDataService.FindOutEffectiveType();

                // A null or empty result binds nothing, so the columns stay cleared and any
                // earlier data source stays on the editor.
                if (effectiveTypeTable != null && effectiveTypeTable.Rows.Count > 0)
                {
                    // Binding a Copy gives the editor a table separate from the one
                    // FindOutEffectiveType returned.
                    effectiveTypeTable = effectiveTypeTable.Copy();
                    lookUpEdit.Properties.DataSource = effectiveTypeTable;
                    lookUpEdit.Properties.ValueMember = "F_CODE";
                    lookUpEdit.Properties.DisplayMember = "F_NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.ComboColumnDescriptionCaption));

                    // The first type's code becomes the default selection.
                    lookUpEdit.EditValue = effectiveTypeTable.Rows[0]["F_CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化客户主管结果下拉框
        /// </summary>
        /// <param name="lookUpEdit">总计点总结果下拉框</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitExpressContent(LookUpEdit lookUpEdit)
        {
            // Binds a copy of the table from CommonDataService.FindExpressContent, with F_CODE as
            // value and F_NAME under ComboColumnExpressCaption, and selects its first row.
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();

            try
            {
                DataTable expressContentTable = CommonDataService.FindExpressContent().Copy();

                // An empty table leaves the editor with cleared columns and its earlier data
                // source.
                if (expressContentTable != null && expressContentTable.Rows.Count > 0)
                {
                    lookUpEdit.Properties.DataSource = expressContentTable;
                    lookUpEdit.Properties.ValueMember = "F_CODE";
                    lookUpEdit.Properties.DisplayMember = "F_NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.ComboColumnExpressCaption));

                    lookUpEdit.EditValue = expressContentTable.Rows[0]["F_CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化网点分类编码下拉框
        /// </summary>
        /// <param name="lookUpEdit">网点分类编码下拉框</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitStationTypeLookUpEdit(LookUpEdit lookUpEdit)
        {
            // Station types come from OrgDataService.GetStationType and use their own column
            // names: StationType_Code as value and StationType_Name as text. In this method the
            // NullText and column reset sit inside the try.
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();

                // Copy gives the editor a table of its own instead of the one GetStationType
                // returned.
                DataTable stationTypeTable = OrgDataService.GetStationType().Copy();

                lookUpEdit.Properties.DataSource = stationTypeTable;
                lookUpEdit.Properties.ValueMember = "StationType_Code";
                lookUpEdit.Properties.DisplayMember = "StationType_Name";
                // The single visible column gets an empty caption.
                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("StationType_Name", string.Empty));
                
                // The table is bound even when it is empty. Only the selection needs a row, so an
                // empty list gives a blank editor without an exception.
                if (stationTypeTable.Rows.Count > 0)
                {
                    lookUpEdit.EditValue = stationTypeTable.Rows[0]["StationType_Code"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化客户主管总结果下拉框
        /// </summary>
        /// <param name="lookUpEdit">总计点总结果下拉框</param>
        /// <param name="type">类型</param>
        /// <param name="filterList">过滤列表</param>
        /// <param name="isAddDefaultValue">是否添加默认值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitDetailEffectiveType(LookUpEdit lookUpEdit, EffectiveType type, List<string> filterList, bool isAddDefaultValue)
        {
            // Effective types are narrowed by CommonDataService.FindDetailEffective, which
            // receives type, filterList and isAddDefaultValue unchanged. This method adds no row
            // of its own.
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();

            try
            {
                DataTable effectiveTypeTable = CommonDataService.FindDetailEffective(type, filterList, isAddDefaultValue);

                if (effectiveTypeTable != null && effectiveTypeTable.Rows.Count > 0)
                {
                    // Unlike InitEffectiveType, the returned table is bound without a Copy.
                    lookUpEdit.Properties.DataSource = effectiveTypeTable;
                    lookUpEdit.Properties.ValueMember = "F_CODE";
                    lookUpEdit.Properties.DisplayMember = "F_NAME";
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.ComboColumnDescriptionCaption));

                    // Row 0 of the service result is selected, whatever FindDetailEffective placed
                    // first.
                    lookUpEdit.EditValue = effectiveTypeTable.Rows[0]["F_CODE"];
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 国际件的产品类型的初始化
        /// </summary>
        /// <param name="lookUpEdit">控件</param>
        /// <param name="control">控件所在的控件</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NewInitForeignProduct(LookUpEdit lookUpEdit, Control control)
        {
            // Columns and NullText are reset on the calling thread before the task starts, so the
            // box is blank while products load. The method returns before the list arrives.
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();

            // list is assigned on the worker thread before either Invoke call. Each delegate runs
            // on the UI thread while the worker waits, so the UI reads the value already set.
            IList<ProductInfo> list = null;

            // GetAllProduct runs on a task started with Task.Factory.StartNew. UI changes go
            // through control.Invoke, which needs control's window handle to exist.
            Task.Factory.StartNew(() =>
                                      {
                                          try
                                          {
                                              list = InternationalCusDao.GetAllProduct();
                                          }
                                          catch (Exception e)
                                          {
                                              // On failure the editor loses its data source and
                                              // the error is handled on the UI thread. Execution
                                              // then goes on to the next Invoke with list still
                                              // null.
                                              control.Invoke(new Action(() =>
                                                                             {
                                                                                 lookUpEdit.Properties.DataSource = null;
                                                                                 ExceptionHelper.HandleException(e, PolicyEmnu.UIPolicy);
                                                                             }));
                                          }

                                          control.Invoke(new Action(() =>
                                                                         {
                                                                             // A null or empty product list leaves the editor
                                                                             // unbound. Otherwise ProductInfo's Code and Name
                                                                             // properties become value and text, with a fixed
                                                                             // caption string instead of one from
                                                                             // ComboCommonValue.
                                                                             if (list != null && list.Count > 0)
                                                                             {
                                                                                 lookUpEdit.Properties.DataSource = list;
                                                                                 lookUpEdit.Properties.ValueMember = "Code";
                                                                                 lookUpEdit.Properties.DisplayMember = "Name";
                                                                                 lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Name", "标签类型"));
                                                                                 // The selection is made through ItemIndex alone,
                                                                                 // picking the first product.
                                                                                 lookUpEdit.ItemIndex = 0;
                                                                             }
                                                                         }));
                                      });
        }

        /// <summary>
        /// 初始化镇的下拉框
        /// </summary>
        /// <param name="lookUpEdit">镇的下拉框</param>
        /// <param name="row">显示数据</param>
        /// <param name="isAddAll">是否增加全称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitTown(LookUpEdit lookUpEdit, string[] row, bool isAddAll)
        {
            // Binds a copy of the whole FindDistrict table, with no filter. When isAddAll is true,
            // row supplies the extra first entry: row[0] as F_CODE and row[1] as F_NAME.
            try
            {
                //// 获得数据集
                DataTable townTable = DistrictService.FindDistrict().Copy();
                if (isAddAll)
                {
                    ////数据集中添加一行，并赋值
                    DataRow dr = townTable.NewRow();
                    // row needs at least two items here. A shorter or null array throws and goes
                    // to the catch, which, unlike most methods here, leaves the data source as it
                    // was.
                    dr["F_CODE"] = row[0];
                    dr["F_NAME"] = row[1];
                    townTable.Rows.InsertAt(dr, 0);
                }

                //// 绑定下拉框，并设置选中项的值
                lookUpEdit.Properties.NullText = string.Empty;
                // In this overload the NullText and column reset happen after the data is loaded,
                // so a load failure leaves the editor's earlier columns untouched.
                lookUpEdit.Properties.Columns.Clear();
                lookUpEdit.Properties.DataSource = townTable;
                lookUpEdit.Properties.ValueMember = "F_CODE";
                lookUpEdit.Properties.DisplayMember = "F_NAME";
                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.TownComboPostCaption));
                // ItemIndex 0 selects the custom row when isAddAll is true, otherwise the first
                // district in the table.
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化City的下拉框
        /// </summary>
        /// <param name="lookUpEdit">city的下拉框</param>
        /// <param name="row">显示数据</param>
        /// <param name="isAddAll">是否增加全称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitCity(LookUpEdit lookUpEdit, string[] row, bool isAddAll)
        {
            // Binds a copy of every FindCity row, with no filter and an optional first entry built
            // from row[0] and row[1], shown under ComboColumnPostCaption.
            try
            {
                ////获得数据集
                DataTable cityTable = DistrictService.FindCity().Copy();
                if (isAddAll)
                {
                    ////数据集中添加一行，并赋值
                    DataRow dr = cityTable.NewRow();
                    // Example: row {"X", "Any"} adds a row with F_CODE "X" and F_NAME "Any" at
                    // index 0, which ItemIndex 0 then selects.
                    dr["F_CODE"] = row[0];
                    dr["F_NAME"] = row[1];
                    cityTable.Rows.InsertAt(dr, 0);
                }

                ////绑定下拉框，并设置选中项的值
                lookUpEdit.Properties.NullText = string.Empty;
                // The columns are cleared only after the city table is loaded and any custom row
                // is added.
                lookUpEdit.Properties.Columns.Clear();
                lookUpEdit.Properties.DataSource = cityTable;
                lookUpEdit.Properties.ValueMember = "F_CODE";
                lookUpEdit.Properties.DisplayMember = "F_NAME";
                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.ComboColumnPostCaption));
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }

        /// <summary>
        /// 初始化省的下拉框
        /// </summary>
        /// <param name="lookUpEdit">省的下拉框</param>
        /// <param name="row">显示数据</param>
        /// <param name="isAddAll">是否增加全称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitProvince(LookUpEdit lookUpEdit, string[] row, bool isAddAll)
        {
            // Copies every FindProvince row and binds them. When isAddAll is true, they are headed
            // by the caller's row[0]/row[1] entry instead of the ComboCommonValue all row that
            // InitProvince(LookUpEdit, bool) uses.
            try
            {
                ////获得数据集
                DataTable provinceTable = DistrictService.FindProvince().Copy();
                if (isAddAll)
                {
                    //// 数据集中添加一行，并赋值
                    DataRow dr = provinceTable.NewRow();
                    dr["F_CODE"] = row[0];
                    dr["F_NAME"] = row[1];
                    provinceTable.Rows.InsertAt(dr, 0);
                }

                //// 绑定下拉框，并设置选中项的值
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();
                lookUpEdit.Properties.DataSource = provinceTable;
                lookUpEdit.Properties.ValueMember = "F_CODE";
                lookUpEdit.Properties.DisplayMember = "F_NAME";
                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("F_NAME", ComboCommonValue.ComboColumnCaption));
                // No EditValue is assigned directly. ItemIndex 0 selects the first row, which is
                // the caller's entry when isAddAll is true.
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                // Errors reach the handler without the data source being cleared.
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
            }
        }
    }
}
