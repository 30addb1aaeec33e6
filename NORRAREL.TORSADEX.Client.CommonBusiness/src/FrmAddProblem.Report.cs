/*
 * Reports a problem piece built from the form's inputs and handles the follow-up steps. Save
 * checks the input, fills an IssueExpressInfo from the type, station, description, phone and
 * amount controls, JPEG-encodes attached images to base64 and uploads it. A response with no error
 * message, when a second station Tag exists, triggers a second upload to that station. After
 * success Save can subscribe the waybill and call AddWantedPiece to file an interception, then
 * closes the form. SetDutyStation fills a complaint's station list from the first station picker,
 * and PorccessPhone copies phone numbers from a text into the mobile boxes while masking them in
 * the description.
 */
namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    using C5.Common.Client;
    using C5.CRM.Service.Contract.Model;
    using C5.Mdm.Client.Service;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using NORRAREL.Framework.Client.CoreManager;
    using NORRAREL.Framework.Client.Net;
    using NORRAREL.Framework.Core;
    using NORRAREL.SecurityCenter.Core;

    public partial class FrmAddProblem : FrmBase
    {
        /// <summary>
        /// wantedTel is used only for the interception call. The button is disabled and relabelled
        /// while this runs, and every path that leaves the form open restores it; success closes
        /// the form instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Save(string wantedTel)
        {
            try
            {
                this.btnSave.Enabled = false;
                this.btnSave.Text = "上报中...";
                // A false CheckData result only restores the button; no message is shown here.
                if (this.CheckData())
                {
                    IssueExpressInfo info = new IssueExpressInfo();
                    info.WaybillNo = this.txtWaybillNo.Text.Trim();
                    // When IsConcentArea is true, the report is filed under the org in
                    // txtProxy.Tag. If that org is not the user's own station, the description
                    // gets the user's station name as a prefix.
                    if (this.IsConcentArea)
                    {
                        info.OrgCode = Convert.ToString(this.txtProxy.Tag);
                        if (info.OrgCode == AuthManager.AuthUserInfo.StationId)
                        {
                            info.IssueDesc = GetEncodingText(this.txtProblemDesc.Text.Trim());
                        }
                        else
                        {
                            info.IssueDesc = "集散公司网点部：" + AuthManager.AuthUserInfo.StationName + ";问题备注：" + GetEncodingText(this.txtProblemDesc.Text.Trim());
                        }
                    }
                    else
                    {
                        info.IssueDesc = GetEncodingText(this.txtProblemDesc.Text.Trim());
                    }

                    // Payee fields are filled only for PieceOrder_TranLostGoods. Region codes come
                    // from the Tags, and Convert.ToString turns a null Tag into an empty string.
                    if (this.cmbBigProblem.EditValue.ToString() == "PieceOrder_TranLostGoods")
                    {
                        info.payeeMobile = this.txtNewPhone.Text.Trim();
                        info.payeeName = this.txtNewPerson.Text.Trim();
                        info.payeeProvCode = Convert.ToString(this.s_acp_prov.Tag);
                        info.payeeCityCode = Convert.ToString(this.s_acp_city.Tag);
                        info.payeeCountyCode = Convert.ToString(this.s_acp_area.Tag);
                        info.payeeAddress = this.txtAddress.Text.Trim();

                    }

                    info.IssueType = this.cmbBigProblem.EditValue.ToString();
                    info.IssueTypeName = this.cmbBigProblem.Text;
                    // A null small-type EditValue throws here, and the outer catch restores the
                    // button without a message.
                    info.IssueSmallType = this.cmbSmallProblem.EditValue.ToString();
                    info.CreateUserCode = AuthManager.AuthUserInfo.LoginName;
                    info.CreateUserName = AuthManager.AuthUserInfo.UserName;
                    info.CreateTime = CoreTime.SystemTime.ToString("yyyy-MM-dd HH:mm:ss");
                    info.push = this.chkSendXingZhe.Checked;
                    string processTimeLimit = "";
                    string problemReplyType = "";
                    // GetSmallTypeItem supplies the time limit and reply type for the chosen small
                    // type.
                    GetSmallTypeItem(info.IssueSmallType, out processTimeLimit, out problemReplyType);
                    info.processTimeLimit = processTimeLimit;
                    info.problemReplyType = problemReplyType;
                    // RecOrgCode is the first station's stored code, or an empty string when
                    // nothing was picked from its dropdown.
                    info.RecOrgCode = Convert.ToString(this.atxtAcceptStation.Tag);
                    List<string> list = new List<string>();
                    foreach (CommonImageCollectionInfo imgInfo in this.IssueImages.Values)
                    {
                        Bitmap bitmap = null;
                        MemoryStream ms = null;
                        try
                        {
                            string imgSting;
                            // A FilePath of at most two characters is a key into listImagebase64,
                            // whose stored base64 is used as is; a missing key throws, is caught
                            // below and that image is skipped. Longer paths are loaded from disk.
                            if (imgInfo.FilePath.Length <= 2)
                            {
                                imgSting = this.listImagebase64[imgInfo.FilePath];
                            }
                            else
                            {
                                //图片文件大小校验 >1M 禁止上报
                                bitmap = new Bitmap(imgInfo.FilePath);
                                using (ms = new MemoryStream())
                                {
                                    bitmap.Save(ms, ImageFormat.Jpeg);
                                    // The 1,048,576-byte limit applies to the JPEG re-encoding,
                                    // not the original file; e.g. a PNG whose JPEG form is
                                    // 1,100,000 bytes is refused. One oversize image aborts the
                                    // whole report, and finally still disposes the bitmap and
                                    // stream.
                                    if (ms.Length > 1 * 1024 * 1024)
                                    {
                                        CommonUI.ShowNoticeMessageBox("选择图片文件大小不允许超过1.00M，请重新选择！");
                                        this.btnSave.Enabled = true;
                                        this.btnSave.Text = "上报快件";
                                        return;
                                    }
                                    // Save leaves the stream position at its end, hence the rewind
                                    // before Read copies the whole buffer for base64 encoding.
                                    byte[] bty = new byte[ms.Length];
                                    ms.Position = 0;    //设置当前流的位置为流的开始   
                                    ms.Read(bty, 0, (int)ms.Length);
                                    //关闭当前流并释放所有与之关联的资源   
                                    ms.Close();
                                    imgSting = Convert.ToBase64String(bty);
                                }
                            }
                            list.Add(imgSting);
                        }
                        catch (Exception exception)
                        {
                            // A failing image is reported and skipped while the loop continues, so
                            // the report can go out with fewer images than were attached.
                            CommonUI.HandleUIException(exception);
                        }
                        finally
                        {
                            if (bitmap != null) bitmap.Dispose();
                            if (ms != null)
                            {
                                ms.Close();
                                ms.Dispose();
                            }
                        }

                    }
                    // Images keep the order of IssueImages.Values.
                    info.Images = list;

                    // For PieceOrder_TranLostGoods, the new receiver phone takes the first slot
                    // and the boxes shift up one: txtMobile to Mobile2, txtMobile2 to Mobile3,
                    // txtMobile3 to Mobile4, so txtMobile4 is not sent. Otherwise each box maps to
                    // its own slot, and an empty box leaves its slot unset.
                    if (this.cmbBigProblem.EditValue.ToString() == "PieceOrder_TranLostGoods")
                    {
                        info.Mobile = this.txtNewPhone.Text.Trim();
                        if (!string.IsNullOrEmpty(this.txtMobile.Text.Trim()))
                        {
                            info.Mobile2 = this.txtMobile.Text.Trim();
                        }
                        if (!string.IsNullOrEmpty(this.txtMobile2.Text.Trim()))
                        {
                            info.Mobile3 = this.txtMobile2.Text.Trim();
                        }
                        if (!string.IsNullOrEmpty(this.txtMobile3.Text.Trim()))
                        {
                            info.Mobile4 = this.txtMobile3.Text.Trim();
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(this.txtMobile.Text.Trim()))
                        {
                            info.Mobile = this.txtMobile.Text.Trim();
                        }
                        if (!string.IsNullOrEmpty(this.txtMobile2.Text.Trim()))
                        {
                            info.Mobile2 = this.txtMobile2.Text.Trim();
                        }
                        if (!string.IsNullOrEmpty(this.txtMobile3.Text.Trim()))
                        {
                            info.Mobile3 = this.txtMobile3.Text.Trim();
                        }
                        if (!string.IsNullOrEmpty(this.txtMobile4.Text.Trim()))
                        {
                            info.Mobile4 = this.txtMobile4.Text.Trim();
                        }
                    }
                    // Account is sent only when the card-number item is visible and the amount is
                    // non-empty, which includes the 9999 SetControl writes for 10111. The named
                    // small type sends an empty Account instead.
                    if (lcCardNo.Visibility == LayoutVisibility.Always && !string.IsNullOrEmpty(txtAmountNo.Text.Trim()))
                    {
                        if (this.cmbSmallProblem.EditValue.ToString() == "PieceOrder_LostGoods_LostRetentionAction") //根据时效要求丢失不强制输入金额
                        {
                            info.Account = "";
                        }
                        else
                        {
                            info.Account = this.txtAmountNo.Text.Trim();
                        }
                    }

                    List<IssueExpressInfo> problemList = new List<IssueExpressInfo>();
                    problemList.Add(info);
                    // One upload call carries a one-item list.
                    BodyResponse<HttpProblemPieceResp> response = IssueExepressClientHelper.UploadIssue(problemList);
                    // Only status "-1" goes on to the result handling. A null response or any
                    // other status is shown as a failure, counted in errorCount, and leaves the
                    // form open for another try.
                    if (null != response && response != null && response.status == "-1")
                    {
                        string error = "";
                        // The first entry of ProblemPieceReportMessage, if any, is taken as the
                        // error text. A null Data here would throw into the outer catch.
                        if (response.Data.ProblemPieceReportMessage != null)
                        {
                            Dictionary<string, string> report = response.Data.ProblemPieceReportMessage;
                            if (report.Count > 0)
                            {
                                error = report.First().Value;
                            }
                        }
                        // A non-empty error is shown with the report notice, and the form stays
                        // open.
                        if (!string.IsNullOrEmpty(error))
                        {
                            CommonUI.ShowMessageBox("已上报快件,异常原因:" + error);
                            this.btnSave.Enabled = true;
                            this.btnSave.Text = "上报快件";
                        }
                        else//如果按业务反馈的配送站点上报 不上 则上报到转件网点
                        {
                            // With no error and a second station picked, the same info is re-sent
                            // with only RecOrgCode changed to that station's code. Its response is
                            // judged by the same rules as the first.
                            if (this.atxtAcceptStation2.Tag != null)
                            {
                                info.RecOrgCode = Convert.ToString(this.atxtAcceptStation2.Tag);
                                List<IssueExpressInfo> problemList2 = new List<IssueExpressInfo>();
                                problemList2.Add(info);
                                BodyResponse<HttpProblemPieceResp> response2 = IssueExepressClientHelper.UploadIssue(problemList2);
                                if (null != response2 && response2 != null && response2.status == "-1")
                                {
                                    string error2 = "";
                                    if (response2.Data.ProblemPieceReportMessage != null)
                                    {
                                        Dictionary<string, string> report2 = response2.Data.ProblemPieceReportMessage;
                                        if (report2.Count > 0)
                                        {
                                            error2 = report2.First().Value;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(error2))
                                    {
                                        CommonUI.ShowMessageBox("已上报快件,异常原因:" + error2);
                                        this.btnSave.Enabled = true;
                                        this.btnSave.Text = "上报快件";
                                    }
                                    else
                                    {
                                        // On success the waybill is subscribed if asked. If
                                        // chkWanted is checked, an interception is filed, but only
                                        // for the two listed big types; any other type gets a
                                        // notice instead. The form closes in every case.
                                        CommonUI.ShowAlertSurcess(this);
                                        if (this.chkSubscribeWaybillNo.Checked)
                                        {
                                            SubscribeHelper.SubscribeWaybillNo(this.txtWaybillNo.Text, this.cmbBigProblem.Text);
                                        }

                                        if (this.chkWanted.Checked)
                                        {
                                            if (this.cmbBigProblem.EditValue.ToString() == "PieceOrder_TranLostGoods" || this.cmbBigProblem.EditValue.ToString() == "PieceOrder_ReceiveLostGoods") //拒收、自拒收发起通知
                                            {
                                                // AddWantedPiece returns false on a failed report or
                                                // any exception; the user is told, but the form
                                                // still closes.
                                                if (!this.AddWantedPiece(wantedTel))
                                                {
                                                    CommonUI.ShowNoticeMessageBox("上报拦截通知失败，请拨打客服热线：95554进行处理！");
                                                }
                                            }
                                            else
                                            {
                                                CommonUI.ShowNoticeMessageBox("该问题类型不允许上报拦截！");
                                            }
                                        }
                                        base.Close();
                                    }
                                }
                                else
                                {
                                    CommonUI.ShowMessageBox("上报失败，请重新操作。");
                                    this.errorCount++;
                                    this.btnSave.Enabled = true;
                                    this.btnSave.Text = "上报快件";
                                }
                            }
                            else
                            {
                                // Same success steps as after the second upload, taken when no
                                // second station is set.
                                CommonUI.ShowAlertSurcess(this);
                                if (this.chkSubscribeWaybillNo.Checked)
                                {
                                    SubscribeHelper.SubscribeWaybillNo(this.txtWaybillNo.Text, this.cmbBigProblem.Text);
                                }

                                if (this.chkWanted.Checked)
                                {
                                    if (this.cmbBigProblem.EditValue.ToString() == "PieceOrder_TranLostGoods" || this.cmbBigProblem.EditValue.ToString() == "PieceOrder_ReceiveLostGoods") //拒收、自拒收发起通知
                                    {
                                        if (!this.AddWantedPiece(wantedTel))
                                        {
                                            CommonUI.ShowNoticeMessageBox("上报拦截通知失败，请拨打客服热线：95554进行处理！");
                                        }
                                    }
                                    else
                                    {
                                        CommonUI.ShowNoticeMessageBox("该问题类型不允许上报拦截！");
                                    }
                                }
                                base.Close();
                            }
                        }
                    }
                    else
                    {
                        CommonUI.ShowMessageBox("上报失败，请重新操作。");
                        this.errorCount++;
                        this.btnSave.Enabled = true;
                        this.btnSave.Text = "上报快件";
                    }
                }
                else
                {
                    this.btnSave.Enabled = true;
                    this.btnSave.Text = "上报快件";
                }
            }
            catch (Exception)
            {
                this.btnSave.Enabled = true;
                this.btnSave.Text = "上报快件";
            }
        }

        /// <summary>
        /// Re-encodes the image in its own RawFormat when that is JPEG, PNG, BMP, GIF or icon. Any
        /// other format writes nothing and the result is an empty array; e.g. a TIFF image returns
        /// 0 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ImageToBytes(Image image)
        {
            ImageFormat format = image.RawFormat;
            using (MemoryStream ms = new MemoryStream())
            {
                if (format.Equals(ImageFormat.Jpeg))
                {
                    image.Save(ms, ImageFormat.Jpeg);
                }
                else if (format.Equals(ImageFormat.Png))
                {
                    image.Save(ms, ImageFormat.Png);
                }
                else if (format.Equals(ImageFormat.Bmp))
                {
                    image.Save(ms, ImageFormat.Bmp);
                }
                else if (format.Equals(ImageFormat.Gif))
                {
                    image.Save(ms, ImageFormat.Gif);
                }
                else if (format.Equals(ImageFormat.Icon))
                {
                    image.Save(ms, ImageFormat.Icon);
                }
                byte[] buffur = new byte[ms.Length];
                // Rewinds the stream before reading ms.Length bytes into the buffer.
                ms.Seek(0, SeekOrigin.Begin);
                ms.Read(buffur, 0, buffur.Length);
                return buffur;
            }
        }


        /// <summary>
        /// Builds an interception request for the current waybill and returns the result of
        /// ReportWantedPiece. Any exception is logged and becomes false, which Save turns into a
        /// notice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AddWantedPiece(string tel)
        {
            try
            {
                WantedPieceInfo info = new WantedPieceInfo();
                info.Id = ClientPrimaryKeyHelper.ClientId;
                info.WaybillNo = this.txtWaybillNo.Text.Trim();
                info.WantedType = "Interception";
                // Claim org and create org are both the txtProxy org when IsConcentArea is true
                // and its Tag is non-empty. Otherwise both are the user's own station.
                if (this.IsConcentArea)
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(this.txtProxy.Tag)))
                    {
                        info.ClaimOrgCode = Convert.ToString(this.txtProxy.Tag);
                        info.ClaimOrgName = this.txtProxy.Text;
                        info.CreateOrgCode = Convert.ToString(this.txtProxy.Tag);
                        info.CreateOrgName = this.txtProxy.Text;
                    }
                    else
                    {
                        info.ClaimOrgCode = AuthManager.AuthUserInfo.StationId;
                        info.ClaimOrgName = AuthManager.AuthUserInfo.StationName;
                        info.CreateOrgCode = AuthManager.AuthUserInfo.StationId;
                        info.CreateOrgName = AuthManager.AuthUserInfo.StationName;
                    }

                }
                else
                {
                    info.ClaimOrgCode = AuthManager.AuthUserInfo.StationId;
                    info.ClaimOrgName = AuthManager.AuthUserInfo.StationName;
                    info.CreateOrgCode = AuthManager.AuthUserInfo.StationId;
                    info.CreateOrgName = AuthManager.AuthUserInfo.StationName;
                }
                info.Claimer = AuthManager.AuthUserInfo.UserName;
                // CreateTime comes from the system-time service, ExpireTime is set 37 days after
                // it, and RefId repeats the new Id.
                info.CreateTime = Convert.ToDateTime(CoreTime.GetSystemTime);
                info.CreateUserCode = AuthManager.AuthUserInfo.LoginName;
                info.CreateUserName = AuthManager.AuthUserInfo.UserName;
                info.ExpireTime = info.CreateTime.AddDays(37.0);
                info.RefId = info.Id;
                info.Status = "WantedAuditStatusWaitAudit";
                // VersionNo is milliseconds since 1970-01-01 on the local clock: ticks are 100 ns,
                // so dividing by 10,000 gives ms. Example: 2 s after the epoch is 20,000,000
                // ticks, which gives 2000.
                info.VersionNo = (DateTime.Now.Ticks - new DateTime(1970, 1, 1).Ticks) / 10000L;
                info.ClaimTel = tel;
                info.createUserTel = tel;
                info.WantedDesc = "问题件拦截上报选项：" + this.cmbBigProblem.Text.ToString();
                // Only PieceOrder_TranLostGoods carries the new receiver and address, with
                // interceptType "3". PieceOrder_ReceiveLostGoods sends "2" without them, and other
                // types leave interceptType unset.
                if (this.cmbBigProblem.EditValue.ToString() == "PieceOrder_TranLostGoods")
                {
                    info.receiverTel = this.txtNewPhone.Text.Trim();
                    info.receiverName = this.txtNewPerson.Text.Trim();
                    info.receiveProvCode = Convert.ToString(this.s_acp_prov.Tag);
                    info.receiveProvName = Convert.ToString(this.s_acp_prov.Text);
                    info.receiveCityCode = Convert.ToString(this.s_acp_city.Tag);
                    info.receiveCityName = Convert.ToString(this.s_acp_city.Text);
                    info.receiveCountyCode = Convert.ToString(this.s_acp_area.Tag);
                    info.receiveCountyName = Convert.ToString(this.s_acp_area.Text);
                    info.receiveAddress = this.txtAddress.Text.Trim();
                    info.interceptType = "3";
                }
                else if (this.cmbBigProblem.EditValue.ToString() == "PieceOrder_ReceiveLostGoods")
                {
                    info.interceptType = "2";
                }
                return IssueExepressClientHelper.ReportWantedPiece(info);
            }
            catch (Exception exception)
            {
                Logger.Write("拦截上报电话号码异常" + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Attaches the picked station to a complaint and sets its complained-of station from
        /// materialInfo. It shows a message and returns false if the station cannot be resolved,
        /// lies in the blocked region, or materialInfo lacks an org code. On true,
        /// ComplaintStations is replaced by a new one-item list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetDutyStation(ComplaintProblemInfo problem)
        {
            try
            {
                ComplaintStationInfo info = new ComplaintStationInfo();
                // atxtAcceptStation.Tag may hold a DataRowView or, as this form's pickers store
                // it, an org code string; a string is resolved through FindOrgByCode. A null Tag
                // throws on ToString and lands in the outer catch, which shows the material-data
                // message.
                DataRowView stationRow = this.atxtAcceptStation.Tag as DataRowView;
                DataRowView orgRow = null;
                if (stationRow == null)
                {
                    orgRow = OrgDataService.FindOrgByCode(this.atxtAcceptStation.Tag.ToString());
                    if (orgRow == null)
                    {
                        CommonUI.ShowMessageBox("请确认您接受的部门！");
                        return false;
                    }
                    info.Id = ClientPrimaryKeyHelper.ClientId;
                    info.ComplaintId = problem.Id;
                    info.ComplaintStationCode = orgRow["OrgId"] as string;
                    info.LiablityStationCode = orgRow["OrgId"] as string;
                    info.StationType = orgRow["TypeCode"] as string;
                }
                else
                {
                    info.Id = ClientPrimaryKeyHelper.ClientId;
                    info.ComplaintId = problem.Id;
                    info.ComplaintStationCode = stationRow["OrgId"] as string;
                    info.LiablityStationCode = stationRow["OrgId"] as string;
                    info.StationType = stationRow["TypeCode"] as string;
                    // In the row branch a lookup failure is handled on its own and returns false.
                    // A null result just skips the region check.
                    try
                    {
                        orgRow = OrgDataService.FindOrgByCode(info.ComplaintStationCode);
                    }
                    catch (Exception exception)
                    {
                        CommonUI.HandleUIException(exception);
                        return false;
                    }
                }
                if (orgRow != null)
                {
                    // BranchRegionCode is compared after upper-casing, so a lower-case stored
                    // value still matches and is rejected.
                    string branchRegionCode = orgRow["BranchRegionCode"] as string;
                    if ((branchRegionCode != null) && "RECARBTWRK10001".Equals(branchRegionCode.ToUpper()))
                    {
                        CommonUI.ShowMessageBox("请勿直接选择责任站点标签为500或者500+的站点!");
                        return false;
                    }
                }
                // materialInfo must be present with a non-null orgCode, and that org code becomes
                // BeComplaintStationCode.
                if (this.materialInfo != null)
                {
                    if (this.materialInfo.orgCode == null)
                    {
                        CommonUI.ShowMessageBox("不可配送，请选择代理投递站点！");
                        return false;
                    }
                    problem.BeComplaintStationCode = this.materialInfo.orgCode;
                }
                else
                {
                    CommonUI.ShowMessageBox("请检查运单号开头,行政区县编码,不可配送标识,取件代理站点这四项是否存在，如果存在请重新索取补充数据包，如果都不存在请上报滨城数据，详情请咨询信息中心！");
                    return false;
                }
                problem.ComplaintStations = new List<ComplaintStationInfo>();
                problem.ComplaintStations.Add(info);
                return true;
            }
            catch (Exception exception2)
            {
                Logger.Write(exception2);
                CommonUI.ShowMessageBox("获取物料基础数据失败!");
                return false;
            }
        }

        /// <summary>
        /// Finds mobile numbers (1 followed by ten digits) first. It then finds general numbers: an
        /// optional 4–7 digit prefix and an optional 7–8 digit part, each with an optional hyphen,
        /// ending in four digits. Matches come from contentMsg, but masking works on
        /// txtProblemDesc's current text, so a number already masked by the first pass is no longer
        /// found and is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PorccessPhone(string contentMsg)
        {
            Regex regex = new Regex(@"1[0-9]{10}");
            Regex regex2 = new Regex(@"(\d{4,7}-?)?(\d{7,8}-?)?\d{4}");
            MatchCollection matchs = regex.Matches(contentMsg);
            foreach (var item in matchs)
            {
                ProccessMatchPhone(item.ToString());
            }
            MatchCollection matchCollection2 = regex2.Matches(contentMsg);
            foreach (var item in matchCollection2)
            {
                ProccessMatchPhone(item.ToString());
            }
        }

        /// <summary>
        /// A match containing a hyphen is accepted outright. Otherwise it is accepted only when
        /// neither neighbour of its first occurrence is a digit, which drops pieces cut from longer
        /// digit runs. The start or end of the text counts as a non-digit neighbour, since an empty
        /// string never matches [0-9].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProccessMatchPhone(string callPhone)
        {
            string currentText = "";
            currentText = this.txtProblemDesc.Text;
            int index = currentText.IndexOf(callPhone);
            if (index < 0)
            {
                return;
            }
            string preCha = "";
            string aftCha = "";
            if (index > 0)
            {
                preCha = currentText.Substring(index - 1, 1);

            }

            if (index + callPhone.Length < currentText.Length)
            {
                aftCha = currentText.Substring(index + callPhone.Length, 1);
            }
            Regex regex = new Regex(@"[0-9]", RegexOptions.None);
            if (callPhone.Contains('-') || (!regex.IsMatch(preCha) && !regex.IsMatch(aftCha)))
            {
                // The full number is copied into a mobile box before masking.
                SetTxtPhoneS(callPhone);
                string tempRaplace = "";
                // Without a hyphen, the first Length−7 characters and the last three are kept:
                // "12345678901" becomes "1234*****901". With a hyphen, Length−6 and the last two
                // are kept: "0000-1234567" becomes "0000-1*****67".
                if (!callPhone.Contains('-'))
                {
                    tempRaplace = currentText.Substring(index, callPhone.Length - 7) + "*****" + callPhone.Substring(callPhone.Length - 3, 3);
                }
                else
                {
                    tempRaplace = currentText.Substring(index, callPhone.Length - 6) + "*****" + callPhone.Substring(callPhone.Length - 2, 2);
                }
                // Replace masks every occurrence of the number, not just the one whose neighbours
                // were checked.
                this.txtProblemDesc.Text = this.txtProblemDesc.Text.Replace(callPhone, tempRaplace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetTxtPhoneS(string phone)
        {
            // Fills the first empty box of the four mobile boxes, in order. With all four full,
            // the number is dropped.
            if (string.IsNullOrEmpty(this.txtMobile.Text))
            {
                this.txtMobile.Text = phone;
            }
            else if (string.IsNullOrEmpty(this.txtMobile2.Text))
            {
                this.txtMobile2.Text = phone;
            }
            else if (string.IsNullOrEmpty(this.txtMobile3.Text))
            {
                this.txtMobile3.Text = phone;
            }
            else if (string.IsNullOrEmpty(this.txtMobile4.Text))
            {
                this.txtMobile4.Text = phone;
            }
        }
    }
}
