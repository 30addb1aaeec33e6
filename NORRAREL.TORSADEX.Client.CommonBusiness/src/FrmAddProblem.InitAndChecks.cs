/*
 * Fills in the accepting station when the problem-item form opens, validates the form before
 * saving, and guards the save button. InitControl finds the material entry in m_billInfo whose
 * waybill number equals the text box. It then takes the station either from the latest of a set of
 * trace operations or from issue-info traces, falling back to the material's own org. CheckData
 * runs its checks in a fixed order and stops at the first failure with a message, while checkTel
 * separately checks phone formats. btnSave_Click refuses to save once errorCount passes 2. When
 * contract supplement is ticked, it makes sure a contract code is configured before calling Save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;
using C5.CRM.Service.Contract;
using C5.CRM.Service.Contract.Model;
using System.Linq;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Client.DataAccess;
using C5.Mdm.Client.Service;
using C5.CRM.Client.Service;
using C5.Common.Client;
using NORRAREL.Framework.Core;
using System.Collections;
using C5.Mdm.Service.Contract;

using System.Reflection;
using C5.Common;
using NORRAREL.Framework.Client.Net;
using C5.CRM.Client.Config;
using Newtonsoft.Json;
using NORRAREL.TORSADEX.Client.CommonBusiness;
using Newtonsoft.Json.Linq;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public partial class FrmAddProblem
    {
        #region UI初始化方法

        /// <summary>
        /// Any exception in here, including a null m_billInfo or an unknown org code, is only
        /// written to the log. The user sees no message, and the station box keeps whatever it
        /// held.
        /// </summary>
        public void InitControl()
        {

            try
            {
                //站点自动匹配
                MdmAutoCompleteHelper.InitStationAutoComplete(atxtAcceptStation);
                // 接货操作员初始化
                MdmAutoCompleteHelper.InitStationEmpAutoComplete(atxtAcceptStation2);

                #region  初始化所属机构
                // The autocomplete setup above runs before any early return, so both station boxes
                // stay usable even when the material data below is missing.
                IList<LHMaterielInfo> list = m_billInfo.LHMaterielInfo;
                // Resetting to a new empty entry means an entry from an earlier waybill is never
                // reused. If nothing matches, its waybillno stays unset and the check below
                // returns.
                materialInfo = new LHMaterielInfo();//记录所属机构，受理网点
                if (list == null)//必有机构，否则运单异常了
                {
                    return;
                }
                // Compares the raw text box value, without trimming or case change; if several
                // entries match, the last one wins.
                foreach (LHMaterielInfo item in list)
                {
                    if (item.waybillno == this.txtWaybillNo.Text)
                    {
                        materialInfo = item;
                    }
                }
                // Returning here skips the station and focus logic entirely, leaving the station
                // box as it was.
                if (materialInfo == null || materialInfo.waybillno != this.txtWaybillNo.Text)
                {
                    return;
                }
                string myOrgCode = AuthManager.AuthUserInfo.StationCode;
                string orgDeptCode = "";
                // Department and sub-department orgs are also judged by their parent. The parent's
                // org code becomes the second candidate for the local-station test below; for
                // other station types it stays empty.
                DataRowView drv = OrgDataService.FindAllOrgByCode(materialInfo.orgCode);
                if (drv["stationtype"].ToString().ToUpper() == StationType.SUB_DEPARTMENT ||
                    drv["stationtype"].ToString().ToUpper() == StationType.DEPARTMENT)
                {
                    string id = OrgDataService.FindParentOrgIdByCode(materialInfo.orgCode);
                    DataRowView drvParent = OrgDataService.FindOrgById(id);
                    orgDeptCode = drvParent["orgCode"] as string;
                }
                #region 判断上一站点(登录站点)是否是非集中区域或者是分支 小于部，网点小于等于中心
                // Picks the source of the accepting station. If the material org or its parent is
                // a local station, or the logged-in user's station type is HEAD, REGION_MANAGE or
                // MANAGE_AREA, the latest of the listed trace operations is used. Otherwise
                // issue-info traces and then the material org are used.
                if (ConcentratAreaHelper.CheckIsLocalStation(materialInfo.orgCode) || ConcentratAreaHelper.CheckIsLocalStation(orgDeptCode) || AuthManager.AuthUserInfo.StationType == StationType.HEAD || AuthManager.AuthUserInfo.StationType == StationType.REGION_MANAGE
                     || AuthManager.AuthUserInfo.StationType == StationType.MANAGE_AREA)
                {
                    if (m_billInfo != null && m_billInfo.WaybillTraceQueryInfos != null)
                    {
                        // Where keeps the traces in their original order, so Last below takes the
                        // matching trace that comes last in WaybillTraceQueryInfos. If none match,
                        // the station box is left unchanged.
                        List<JgServiceTraceResponceInfo> traces = m_billInfo.WaybillTraceQueryInfos.Where(c => c.OpCode == "180" || c.OpCode == "1501"
                            || c.OpCode == "130" || c.OpCode == "131" || c.OpCode == "1504" ||
                            c.OpCode == "190" || c.OpCode == "110" || c.OpCode == "1001" || c.OpCode == "1002"
                            || c.OpCode == "185" || c.OpCode == "186" || c.OpCode == "187"
                            || c.OpCode == "188" || c.OpCode == "189" || c.OpCode == "1600").ToList();

                        if (traces.Count > 0)
                        {
                            JgServiceTraceResponceInfo item = traces.Last();
                            //如果是转寄件到件更新受理站点是下一站点
                            if (Convert.ToInt32(item.OpCode) == 131 && !string.IsNullOrEmpty(item.NextOrgCode) && !string.IsNullOrEmpty(item.NextOrgName))
                            {
                                atxtAcceptStation.Text = item.NextOrgName;
                                atxtAcceptStation.Tag = item.NextOrgCode;
                            }
                            else
                            {
                                atxtAcceptStation.Text = item.OpOrgName;
                                atxtAcceptStation.Tag = item.OpOrgCode;
                            }
                        }

                    }

                }
                else
                {
                    //物料发给非集中区域的站点来报问题件处理 还是原来的逻辑
                    if (m_billInfo != null && m_billInfo.WaybillTraceQueryInfos != null)
                    {
                        // Only traces with code 250 pass. Within them, each trace whose code
                        // equals OpCode.ISSUS_INFO as a number string overwrites the station, so
                        // the last such trace wins.
                        List<JgServiceTraceResponceInfo> traces = m_billInfo.WaybillTraceQueryInfos.Where(c => c.OpCode == "250").ToList();

                        foreach (JgServiceTraceResponceInfo item in traces)
                        {
                            if (item.OpCode == Convert.ToInt32(OpCode.ISSUS_INFO).ToString())
                            {
                                atxtAcceptStation.Text = item.OpOrgName;
                                atxtAcceptStation.Tag = item.OpOrgCode;
                            }
                        }
                        // Falls back to the material's org only when no station name is present,
                        // so a name already in the box from earlier stays.
                        if (string.IsNullOrEmpty(atxtAcceptStation.Text))
                        {
                            atxtAcceptStation.Text = materialInfo.orgName;
                            atxtAcceptStation.Tag = materialInfo.orgCode;
                        }
                    }
                }
                #endregion




                #endregion


                // A Tag holding the station code means the station was resolved, so input moves on
                // to the first phone box; otherwise the user is sent to pick a station.
                if (atxtAcceptStation.Tag != null)
                {
                    txtMobile.Focus();
                }
                else
                {
                    atxtAcceptStation.Focus();
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not the stack trace.
                Logger.Write("FrmAddProblem.InitControl:" + ex.Message);
            }
        }
        #endregion

        #region fun
        /// <summary>
        /// Runs the checks in this fixed order and stops at the first failure, showing one message
        /// and returning false. True means every check passed, or the user confirmed saving without
        /// any phone number.
        /// </summary>
        private bool CheckData()
        {
            if (string.IsNullOrEmpty(txtWaybillNo.Text.Trim()))
            {
                CommonUI.ShowMessageBox("请录入需要新增的问题件运单号！");
                return false;
            }
            string errorMsg = "";
            // IsValidWaybillNo takes an array, so the single trimmed number is wrapped in one.
            string[] waybills = { txtWaybillNo.Text.Trim() };
            if (!CheckHelper.IsValidWaybillNo(waybills))
            {
                CommonUI.ShowMessageBox("运单号格式错误，请重新输入！");
                return false;
            }
            // Both the display text and the Tag are required, so text typed without a station code
            // in Tag fails.
            if (string.IsNullOrEmpty(atxtAcceptStation.Text) || atxtAcceptStation.Tag == null)
            {
                CommonUI.ShowMessageBox("请输入受理网点!");
                return false;
            }
            // An EditValue of "-1" counts as no selection, the same as empty text.
            if (string.IsNullOrEmpty(cmbBigProblem.Text) || cmbBigProblem.EditValue.ToString() == "-1")
            {
                CommonUI.ShowMessageBox("请选择问题类型！");
                return false;
            }
            if (string.IsNullOrEmpty(cmbSmallProblem.Text) || cmbSmallProblem.EditValue.ToString() == "-1")
            {
                CommonUI.ShowMessageBox("请选择问题范围！");
                return false;
            }




            #region  首报描述验证
            // The text "无" counts as an empty description.
            if (string.IsNullOrEmpty(txtProblemDesc.Text.Trim()) || txtProblemDesc.Text.Trim() == "无")
            {
                CommonUI.ShowMessageBox("请录入首报描述！");
                return false;
            }
            // The 400 limit counts characters of the trimmed text, not bytes.
            if (txtProblemDesc.Text.Trim().Length > 400)
            {
                CommonUI.ShowMessageBox("首报描述能录入400字符，你的录入超过400字符，请重新输入");
                return false;
            }
            #endregion

            #region  检查图片都不能为空

            // 检查图片都不能为空
            // 获取该问题件是否强制上传图片
            List<SmallIssueType> smallIssueTypes = type.SmallIssueTypes.Where(p => p.smallName == cmbSmallProblem.Text).ToList();
            // Small types are matched by display name against cmbSmallProblem.Text, and only the
            // first match's forceUploadImage flag is read. A flag of "1" demands at least one
            // entry in IssueImages; no match demands none.
            if (smallIssueTypes != null)
            {
                if (smallIssueTypes.Count > 0)
                {
                    if (smallIssueTypes[0].forceUploadImage == "1")
                    {
                        if (!(IssueImages.Count > 0))
                        {
                            CommonUI.ShowMessageBox("该类型问题件需上传图片，请点击至少选择前5种图片中的一种！");
                            return false;
                        }
                    }
                }
            }

            #endregion

            // 联系电话
            if (!string.IsNullOrEmpty(txtMobile.Text.Trim()))
            {
                // Each phone box is optional, but a filled one may hold at most 15 characters
                // after trimming. The same rule repeats for the three boxes below.
                if (txtMobile.Text.Trim().Length > 15)
                {
                    CommonUI.ShowMessageBox("收件人联系电话1过长，请重新输入！");
                    return false;
                }
            }

            // 联系电话
            if (!string.IsNullOrEmpty(txtMobile2.Text.Trim()))
            {
                if (txtMobile2.Text.Trim().Length > 15)
                {
                    CommonUI.ShowMessageBox("收件人联系电话2过长，请重新输入！");
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(txtMobile3.Text.Trim()))
            {
                if (txtMobile3.Text.Trim().Length > 15)
                {
                    CommonUI.ShowMessageBox("收件人座机号码过长，请重新输入！");
                    return false;
                }
            }
            // 联系电话
            if (!string.IsNullOrEmpty(txtMobile4.Text.Trim()))
            {
                if (txtMobile4.Text.Trim().Length > 15)
                {
                    CommonUI.ShowMessageBox("签收人电话过长，请重新输入！");
                    return false;
                }
            }

            // 二级客户反馈不可为未来时间
            if (cmbBigProblem.EditValue.ToString() == "21")
            {
                // Only for problem type "21". A contact time that fails to parse passes; only a
                // parsed time later than CoreTime.SystemTime is rejected.
                DateTime ctime;
                if (DateTime.TryParse(dtContractCustom.Text, out ctime) && ctime > CoreTime.SystemTime)
                {
                    CommonUI.ShowMessageBox("二级客户反馈时间不可为未来时间");
                    return false;
                }
            }

            // With AddIssue03 set to 1 and type "25", any filled phone box makes the whole
            // recipient block mandatory. Province, city and area each need text and a Tag code,
            // followed by contact person, a phone of at most 15 trimmed characters, and an
            // address.
            if (AddIssue03 == 1)
            {
                // 如果问题类型选择文案类问题，而且至少有一个联系电话不为空，就需要收件人的信息了
                if (cmbBigProblem.EditValue.ToString() == "25" && (!string.IsNullOrEmpty(txtMobile.Text.Trim()) || !string.IsNullOrEmpty(txtMobile2.Text.Trim()) || !string.IsNullOrEmpty(txtMobile3.Text.Trim()) || !string.IsNullOrEmpty(txtMobile4.Text.Trim())))
                {
                    // 检验收件人省市区地址信息是否填充
                    // 问题件地址验证
                    if (string.IsNullOrEmpty(s_acp_prov.Text) || s_acp_prov.Tag == null)
                    {
                        CommonUI.ShowMessageBox("请输入收件人省市区！");
                        return false;
                    }
                    if (string.IsNullOrEmpty(s_acp_city.Text) || s_acp_city.Tag == null)
                    {
                        CommonUI.ShowMessageBox("请输入收件人省市区！");
                        return false;
                    }

                    if (string.IsNullOrEmpty(s_acp_area.Text) || s_acp_area.Tag == null)
                    {
                        CommonUI.ShowMessageBox("请输入收件人省市区！");
                        return false;
                    }
                    if (string.IsNullOrEmpty(txtNewPerson.Text))
                    {
                        CommonUI.ShowMessageBox("收件人联系人不能为空，请重新输入！");
                        return false;
                    }
                    if (string.IsNullOrEmpty(txtNewPhone.Text))
                    {
                        CommonUI.ShowMessageBox("收件人电话不能为空，请重新输入！");
                        return false;
                    }
                    if (txtNewPhone.Text.Trim().Length > 15)
                    {
                        CommonUI.ShowMessageBox("收件人电话过长，请重新输入！");
                        return false;
                    }
                    if (string.IsNullOrEmpty(txtAddress.Text))
                    {
                        CommonUI.ShowMessageBox("收件人地址输入!");
                        return false;
                    }

                }
            }


            // When all four phone boxes are empty after trimming, the user decides: Cancel focuses
            // the first phone box and fails the check, OK lets the remaining checks run.
            if (string.IsNullOrEmpty(txtMobile.Text.Trim()) && string.IsNullOrEmpty(txtMobile2.Text.Trim()) &&
                string.IsNullOrEmpty(txtMobile3.Text.Trim()) && string.IsNullOrEmpty(txtMobile4.Text.Trim()))
            {
                string err = "收件人联系电话/座机，签收人电话都为空，如点击确定继续保存，\n点击取消请继续录入电话号码！";

                DialogResult dialogue = MessageBox.Show(err, "信息", MessageBoxButtons.OKCancel);
                if (dialogue != DialogResult.OK)
                {
                    txtMobile.Focus();
                    return false;
                }

            }
            // In a concentrated area the proxy handover needs a code in txtProxy.Tag.
            // Convert.ToString turns a null Tag into an empty string, so a typed name alone fails.
            if (IsConcentArea)/*集中区域.网点是集中区域的站点 响应代码只有网点能选择代理件交接，所以是网点则需要选择代理件值 ,返回true 则可以保存*/
            {
                if (string.IsNullOrEmpty(Convert.ToString(txtProxy.Tag)))
                {
                    CommonUI.ShowMessageBox("代理件交接必填！");
                    txtProxy.Focus();
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region fun checkTel
        /// <summary>
        /// Stricter than CheckData's phone rules: at least one of the four boxes must be filled,
        /// and every filled one must pass either the landline or the mobile format check. The raw
        /// Text is used without trimming, so a box holding only spaces counts as filled and goes to
        /// the format checks. Any exception is logged and treated as a failed check.
        /// </summary>
        private bool checkTel()
        {
            try
            {
                if (string.IsNullOrEmpty(txtMobile.Text) && string.IsNullOrEmpty(txtMobile2.Text) &&
                    string.IsNullOrEmpty(txtMobile3.Text) && string.IsNullOrEmpty(txtMobile4.Text))
                {

                    CommonUI.ShowMessageBox("请输入完整的座机区号，座机号码，手机号码");
                    return false;
                }

                if (!string.IsNullOrEmpty(txtMobile.Text))
                {
                    if (!CheckHelper.isPhone(txtMobile.Text) && !CheckHelper.isMobilePhone(txtMobile.Text))
                    {
                        CommonUI.ShowMessageBox("手机号应为以下格式：x-xxx号码 ，或xxx设备手机号");
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(txtMobile2.Text))
                {
                    if (!CheckHelper.isPhone(txtMobile2.Text) && !CheckHelper.isMobilePhone(txtMobile2.Text))
                    {
                        CommonUI.ShowMessageBox("手机号应为以下格式：x-xxx号码 ，或xxx设备手机号");
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(txtMobile3.Text))
                {
                    if (!CheckHelper.isPhone(txtMobile3.Text) && !CheckHelper.isMobilePhone(txtMobile3.Text))
                    {
                        CommonUI.ShowMessageBox("手机号应为以下格式：x-xxx号码 ，或xxx设备手机号");
                        return false;
                    }
                }


                if (!string.IsNullOrEmpty(txtMobile4.Text))
                {
                    if (!CheckHelper.isPhone(txtMobile4.Text) && !CheckHelper.isMobilePhone(txtMobile4.Text))
                    {
                        CommonUI.ShowMessageBox("手机号应为以下格式：x-xxx号码 ，或xxx设备手机号");
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmAddProblem.checkTel:" + ex.Message);
                return false;
            }
        }
        #endregion

        #region event

        /// <summary>
        /// Saving is refused once errorCount exceeds 2, that is from a count of 3 on; this handler
        /// only reads the counter.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //点击次数超过3次不允许保存了
            if (errorCount > 2)
            {
                CommonUI.ShowNoticeMessageBox("保存次数不允许超过3次，请先点击上一步，对单号进行TAB键校验再提交！");
                return;
            }
            string contractCode = "";
            // With the supplement-contract box ticked, only a material station may save, and a
            // contract code must be configured; every path that ends without a code returns
            // without saving. When the box is unticked, Save receives an empty contract code.
            if (chkWanted.Checked)
            {
                // IsMatStation is set when the form is shown, so it reflects the station at that
                // moment.
                if (!IsMatStation)
                {
                    CommonUI.ShowNoticeMessageBox("物料发放点才允许补单合同号，请先取消勾选补录合同号！");
                    return;//物料发放点才允许补单合同号
                }
                contractCode = CRMSettings.Instance().GetString(CRMConstant.ContractCode);//获取本站配置的合同号
                // An empty setting offers to open the configuration form now; Yes opens it, any
                // other answer stops the save.
                if (string.IsNullOrEmpty(contractCode))
                {
                    DialogResult dialogue1 = CommonUI.ShowQuestionMessageBox("该站点未配置合同号，\n你想现在就配置，还是让其他人来补单，然后再回来操作\n你确定现在就配置吗？");
                    if (dialogue1 == DialogResult.Yes)
                    {
                        // The configuration form is found by file and type name at run time, so
                        // both must match exactly. It is shown modally and disposed right after.
                        var assembly = Assembly.LoadFrom("CRM.Client.ContractCode.dll");
                        var obj = assembly.CreateInstance("NORRAREL.CRM.Client.ContractCode.MyForm");
                        var contractForm = obj as FrmBase;
                        DialogResult dlgResult = contractForm.ShowDialog();
                        contractForm.Dispose();
                        if (dlgResult == DialogResult.OK)
                        {
                            // The setting is read again because the dialog may have stored a code.
                            // OK with still no code also stops the save.
                            contractCode = CRMSettings.Instance().GetString(CRMConstant.ContractCode);
                            if (string.IsNullOrEmpty(contractCode))
                            {
                                CommonUI.ShowNoticeMessageBox("该站点未配置合同号，请找相关人员配置后再操作。");
                                return;
                            }
                        }
                        else
                        {
                            CommonUI.ShowNoticeMessageBox("该站点未配置合同号，请找相关人员配置后再操作。");
                            return;
                        }
                    }
                    else
                    {
                        CommonUI.ShowNoticeMessageBox("该站点未配置合同号，请找相关人员配置后再操作。");
                        return;
                    }
                }


            }
            // Reached either with the box unticked (empty code) or with a configured code found.
            Save(contractCode);
        }

        /// <summary>
        /// Round-trips the text through the GB2312 encoding, so characters GB2312 cannot represent
        /// come back as the encoding's fallback character while the rest is unchanged. Instead of
        /// throwing, it logs the message and returns null, for example when the text is null or the
        /// encoding is unavailable.
        /// </summary>
        private string GetEncodingText(string text)
        {
            try
            {
                Encoding oldEcoding = Encoding.GetEncoding("GB2312");
                byte[] oldBytes = oldEcoding.GetBytes(text);
                return Encoding.GetEncoding("GB2312").GetString(oldBytes);
            }
            catch (Exception ex)
            {
                Logger.Write("GetEncodingText:" + ex.Message);
                return null;
            }

        }
        #endregion


    }
}
