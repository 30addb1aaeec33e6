/*
 * Lets the user enter a problem record against a waybill. The constructors choose whether the
 * proxy-station picker is shown, and they may store values to pre-fill. On load, the form binds
 * the big-category lookup from cached or freshly fetched issue types, sets default dates, and
 * wires the province, city, area and station autocompletes. It also loads common phrases and
 * fetches the station number over HTTP, then applies any pre-fill values. Choosing a proxy station
 * stores its code in the picker's Tag and fetches the number again for that station. IsSpecStation
 * needs m_billInfo and txtWaybillNo set first; it decides whether the current station, or a
 * station below it, is tied to the waybill's material.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Aspose.Cells;
using C5.Common;
using C5.Common.Client;
using C5.CRM.Client.Common;
using C5.CRM.Client.Config;
using C5.CRM.Client.Service;
using C5.CRM.Service.Contract.Model;
using C5.Mdm.Client.Service;
using C5.Mdm.Service.Contract;
using C5.Mdm.Service.Contract.BasicData.DownLoadInfo;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

#endregion

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public partial class FrmAddProblem : FrmBase
    {
        // 问题件类型

        private IssueType type;

        private readonly Dictionary<string, CommonImageCollectionInfo> IssueImages =
            new Dictionary<string, CommonImageCollectionInfo>(); // 问题件的图片集合

        /// <summary>
        ///     运单
        /// </summary>
        public JgWaybillAllInfo m_billInfo;

        /// <summary>
        /// Set by IsSpecStation to the last material entry whose waybillno equals
        /// txtWaybillNo.Text, or null when none matches.
        /// </summary>
        private LHMaterielInfo materialInfo;

        private List<CommonImageCollectionInfo> galleryImages = new List<CommonImageCollectionInfo>();

        private Dictionary<string, string> listImagebase64 = new Dictionary<string, string>();

        private int errorCount;
        private string stationText = "";
        /// <summary>
        /// These five fields are filled only by the five-argument constructor and are applied at
        /// the end of Load, and only when WayBillNos is non-null.
        /// </summary>
        private string WayBillNos;
        private string BigID;
        private string SmallId;
        private string Desc;
        private string tel;
        /// <summary>
        /// Decided in every constructor by whether the central-district issue cache holds any
        /// values; it controls the proxy row's visibility and whether Load sets up the proxy
        /// autocomplete.
        /// </summary>
        private bool IsConcentArea = false;
        /// <summary>
        /// Only the bool constructor sets this; when true, Load narrows and re-sizes the
        /// big-category list.
        /// </summary>
        private bool IsQLL = false; //是否是快递慢速轮
        private string DetailAddress = "";
        /// <summary>
        /// Parsed from system data with a default of "0"; a non-numeric value makes Convert.ToInt32
        /// throw, which the first catch in Load turns into a disabled save button.
        /// </summary>
        private int AddIssue03 = 0;
        private bool IsMatStation = false;// 物料中心判断

        public FrmAddProblem()
        {
            InitializeComponent();
            // EditValueChanged clears Tag, and ItemSelected fills it, so Tag holds a station code
            // only after a list item is picked.
            this.txtProxy.EditValueChanged += new EventHandler(txtProxy_EditValueChanged);
            this.txtProxy.ItemSelected += new Action<object>(txtProxy_ItemSelected);
            if (ConcentratAreaCache.StationCentralDistrictIssue.Values.Cast<NetworkInfo>().ToList().Count > 0)
            {
                IsConcentArea = true;
                this.layoutControlProxy.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                IsConcentArea = false;
                this.layoutControlProxy.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Apart from IsQLL this does what the parameterless constructor does; IsQLL is set here so
        /// it is already in place when Load filters the categories.
        /// </summary>
        public FrmAddProblem(bool isQLL)
        {
            InitializeComponent();
            IsQLL = isQLL;
            this.txtProxy.EditValueChanged += new EventHandler(txtProxy_EditValueChanged);
            this.txtProxy.ItemSelected += new Action<object>(txtProxy_ItemSelected);
            if (ConcentratAreaCache.StationCentralDistrictIssue.Values.Cast<NetworkInfo>().ToList().Count > 0)
            {
                IsConcentArea = true;
                this.layoutControlProxy.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                IsConcentArea = false;
                this.layoutControlProxy.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Stores the pre-fill values; IsQLL keeps its default of false, so the full category list
        /// is shown.
        /// </summary>
        public FrmAddProblem(string wayBillNos, string bigID, string smallId, string desc, string telphone)
        {
            InitializeComponent();
            this.txtProxy.EditValueChanged += new EventHandler(txtProxy_EditValueChanged);
            this.txtProxy.ItemSelected += new Action<object>(txtProxy_ItemSelected);

            if (ConcentratAreaCache.StationCentralDistrictIssue.Values.Cast<NetworkInfo>().ToList().Count > 0)
            {
                IsConcentArea = true;
                this.layoutControlProxy.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                IsConcentArea = false;
                this.layoutControlProxy.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            WayBillNos = wayBillNos;
            BigID = bigID;
            SmallId = smallId;
            Desc = desc;
            tel = telphone;
        }

        /// <summary>
        ///     加载数据
        /// </summary>
        private void FrmAddProblem_Load(object sender, EventArgs e)
        {
            //初始化问题件大类、小类数据源
            try
            {
                AddIssue03 = Convert.ToInt32(SystemData.GetStringValue("AddIssue03", "0"));
                // The issue types are cached under "issueTypeIni". On a miss they are fetched and
                // cached only if non-null; a null result disables saving and leaves the lookup
                // unbound.
                type = DataCache.GetData<IssueType>("issueTypeIni");
                if (type == null)
                {
                    type = IssueExepressClientHelper.GetIssueType();
                    if (type != null)
                    {
                        DataCache.SetData("issueTypeIni", type);
                    }
                    else
                    {
                        btnSave.Enabled = false;
                    }
                }
                if (type != null)
                {
                    if (IsQLL)
                    {
                        // The quick list drops codes that contain "TH" and keeps only entries with
                        // IsDisable "F" and IsShow "T", sorted by name. Its popup minimum height
                        // is 80 instead of 500.
                        List<BigIssueType> datasourse = type.BigIssueTypes.Where(
                        n => !n.BigTypeCode.Contains("TH") && n.IsDisable == "F" && n.IsShow == "T").OrderBy(n => n.BigTypeName).ToList();
                        ControlBindHelper.InitLookUpControl(this.cmbBigProblem, datasourse, "Key", "Value", true, "--请选择大类--");
                        this.cmbBigProblem.Properties.PopupFormMinSize = new Size(400, 80);
                    }
                    else
                    {
                        List<BigIssueType> datasourse = type.BigIssueTypes.OrderBy(n => n.BigTypeName).ToList();
                        ControlBindHelper.InitLookUpControl(this.cmbBigProblem, datasourse, "Key", "Value", true, "--请选择大类--");
                        this.cmbBigProblem.Properties.PopupFormMinSize = new Size(400, 500);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the category setup disables saving, but the next try block still
                // runs, so the rest of the form still loads.
                CommonUI.HandleUIException(ex);
                btnSave.Enabled = false;
            }
            try
            {
                // 上次回执时间
                DateTime lastDate = DateTime.Now.AddDays(-1);
                // Both date fields start from the same moment one day before now: the last-receipt
                // field gets the formatted date and the contract field gets FormatBeginTime of it.
                dtLastDate.Text = UtilityHelper.FormatDate(lastDate);
                // 原合约时间
                dtContractCustom.Text = UtilityHelper.FormatBeginTime(lastDate);
                // 隐藏毫秒
                this.dtContractCustom.Properties.VistaDisplayMode = DefaultBoolean.False;
                this.dtContractCustom.Properties.VistaEditTime = DefaultBoolean.False;
                // Display, edit and mask formats all use seconds precision, so the contract time
                // never shows milliseconds.
                this.dtContractCustom.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
                this.dtContractCustom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                this.dtContractCustom.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
                this.dtContractCustom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                this.dtContractCustom.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";

                #region 初始化省、市、区

                //省
                MdmAutoCompleteHelper.InitProvinceAutoComplete(s_acp_prov);

                //市
                MdmAutoCompleteHelper.InitCityAutoComplete(s_acp_city);

                //区
                MdmAutoCompleteHelper.InitTownAutoComplete(s_acp_area);
                //接货站点
                MdmAutoCompleteHelper.InitStationAutoComplete(atxtAcceptStation);
                MdmAutoCompleteHelper.InitStationAutoComplete(atxtAcceptStation2);
                // The proxy autocomplete gets its data source only when the concentrated-area
                // cache was non-empty at construction.
                if (IsConcentArea)
                    MdmAutoCompleteHelper.InitConcentratAreaAutoComplete(txtProxy);
                // Common phrases are loaded for the login name and station code, and "Value" is
                // bound as both key and display text.
                DataTable dt = C5.CRM.Client.Service.CrmBaseDataService.FindProblemAddOftenLanguage(AuthManager.AuthUserInfo.LoginName, AuthManager.AuthUserInfo.StationCode);
                ControlBindHelper.InitLookUpControl(lcOfenlan, dt, "Value", "Value", true, "--常用语列表--");
                // The number is first fetched for the login station id; choosing a proxy later
                // replaces it.
                txtAmountNo.Text = getAmountNo(AuthManager.AuthUserInfo.StationId);
                SetTxtPhoneS(((NORRAREL.Framework.Client.CoreManager.Settings)C5.CRM.Client.Config.CRMSettings.Instance()).GetString("AddProblem.101279"));
                layoutWanted.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                #endregion
            }
            catch
            {

                // This catch hides the exception and shows only a generic message; any setup steps
                // after the failing one are skipped.
                CommonUI.ShowMessageBox("初始化数据失败！");
            }
            // Pre-fill runs after the lookups are bound, so the given BigID can match a loaded
            // key.
            if (WayBillNos != null)
            {
                this.txtWaybillNo.Text = WayBillNos;
                if (BigID != null)
                {
                    this.cmbBigProblem.EditValue = BigID;
                }
                if (SmallId != null)
                {
                    this.cmbSmallProblem.EditValue = SmallId;
                }
                if (Desc != null)
                {

                    this.txtProblemDesc.Text = Desc;
                }
                if (tel != null)
                {
                    this.txtMobile.Text = tel;
                }
            }

        }

        /// <summary>
        /// 获取站点的工号
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        private string getAmountNo(string stationCode)
        {
            // An empty string is returned for every failure path and for a missing response
            // payload.
            string stationstr = "";
            try
            {
                string url = ServiceConfigs.GetServiceElement("DataBoardUpload").ServiceAddress;
                // The endpoint is the configured service address with "getbyeno" appended
                // directly, with no separator added.
                string httpMethod = url + "getbyeno";
                JObject objJson = new JObject();
                objJson["stationcode"] = stationCode;
                // For a sub-department the request carries the parent's SORGCODE instead. For
                // example, a sub-department whose parent is found by id sends the parent's code;
                // if no parent id is found, the original code is kept.
                DataRowView dv = OrgDataService.FindOrgByCode(stationCode);
                if (dv.Row != null && dv.Row.ItemArray.Length > 0)
                {
                    if (dv.Row["ORG_TYPE"].ToString() == StationType.SUB_DEPARTMENT)
                    {
                        string parentorgid = OrgDataService.FindParentOrgIdByCode(stationCode);
                        if (!string.IsNullOrEmpty(parentorgid))
                        {
                            DataRowView drv = OrgDataService.FindOrgById(parentorgid);
                            if (drv.Row != null && drv.Row.ItemArray.Length > 0)
                            {
                                objJson["stationcode"] = drv.Row["SORGCODE"].ToString();
                            }
                        }
                    }
                }

                BodyResponse<JObject> response = EncryptHttpHelper.OpenHttpRequest<JObject, JObject>(httpMethod, objJson);
                // A null status counts as success. Only a status that parses to a negative number,
                // or a null Data, yields the empty string; otherwise the kf_sitecode value is
                // returned.
                if (response.status != null && Convert.ToInt32(response.status) < 0)
                {
                    // 异常
                    return stationstr;
                }
                else
                {
                    if (response.Data == null)
                    {
                        return stationstr;
                    }
                    else
                    {
                        return response.Data["kf_sitecode"].Value<string>();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including a failed status conversion, are shown to the user and give
                // an empty string.
                CommonUI.HandleUIException(ex);
                return stationstr;
            }
        }
        private void txtProxy_EditValueChanged(object sender, EventArgs e)
        {
            // Any edit, including text typed without picking an item, drops the stored station
            // code.
            txtProxy.Tag = null;
        }
        private void txtProxy_ItemSelected(object obj)
        {
            // Text and Tag are reset first, so a selection that is not a DataRowView leaves both
            // empty.
            txtProxy.Text = "";
            txtProxy.Tag = "";
            DataRowView drv = obj as DataRowView;
            if (drv != null)
            {

                // Text is assigned before Tag, so an EditValueChanged raised by the Text
                // assignment clears Tag before the code is stored, not after.
                SetTriggersState(false, txtProxy);
                txtProxy.Text = drv["sorgname"] as string;
                txtProxy.Tag = (drv["sorgcode"] as string);
                SetTriggersState(true, txtProxy);
                //获取站点的工号
                if (!string.IsNullOrEmpty(drv["sorgcode"] as string))
                {
                    // A selected proxy with a code replaces the number with the one fetched for
                    // that proxy station.
                    txtAmountNo.Text = getAmountNo((drv["sorgcode"] as string));
                }
            }
        }
        private void SetTriggersState(bool state, AutoCompleteTextBox textBox)
        {
            textBox.TriggersEnabled = state;
        }
        private void FrmAddProblem_Activated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 判断是否属于特殊站点已经下级可使用问题件
        /// 根据物料所在（派件员，虚拟位置，上次扫描站点，问题件添加站点，问题件所属站点）
        /// </summary>
        /// <returns></returns>
        private bool IsSpecStation()
        {
            // A null m_billInfo throws here; the catch logs it and returns false.
            try
            {
                IList<LHMaterielInfo> materialList = this.m_billInfo.LHMaterielInfo;
                this.materialInfo = null;
                if (materialList == null)
                {
                    return false;
                }
                // The loop has no break, so the last matching material entry wins.
                foreach (LHMaterielInfo mat in materialList)
                {
                    if (mat.waybillno == this.txtWaybillNo.Text)
                    {
                        this.materialInfo = mat;
                    }
                }
                if (this.materialInfo == null)
                {
                    return false;
                }

                string orgCode = this.materialInfo.orgCode;  // 派件员
                string siteCode = this.materialInfo.siteCode;  // 虚拟位置
                string allotSiteCode = this.materialInfo.allotSiteCode;  // 上次扫描站点
                string opOrgCode = "";   // 问题件添加站点

                // Only traces whose OpCode equals the numeric value of OpCode.Sz, as a string, are
                // kept. opOrgCode ends up as the last such trace's org code, or "" when there is
                // none.
                List<C5.CRM.Service.Contract.Model.JgServiceTraceResponceInfo> opList = this.m_billInfo.WaybillTraceQueryInfos.Where(n => n.OpCode == Convert.ToInt32(C5.Mdm.Service.Contract.OpCode.Sz).ToString()).ToList();
                foreach (C5.CRM.Service.Contract.Model.JgServiceTraceResponceInfo trace in opList)
                {
                    if (trace.OpCode == Convert.ToInt32(C5.Mdm.Service.Contract.OpCode.Sz).ToString())
                    {
                        opOrgCode = trace.OpOrgCode;
                    }
                }
                // The first test compares the login station id with each of the four codes
                // directly.
                if (AuthManager.AuthUserInfo.StationId == orgCode || AuthManager.AuthUserInfo.StationId == siteCode || AuthManager.AuthUserInfo.StationId == allotSiteCode || AuthManager.AuthUserInfo.StationId == opOrgCode)
                {
                    return true;
                }
                // Next, each lower-level org's SORGCODE is compared with the same four codes; the
                // first match returns true.
                DataTable dt = OrgDataService.FindDownOrg();
                foreach (DataRow dr in dt.Rows)
                {
                    string orgId = dr["SORGCODE"] as string;
                    if (orgId == orgCode || orgId == siteCode || orgId == allotSiteCode || orgId == opOrgCode)
                    {
                        return true;
                    }
                }
                // Last, the concentrated-area helper is asked whether any of the four codes is a
                // local station.
                if (ConcentratAreaHelper.CheckIsLocalStation(orgCode) || ConcentratAreaHelper.CheckIsLocalStation(siteCode) || ConcentratAreaHelper.CheckIsLocalStation(allotSiteCode) || ConcentratAreaHelper.CheckIsLocalStation(opOrgCode))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception is logged with its message and treated as "not a special station".
                Logger.Write("判断是否属于特殊站点已经下级可使用问题件：" + e.Message);
                return false;

            }

        }
    }
}
