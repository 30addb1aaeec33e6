/*
 * Fills DevExpress lookup editors and radio groups with choice lists from the master-data services
 * (provinces, cities, districts, outlets, users, service effectiveness types, goods types, in/out
 * types and payment types). Each method follows one pattern: fetch a DataTable from
 * DistrictService, OrgDataService, UserDataService or CommonDataService, bind it as the data
 * source, choose the ID or CODE column as the stored value and NAME as the shown text, then add
 * visible columns. The RepositoryItemLookUpEdit overloads set up grid column editors, log any
 * failure through ExceptionHelper and leave the item as far as it got. The LookUpEdit overloads
 * rebuild a standalone editor, can put an "all" row first and preselect the first row. The
 * RadioGroup overloads turn each row into a radio button and let exceptions reach the caller.
 */
using System;
using C5.Mdm.Client.Service;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using C5.Common;
using System.Data;
using NORRAREL.Framework.Core;
using C5.Mdm.Client.Common;


namespace C5.Mdm.Client.Common
{
   /// <summary>
   /// Stateless static helpers; nothing is cached between calls, so every Init call queries its
   /// service again.
   /// </summary>
   public class MdmComBoxHelper
    {
       /// <summary>
       /// 初始化省份
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitProvince(RepositoryItemLookUpEdit lookUpEdit)
       {
           try
           {

               // An empty NullText makes the editor show blank when its value matches no row.
               lookUpEdit.NullText = string.Empty;
               // Every Init call fetches the whole province table again; none of these methods
               // cache it.
               lookUpEdit.DataSource = DistrictService.FindProvince();
               // The Init/InitCode pairs differ only here: this one stores the row's ID, while the
               // Code variant stores CODE, so the column bound to the editor must hold the same
               // kind of key.
               lookUpEdit.ValueMember = "ID";
               lookUpEdit.DisplayMember = "NAME";
               // Columns are appended, not replaced, so a second call on the same repository item
               // adds a second NAME column; call it once per item.
               lookUpEdit.Columns.Add(new LookUpColumnInfo("NAME", "省份"));

           }
           catch (Exception ex)
           {
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 初始化省份
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitProvinceCode(RepositoryItemLookUpEdit lookUpEdit)
       {
           
               //下拉列表框数据绑定
               try
               {
                   lookUpEdit.NullText = string.Empty;
                   lookUpEdit.DataSource = DistrictService.FindProvince();
                   // Same province list as InitProvince, but the editor value is the CODE column.
                   lookUpEdit.ValueMember = "CODE";
                   lookUpEdit.DisplayMember = "NAME";
                   lookUpEdit.Columns.Add(new LookUpColumnInfo("NAME", "省份"));
               }
               catch (Exception ex)
               {
                   //写入错误日志
                   NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
               }
           
       }

       /// <summary>
       /// 初始化市
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitCity(RepositoryItemLookUpEdit lookUpEdit)
       {
           try
           {
               lookUpEdit.NullText = string.Empty;
               // The whole city table is bound without a parent filter, so the list shows cities
               // of every province.
               lookUpEdit.DataSource = DistrictService.FindCity();
               lookUpEdit.ValueMember = "ID";
               lookUpEdit.DisplayMember = "NAME";
               lookUpEdit.Columns.Add(new LookUpColumnInfo("NAME", "省份"));

           }
           catch (Exception ex)
           {
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 初始化市
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitCityCode(RepositoryItemLookUpEdit lookUpEdit)
       {
           
            try
               {
                 lookUpEdit.NullText = string.Empty;
                   lookUpEdit.DataSource = DistrictService.FindCity();
                   // Stores CODE instead of ID; otherwise identical to InitCity.
                   lookUpEdit.ValueMember ="CODE";
                   lookUpEdit.DisplayMember ="NAME";
                   lookUpEdit.Columns.Add(new LookUpColumnInfo("NAME", "省份"));
               }
               catch (Exception ex)
               {
                   //写入错误日志
                   NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
               }
           
       }

       /// <summary>
       /// 初始化户
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitTown(RepositoryItemLookUpEdit lookUpEdit)
       {
           try
           {
               lookUpEdit.NullText = string.Empty;
               // Binds every district row without a parent filter, storing ID.
               lookUpEdit.DataSource = DistrictService.FindDistrict();
               lookUpEdit.ValueMember = "ID";
               lookUpEdit.DisplayMember = "NAME";
               lookUpEdit.Columns.Add(new LookUpColumnInfo("NAME", "区/县"));

           }
           catch (Exception ex)
           {
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 初始化户
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitTownCode(RepositoryItemLookUpEdit lookUpEdit)
       {
           //初始户列表
           try
           {

               lookUpEdit.NullText = string.Empty;
               lookUpEdit.DataSource = DistrictService.FindDistrict();
               // Same unfiltered district list as InitTown, stored by CODE.
               lookUpEdit.ValueMember = "CODE";
               lookUpEdit.DisplayMember = "NAME";
               lookUpEdit.Columns.Add(new LookUpColumnInfo("NAME", "区/县"));
           }
           catch (Exception ex)
           {
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 初始化网点
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitStation(RepositoryItemLookUpEdit lookUpEdit)
       {
           try
           {
               lookUpEdit.NullText = string.Empty;
               // Outlets come from OrgDataService and are stored by CODE.
               lookUpEdit.DataSource = OrgDataService.FindOrg();
               lookUpEdit.ValueMember = "CODE";
               lookUpEdit.DisplayMember = "NAME";
               lookUpEdit.Columns.Add(new LookUpColumnInfo("NAME", "网点"));

           }
           catch (Exception ex)
           {
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 行政区域
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitDistrict(RepositoryItemLookUpEdit lookUpEdit)
       {
           try
           {
               lookUpEdit.NullText = string.Empty;
               // Binds the province table stored by CODE, the same data as InitProvinceCode but
               // with a different column header.
               lookUpEdit.DataSource = DistrictService.FindProvince();
               lookUpEdit.ValueMember = "CODE";
               lookUpEdit.DisplayMember = "NAME";              
               lookUpEdit.Columns.Add(new LookUpColumnInfo("NAME", "行政区域"));
           }
           catch (Exception ex)
           {
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 网点联系方式
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitStationContact(RepositoryItemLookUpEdit lookUpEdit, string stationCode)
       {
           // No try/catch here, so a service failure reaches the caller; NullText is also left as
           // it was.
           if (stationCode == "")
           {
               // When stationCode is empty, the service result is bound with a single NAME column
               // and any existing columns stay in place.
               lookUpEdit.DataSource = OrgDataService.FindContactByCode(stationCode);
               lookUpEdit.DisplayMember = "NAME";
               lookUpEdit.ValueMember = "CODE";
               lookUpEdit.Columns.Add(new LookUpColumnInfo("NAME", "网点名称"));
           }
           else
           {
               // The old list is unbound before the columns are removed, so the editor is not left
               // pointing at the previous contact data while its column set changes.
               lookUpEdit.DataSource = null;
               // Removes columns one at a time from the front until the collection is empty.
               while (lookUpEdit.Columns.Count != 0)
                   lookUpEdit.Columns.RemoveAt(0);

               // Five columns are then added, so the dropdown shows code, name, manager name,
               // manager phone and other contact info for the given station.
               lookUpEdit.DataSource = OrgDataService.FindContactByCode(stationCode);
               lookUpEdit.DisplayMember = "NAME";
               lookUpEdit.ValueMember = "CODE";
               lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CODE", "网点编号"));
               lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", "网点名称"));
               lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MANAGER_NAME", "经理姓名"));
               lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MANAGER_PHONE", "经理电话"));
               lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OTHER_CONTACT_INFO", "其他联系方式"));
           }
       }

       /// <summary>
       /// 业务员
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitUser(RepositoryItemLookUpEdit lookUpEdit)
       {
           try
           {
               lookUpEdit.NullText = string.Empty;
               // No display columns are added for users, unlike the district and outlet lists.
               lookUpEdit.DataSource = UserDataService.FindUser();
               lookUpEdit.ValueMember = "CODE";
               lookUpEdit.DisplayMember = "NAME";
           }
           catch (Exception ex)
           {
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 全部 业务员
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitAllUser(RepositoryItemLookUpEdit lookUpEdit)
       {
           try
           {
               lookUpEdit.NullText = string.Empty;
               // Uses FindAllUser rather than FindUser; the binding is otherwise identical to
               // InitUser.
               lookUpEdit.DataSource = UserDataService.FindAllUser();
               lookUpEdit.ValueMember = "CODE";
               lookUpEdit.DisplayMember = "NAME";
           }
           catch (Exception ex)
           {
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 初始化服务实效
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitEffectiveType(RepositoryItemLookUpEdit lookUpEdit)
       {
           try
           {
               lookUpEdit.NullText = string.Empty;
               // This list uses FindOutEffectiveType, while InitAllEffectiveType below uses
               // FindEffectiveType.
               lookUpEdit.DataSource = CommonDataService.FindOutEffectiveType();
               lookUpEdit.ValueMember = "CODE";
               lookUpEdit.DisplayMember = "NAME";
           }
           catch (Exception ex)
           {
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 服务类 全部
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitAllEffectiveType(RepositoryItemLookUpEdit lookUpEdit)
       {
           try
           {
               lookUpEdit.NullText = string.Empty;
               lookUpEdit.DataSource = CommonDataService.FindEffectiveType();
               lookUpEdit.ValueMember = "CODE";
               lookUpEdit.DisplayMember = "NAME";
           }
           catch (Exception ex)
           {
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 物品类型
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitExpressContent(RepositoryItemLookUpEdit lookUpEdit)
       {
           try
           {
               lookUpEdit.NullText = string.Empty;
               // Goods types are stored by CODE with no extra columns.
               lookUpEdit.DataSource = CommonDataService.FindExpressContent();
               lookUpEdit.ValueMember = "CODE";
               lookUpEdit.DisplayMember = "NAME";
           }
           catch (Exception ex)
           {
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 出入仓类型
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitIOType(RepositoryItemLookUpEdit lookUpEdit)
       {
           try
           {
               lookUpEdit.NullText = string.Empty;
               // In/out types are stored by CODE with no extra columns.
               lookUpEdit.DataSource = CommonDataService.FindIOType();
               lookUpEdit.ValueMember = "CODE";
               lookUpEdit.DisplayMember = "NAME";
           }
           catch (Exception ex)
           {
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 付款方式
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitPayType(RepositoryItemLookUpEdit lookUpEdit)
       {
           try
           {
               lookUpEdit.NullText = string.Empty;
               // Payment types come from FindSettlementType and are stored by CODE.
               lookUpEdit.DataSource = CommonDataService.FindSettlementType();
               lookUpEdit.ValueMember = "CODE";
               lookUpEdit.DisplayMember = "NAME";
           }
           catch (Exception ex)
           {
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       #region LookUpEdit
       /// <summary>
       /// 初始化省份
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitProvince(DevExpress.XtraEditors.LookUpEdit lookUpEdit, bool isAddAll)
       {
           //下拉列表框数据绑定
           lookUpEdit.Properties.NullText = string.Empty;
           //重新绑定列
           lookUpEdit.Properties.Columns.Clear();

           // Starts as null so the null check below also covers a service that returns no table.
           DataTable dataSource = null;
           try
           {
               if (isAddAll)
               {
                   // The table is copied only when an "all" row will be inserted, so that row is
                   // never written into the table the service returned.
                   dataSource = DistrictService.FindProvince().Copy();
               }
               else
               {
                   dataSource = DistrictService.FindProvince();
               }

               // A null table skips binding entirely, and the editor keeps whatever data source it
               // had.
               if (dataSource != null)
               {
                   if (isAddAll)
                   {
                       // The new row takes the table's schema; only ID and NAME are filled, and
                       // the other columns stay empty.
                       DataRow dr = dataSource.NewRow();
                       dr["ID"] = ComboCommonValue.ComboAllKey;
                       dr["NAME"] = ComboCommonValue.ComboAllValue;
                       // Inserted at position 0 so the "all" choice heads the list and is the one
                       // preselected below.
                       dataSource.Rows.InsertAt(dr, 0);
                   }

                   lookUpEdit.Properties.DataSource = dataSource;
                   lookUpEdit.Properties.ValueMember = "ID";
                   lookUpEdit.Properties.DisplayMember = "NAME";
                   //添加列
                   lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", "省份"));
                   // Selects the first row: the "all" row when isAddAll is true, otherwise the
                   // first province. An empty table without the "all" row throws here and ends in
                   // the catch block.
                   lookUpEdit.EditValue = dataSource.Rows[0]["ID"];
                   lookUpEdit.ItemIndex = 0;
               }
           }
           catch (Exception ex)
           {
               // On any failure the editor is unbound, so it shows an empty list rather than stale
               // data.
               lookUpEdit.Properties.DataSource = null;
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 初始化市
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitCity(DevExpress.XtraEditors.LookUpEdit lookUpEdit, string parentId, bool isAddAll)
       {
           //下拉列表框数据绑定
           lookUpEdit.Properties.NullText = string.Empty;
           //重新绑定列
           lookUpEdit.Properties.Columns.Clear();

           DataTable dataSource = null;
           DataView dv = null;
           try
           {
               // The full city table is fetched and then narrowed on the client by the row filter.
               DataTable dt = DistrictService.FindCity();
               DataView myview = new DataView(dt);
               // This is a substring match: parentId "11" gives "PARENT_ID like '%11%'", which
               // keeps PARENT_ID values such as "110000" and also "211100". An empty parentId
               // gives '%%', so no PARENT_ID text is excluded.
               myview.RowFilter = "  PARENT_ID like '%" + parentId + "%'";
               dv = myview;

               // Binding happens only when the view is attached to a table.
               if (dv.Table != null)
               {
                   // ToTable builds a separate table from the filtered rows, so inserting the
                   // "all" row never touches the service's city table.
                   dataSource = dv.ToTable().Copy();
                   if (isAddAll)
                   {
                       // The "all" row gets only ID and NAME; its other columns, PARENT_ID
                       // included, stay empty.
                       DataRow dr = dataSource.NewRow();
                       dr["ID"] = ComboCommonValue.ComboAllKey;
                       dr["NAME"] = ComboCommonValue.ComboAllValue;
                       dataSource.Rows.InsertAt(dr, 0);
                   }
                   lookUpEdit.Properties.DataSource = dataSource;
                   lookUpEdit.Properties.ValueMember = "ID";
                   lookUpEdit.Properties.DisplayMember = "NAME";

                   //添加列
                   lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", "城市"));
                   // EditValue is read from the first row of the unfiltered city table dt, and
                   // ItemIndex then moves the selection to the first row of the bound, filtered
                   // source.
                   lookUpEdit.EditValue = dt.Rows[0]["ID"];
                   lookUpEdit.ItemIndex = 0;
               }
           }
           catch (Exception ex)
           {
               // Also reached when dt has no rows, because the dt.Rows[0] read above throws.
               lookUpEdit.Properties.DataSource = null;
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           } 
       }

       /// <summary>
       /// 初始化户
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitTown(DevExpress.XtraEditors.LookUpEdit lookUpEdit, string parentId, bool isAddAll)
       {
           //下拉列表框数据绑定
           lookUpEdit.Properties.NullText = string.Empty;
           //重新绑定列
           lookUpEdit.Properties.Columns.Clear();

           DataTable dataSource = null;
           DataView dv = null;
           try
           {
               // Same flow as InitCity, applied to the district table.
               DataTable dt = DistrictService.FindDistrict();
               DataView myview = new DataView(dt);
               // Substring match on PARENT_ID, so a short parentId can match districts under
               // several parents.
               myview.RowFilter = "  PARENT_ID like '%" + parentId + "%'";
               dv = myview;

               if (dv.Table != null)
               {
                   dataSource = dv.ToTable().Copy();
                   if (isAddAll)
                   {
                       DataRow dr = dataSource.NewRow();
                       dr["ID"] = ComboCommonValue.ComboAllKey;
                       dr["NAME"] = ComboCommonValue.ComboAllValue;
                       dataSource.Rows.InsertAt(dr, 0);
                   }
                   lookUpEdit.Properties.DataSource = dataSource;
                   lookUpEdit.Properties.ValueMember = "ID";
                   lookUpEdit.Properties.DisplayMember = "NAME";
 

                   //添加列
                   lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", "区/县"));
                   // EditValue is read from the unfiltered district table before ItemIndex selects
                   // the first bound row.
                   lookUpEdit.EditValue = dt.Rows[0]["ID"];
                   lookUpEdit.ItemIndex = 0;
               }
           }
           catch (Exception ex)
           {
               lookUpEdit.Properties.DataSource = null;
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 初始化省份
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitProvinceCode(DevExpress.XtraEditors.LookUpEdit lookUpEdit, bool isAddAll)
       {
           //下拉列表框数据绑定
           lookUpEdit.Properties.NullText = string.Empty;
           //重新绑定列
           lookUpEdit.Properties.Columns.Clear();

           DataTable dataSource = null;
           try
           {
               if (isAddAll)
               {
                   // Copied only when the "all" row is added, keeping the service's table
                   // unchanged.
                   dataSource = DistrictService.FindProvince().Copy();
               }
               else
               {
                   dataSource = DistrictService.FindProvince();
               }

               if (dataSource != null)
               {
                   if (isAddAll)
                   {
                       DataRow dr = dataSource.NewRow();
                       // In the Code variants the "all" key goes into CODE instead of ID, matching
                       // the ValueMember set below.
                       dr["CODE"] = ComboCommonValue.ComboAllKey;
                       dr["NAME"] = ComboCommonValue.ComboAllValue;
                       dataSource.Rows.InsertAt(dr, 0);
                   }

                   lookUpEdit.Properties.DataSource = dataSource;
                   lookUpEdit.Properties.ValueMember = "CODE";
                   lookUpEdit.Properties.DisplayMember = "NAME";
                   //添加列
                   lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", "省份"));
                   // The first row's CODE becomes the value: the "all" key when isAddAll is true.
                   lookUpEdit.EditValue = dataSource.Rows[0]["CODE"];
                   lookUpEdit.ItemIndex = 0;
               }
           }
           catch (Exception ex)
           {
               lookUpEdit.Properties.DataSource = null;
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 初始化市
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitCityCode(DevExpress.XtraEditors.LookUpEdit lookUpEdit, string parentId, bool isAddAll)
       {
           //下拉列表框数据绑定
           lookUpEdit.Properties.NullText = string.Empty;
           //重新绑定列
           lookUpEdit.Properties.Columns.Clear();

           DataTable dataSource = null;
           DataView dv = null;
           try
           {
               DataTable dt = DistrictService.FindCity();
               DataView myview = new DataView(dt);
               // Same substring filter as InitCity; for example parentId "44" keeps every row
               // whose PARENT_ID contains "44".
               myview.RowFilter = "  PARENT_ID like '%" + parentId + "%'";
               dv = myview;

               if (dv.Table != null)
               {
                   dataSource = dv.ToTable().Copy();
                   if (isAddAll)
                   {
                       DataRow dr = dataSource.NewRow();
                       dr["CODE"] = ComboCommonValue.ComboAllKey;
                       dr["NAME"] = ComboCommonValue.ComboAllValue;
                       dataSource.Rows.InsertAt(dr, 0);
                   }
                   lookUpEdit.Properties.DataSource = dataSource;
                   lookUpEdit.Properties.ValueMember = "CODE";
                   lookUpEdit.Properties.DisplayMember = "NAME";

                   //添加列
                   lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", "城市"));
                   // EditValue comes from the first row of the filtered view, not from dataSource,
                   // so if the filter matches nothing this read throws even when the "all" row was
                   // inserted, and the catch unbinds the editor.
                   lookUpEdit.EditValue = dv[0]["CODE"];
                   lookUpEdit.ItemIndex = 0;
               }
           }
           catch (Exception ex)
           {
               lookUpEdit.Properties.DataSource = null;
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 初始户
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitTownCode(DevExpress.XtraEditors.LookUpEdit lookUpEdit, string parentId, bool isAddAll)
       {
           //下拉列表框数据绑定
           lookUpEdit.Properties.NullText = string.Empty;
           //重新绑定列
           lookUpEdit.Properties.Columns.Clear();

           DataTable dataSource = null;
           DataView dv = null;
           try
           {
               // Same flow as InitCityCode, applied to the district table and keyed by CODE.
               DataTable dt = DistrictService.FindDistrict();
               DataView myview = new DataView(dt);
               myview.RowFilter = "  PARENT_ID like '%" + parentId + "%'";
               dv = myview;

               if (dv.Table != null)
               {
                   dataSource = dv.ToTable().Copy();
                   if (isAddAll)
                   {
                       DataRow dr = dataSource.NewRow();
                       dr["CODE"] = ComboCommonValue.ComboAllKey;
                       dr["NAME"] = ComboCommonValue.ComboAllValue;
                       dataSource.Rows.InsertAt(dr, 0);
                   }
                   lookUpEdit.Properties.DataSource = dataSource;
                   lookUpEdit.Properties.ValueMember = "CODE";
                   lookUpEdit.Properties.DisplayMember = "NAME";

                   //添加列
                   lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", "区/县"));
                   // EditValue is read from the unfiltered district table, and ItemIndex then
                   // selects the first bound row.
                   lookUpEdit.EditValue = dt.Rows[0]["CODE"];
                   lookUpEdit.ItemIndex = 0;
               }
           }
           catch (Exception ex)
           {
               lookUpEdit.Properties.DataSource = null;
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 初始化服务实效
       /// </summary>
       /// <param name="lookUpEdit"></param>
       public static void InitEffectiveType(DevExpress.XtraEditors.LookUpEdit lookUpEdit)
       {
           //下拉列表框数据绑定
           lookUpEdit.Properties.NullText = string.Empty;
           //重新绑定列
           lookUpEdit.Properties.Columns.Clear();

           DataTable dataSource = null;
           try
           {
               dataSource = CommonDataService.FindOutEffectiveType();
               // Unlike the district methods this also requires at least one row; an empty table
               // leaves the editor without a data source but with its columns cleared.
               if (dataSource != null && dataSource.Rows.Count > 0)
               {
                   lookUpEdit.Properties.DataSource = dataSource;
                   lookUpEdit.Properties.ValueMember = "CODE";
                   lookUpEdit.Properties.DisplayMember = "NAME";
                   //添加列
                   lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", "服务时效"));
                   // Preselects the first effectiveness type by its CODE.
                   lookUpEdit.EditValue = dataSource.Rows[0]["CODE"];
                   lookUpEdit.ItemIndex = 0;
               }
           }
           catch (Exception ex)
           {
               lookUpEdit.Properties.DataSource = null;
               //写入错误日志
               NORRAREL.Framework.Core.ExceptionHelper.HandleException(ex, PolicyEmnu.PresentationPolicy);
           }
       }

       /// <summary>
       /// 初始物品类型
       /// </summary>
       /// <param name="radioGroup"></param>
       public static void InitExpressContent(DevExpress.XtraEditors.RadioGroup radioGroup)
       {
           // BeginUpdate batches the item changes into one refresh; the finally block pairs it
           // with EndUpdate even when the service call throws.
           radioGroup.Properties.Items.BeginUpdate();
           try
           {
               // Lays items out in three columns on a fixed 25-pixel-high control, so more than
               // three items wrap into rows that may not fit that height.
               radioGroup.Properties.Columns = 3;
               radioGroup.Properties.AutoHeight = false;
               radioGroup.Height = 25;
               // There is no catch here, so a service exception reaches the caller after EndUpdate
               // runs.
               DataTable dt = CommonDataService.FindExpressContent();

               // Clearing before adding means repeat calls replace the items instead of
               // duplicating them.
               radioGroup.Properties.Items.Clear();
               if (dt != null && dt.Rows.Count > 0)
               {
                   foreach (DataRow dr in dt.Rows)
                   {
                       // DataRow falls back to a case-insensitive column lookup, so "Code" and
                       // "Name" also resolve against columns named in capitals. The "as string"
                       // cast yields null for a DBNull or non-string name.
                       radioGroup.Properties.Items.Add(new RadioGroupItem(dr["Code"], dr["Name"] as string));
                   }
               }
           }
           finally
           {
               // EndUpdate runs whether or not the table loaded, so the item list is never left in
               // update mode.
               radioGroup.Properties.Items.EndUpdate();
           }
           // Selects the first item after the update block closes.
           radioGroup.SelectedIndex = 0;
       }

       /// <summary>
       /// 初始物品类型
       /// </summary>
       /// <param name="radioGroup"></param>
       public static void InitExpressContent(DevExpress.XtraEditors.RadioGroup radioGroup, bool addShortcuts)
       {
           radioGroup.Properties.Items.BeginUpdate();
           try
           {
               radioGroup.Properties.Columns = 3;
               radioGroup.Properties.AutoHeight = false;
               radioGroup.Height = 25;
               DataTable dt = CommonDataService.FindExpressContent();

               radioGroup.Properties.Items.Clear();
               if (dt != null && dt.Rows.Count > 0)
               {
                   string tempStr;
                   foreach (DataRow dr in dt.Rows)
                   {
                       // A null or non-string name becomes null here.
                       tempStr = dr["Name"] as string;
                       if (addShortcuts)
                       {
                           // Only the text is changed: "包裹" becomes "包裹 Ctrl+Q" and every other
                           // name, null included, gets " Ctrl+W" appended. No key handling is set
                           // up by this method.
                           tempStr = (tempStr == "包裹") ? tempStr + " Ctrl+Q" : tempStr + " Ctrl+W";
                       }
                       radioGroup.Properties.Items.Add(new RadioGroupItem(dr["Code"], tempStr));
                   }
               }
           }
           finally
           {
               radioGroup.Properties.Items.EndUpdate();
           }
           radioGroup.SelectedIndex = 0;
       }

       /// <summary>
       /// 付款方式
       /// </summary>
       /// <param name="radioGroup"></param>
       public static void InitPayType(DevExpress.XtraEditors.RadioGroup radioGroup)
       {
           // Same radio-group pattern as InitExpressContent, filled with payment types.
           radioGroup.Properties.Items.BeginUpdate();
           try
           {
               radioGroup.Properties.Columns = 3;
               radioGroup.Properties.AutoHeight = false;
               radioGroup.Height = 25;
               // Payment types come from FindSettlementType, the same source as the lookup version
               // of InitPayType.
               DataTable dt = CommonDataService.FindSettlementType();

               radioGroup.Properties.Items.Clear();

               if (dt != null && dt.Rows.Count > 0)
               {
                   foreach (DataRow dr in dt.Rows)
                   {
                       radioGroup.Properties.Items.Add(new RadioGroupItem(dr["Code"], dr["Name"] as string));
                   }
               }
           }
           finally
           {
               radioGroup.Properties.Items.EndUpdate();
           }
           radioGroup.SelectedIndex = 0;

       }

       /// <summary>
       /// 付款方式
       /// </summary>
       /// <param name="radioGroup"></param>
       public static void InitPayType(DevExpress.XtraEditors.RadioGroup radioGroup, bool addShortcuts)
       {
           // Payment types with optional shortcut hints appended to the captions.
           radioGroup.Properties.Items.BeginUpdate();
           try
           {
               radioGroup.Properties.Columns = 3;
               radioGroup.Properties.AutoHeight = false;
               radioGroup.Height = 25;
               DataTable dt = CommonDataService.FindSettlementType();

               radioGroup.Properties.Items.Clear();
               if (dt != null && dt.Rows.Count > 0)
               {
                   string tempStr;
                   foreach (DataRow dr in dt.Rows)
                   {
                       tempStr = dr["Name"] as string;
                       if (addShortcuts)
                       {
                           // "现付" gets " Ctrl+E" and every other name gets " Ctrl+R"; the item's
                           // value stays the row's Code.
                           tempStr = ((tempStr == "现付") ? tempStr + " Ctrl+E" : tempStr + " Ctrl+R");
                       }
                       radioGroup.Properties.Items.Add(new RadioGroupItem(dr["Code"], tempStr));
                   }
               }
           }
           finally
           {
               radioGroup.Properties.Items.EndUpdate();
           }
           radioGroup.SelectedIndex = 0;

       }
        #endregion
    }
}
