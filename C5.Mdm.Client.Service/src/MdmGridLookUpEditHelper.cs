/*
 * Sets up DevExpress repository lookup editors for grid cells by binding each one to a list from a
 * data service and choosing which row field the cell stores and which it shows. Every method is
 * static and independent: it takes the editor, sets an empty NullText, assigns DataSource,
 * ValueMember and DisplayMember, and for district, station and contact lists appends captioned
 * columns. Failures during setup go to ExceptionHelper.HandleException and are not rethrown. The
 * exception is InitStationContact, which rebuilds its columns for each station and lets exceptions
 * reach the caller.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using NORRAREL.Framework.Core;
using System.Runtime.CompilerServices;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// Has no fields, so calls share no state beyond the editor passed in. A second setup call on
    /// the same editor replaces the three binding properties, while its Columns.Add appends to the
    /// columns already present.
    /// </summary>
    public class MdmGridLookUpEditHelper
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining the method, so it stays a separate frame in stack
        /// traces; every method here carries it. This one binds the district list, stores Code and
        /// shows Name, the same settings InitTownCode applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitTownByCode(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                // An empty NullText makes the cell show blank instead of a placeholder when its
                // value is null.
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = DistrictService.FindDistrict();
                // With ValueMember "Code", picking a row whose Code is A and ParentCode is B
                // stores A in the cell; for display, the cell value is matched against Code.
                lookUpEdit.ValueMember = "Code";
                lookUpEdit.DisplayMember = "Name";
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "乡镇名称"));
            }
            catch (Exception ex)
            {
                // The exception is handled here and not rethrown, so the caller carries on with an
                // editor that has only the steps before the failure, e.g. NullText set but no
                // DataSource.
                ExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Binds the province list but stores each row's ParentCode rather than its Code. A cell
        /// using this editor must therefore hold ParentCode values to display a name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitProvince(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = DistrictService.FindProvince();
                lookUpEdit.ValueMember = "ParentCode";
                lookUpEdit.DisplayMember = "Name";
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "名称"));
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Same province list and caption as InitProvince, but it stores and matches the row's
        /// Code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitProvinceCode(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = DistrictService.FindProvince();
                lookUpEdit.ValueMember = "Code";
                lookUpEdit.DisplayMember = "Name";
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "名称"));
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Binds the city list keyed on ParentCode, the counterpart of InitCityCode, which keys on
        /// Code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitCity(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = DistrictService.FindCity();
                lookUpEdit.ValueMember = "ParentCode";
                lookUpEdit.DisplayMember = "Name";
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "名称"));
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitCityCode(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = DistrictService.FindCity();
                lookUpEdit.ValueMember = "Code";
                lookUpEdit.DisplayMember = "Name";
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "名称"));
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Binds the district list keyed on ParentCode. InitTownCode and InitTownByCode use the
        /// same list keyed on Code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitTown(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = DistrictService.FindDistrict();
                lookUpEdit.ValueMember = "ParentCode";
                lookUpEdit.DisplayMember = "Name";
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "乡镇名称"));
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitTownCode(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = DistrictService.FindDistrict();
                lookUpEdit.ValueMember = "Code";
                lookUpEdit.DisplayMember = "Name";
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "乡镇名称"));
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Binds the organisation rows from OrgDataService.FindOrg, storing Code and showing one
        /// Name column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitStation(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = OrgDataService.FindOrg();
                lookUpEdit.ValueMember = "Code";
                lookUpEdit.DisplayMember = "Name";
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "服务部名称"));
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Despite its name, this binds the province list from FindProvince, keyed on Code, under
        /// its own column caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitDistrict(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = DistrictService.FindProvince();
                lookUpEdit.ValueMember = "Code";
                lookUpEdit.DisplayMember = "Name";
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "所属省份"));
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
            }
        }
       
        /// <summary>
        /// Unlike the other methods, this one has no try/catch, so a failure in FindContactByCode
        /// propagates to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitStationContact(RepositoryItemLookUpEdit lookUpEdit,string stationCode)
        {
            #region 初始化下拉框

            // Only the exact empty string takes this branch. A null stationCode fails this test
            // and goes to the else branch, which passes null to FindContactByCode.
            if (stationCode == "")
            {
                // The columns are cleared before binding, so repeated calls with "" keep a single
                // Name column.
                lookUpEdit.Columns.Clear();
                // The contact query still runs with the empty code. The result is bound as is, and
                // the editor shows only contact names.
                lookUpEdit.DataSource = OrgDataService.FindContactByCode(stationCode);
                lookUpEdit.DisplayMember = "Name";
                lookUpEdit.ValueMember = "Code";
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "姓名"));
            }
            else
            {
                // The old contact list is detached before the columns are rebuilt. Rows from the
                // previous station are then never paired with the new column set.
                lookUpEdit.DataSource = null;
                // Removing index 0 until Count reaches zero empties the collection one item at a
                // time. Afterwards, exactly the five columns below remain.
                while (lookUpEdit.Columns.Count != 0)
                    lookUpEdit.Columns.RemoveAt(0);
                lookUpEdit.DataSource = OrgDataService.FindContactByCode(stationCode);
                lookUpEdit.DisplayMember = "Name";
                lookUpEdit.ValueMember = "Code";
                // Columns appear in the order they are added: code, name, two landline numbers,
                // then mobile. Each field name must exist on the returned contact rows.
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "编码"));
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "姓名"));
               
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TelephoneOne", "座机一"));
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TelephoneTwo", "座机二"));
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Mobile", "手机号"));
                
            }
            #endregion
        }
        /// <summary>
        /// Binds the user list from FindUser and adds no columns, leaving Columns as the caller
        /// left them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitUser(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = UserDataService.FindUser();
                lookUpEdit.ValueMember = "Code";
                lookUpEdit.DisplayMember = "Name";
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Same as InitUser but binds FindAllUser, the wider user query.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitAllUser(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = UserDataService.FindAllUser();
                lookUpEdit.ValueMember = "Code";
                lookUpEdit.DisplayMember = "Name";
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Uses FindOutEffectiveType, while InitAllEffectiveType uses FindEffectiveType. Pick the
        /// method that matches the set of types the cell should offer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitEffectiveType(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = CommonDataService.FindOutEffectiveType();
                lookUpEdit.ValueMember = "Code";
                lookUpEdit.DisplayMember = "Name";
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitAllEffectiveType(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = CommonDataService.FindEffectiveType();
                lookUpEdit.ValueMember = "Code";
                lookUpEdit.DisplayMember = "Name";
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Binds express content entries by Code and Name, without columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitExpressContent(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = CommonDataService.FindExpressContent();
                lookUpEdit.ValueMember = "Code";
                lookUpEdit.DisplayMember = "Name";
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Binds the list from CommonDataService.FindIOType, storing Code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitIOType(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = CommonDataService.FindIOType();
                lookUpEdit.ValueMember = "Code";
                lookUpEdit.DisplayMember = "Name";
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Although named for pay types, this binds the settlement type list from
        /// FindSettlementType, keyed on Code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitPayType(RepositoryItemLookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.NullText = string.Empty;
                lookUpEdit.DataSource = CommonDataService.FindSettlementType();
                lookUpEdit.ValueMember = "Code";
                lookUpEdit.DisplayMember = "Name";
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
            }
        }
    }
}
