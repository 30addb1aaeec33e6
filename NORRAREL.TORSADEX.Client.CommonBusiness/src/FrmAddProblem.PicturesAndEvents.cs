/*
 * Manages the form's picture gallery and the editor events around the problem description, waybill
 * number and recipient address. Pictures arrive either as dropped files or as downloaded URLs that
 * are recompressed to JPEG. Each becomes a CommonImageCollectionInfo holding a cloned image,
 * stored in IssueImages under its path or URL to reject duplicates and in galleryImages for
 * display; CommonImageBase.SaveCallBackHandle then refreshes the gallery. Downloaded pictures also
 * get a base64 copy in listImagebase64, keyed by the index stored as FilePath. The remaining
 * handlers look up the accepting station once the waybill number has a valid length, expand
 * shortcut phrases, build description text for type "7239C", and chain province, city and area
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using C5.CRM.Service.Contract;
using System.Data;
using C5.Common.Client;
using C5.CRM.Client.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Resources;
using System.Reflection;
using NORRAREL.Framework.Utility;
using C5.Mdm.Client.Service.AutoCompleteData;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public partial class FrmAddProblem : FrmBase
    {
        /// <summary>
        /// Accepts dropped files up to a total of 8 pictures. If the drop would push the count past
        /// 8, nothing from it is added; for example, 6 pictures plus 3 dropped files gives 9 and
        /// the whole drop is rejected.
        /// </summary>
        private void galleryControl1_DragDrop(object sender, DragEventArgs e)
        {
            if (galleryImages.Count > 8)
            {
                CommonUI.ShowNoticeMessageBox("最多只能上传8张照片!");
                return;
            }

            // GetData returns null for drags that carry no file list, which are ignored.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files != null)
            {
                if (files.Length + galleryImages.Count > 8)
                {
                    CommonUI.ShowNoticeMessageBox("最多只能上传8张照片!");
                    return;
                }
                foreach (var file in files)
                {
                    Image img = null;
                    FileInfo info = null;
                    try
                    {
                        info = new FileInfo(file);
                        long size = info.Length;
                        // Image.FromFile keeps the file open until the image is disposed, so the
                        // gallery stores a clone and the loaded image is disposed in finally. The
                        // picture is decoded before the size test, so a file that is not an image
                        // fails with the retry notice even when it is too large.
                        img = Image.FromFile(file);
                        // Files over 1 MiB (1,048,576 bytes) are skipped with a message; the other
                        // dropped files are still processed.
                        if (size > 1 * 1024 * 1024)
                        {
                            CommonUI.ShowMessageBox("上传的图片大小不能大于1M!");
                            continue;
                        }
                        // Duplicates are detected by full file path, so the same picture under
                        // another path is accepted.
                        if (IssueImages.ContainsKey(file))
                        {
                            MessageBox.Show("请不要重复添加同一图片");
                        }
                        else
                        {
                            CommonImageCollectionInfo image = new CommonImageCollectionInfo();
                            // Clone returns null when serialization fails, in which case the entry
                            // is stored without an image.
                            image.Image = Clone<Image>(img);
                            image.FilePath = file;
                            // The file name is the part after the last backslash.
                            image.FileName = file.Split('\\').Last();
                            IssueImages.Add(file, image);
                            galleryImages.Add(image);
                        }
                    }
                    catch
                    {
                        // Any failure for one file shows a notice and moves on to the next file.
                        CommonUI.ShowNoticeMessageBox("上传未成功，请重试");
                    }
                    finally
                    {
                        if (info != null) info = null;
                        if (img != null) img.Dispose();
                    }
                }
                // After refreshing, the item at index galleryImages.Count - 1 is checked. This
                // selects the newest picture as long as the gallery lists its items in
                // galleryImages order.
                CommonImageBase.SaveCallBackHandle(true, galleryImages, galleryControl1, IssueImages);
                if (galleryControl1.Gallery.Groups[0].Items.Count > 0)
                {
                    galleryControl1.Gallery.Groups[0].Items[galleryImages.Count - 1].Checked = true;
                }
            }
        }

        /// <summary>
        /// Writes the image to output as JPEG at the given quality (the GDI+ quality parameter, 0
        /// to 100). If no JPEG codec is found, it writes the image's own raw format and ignores
        /// quality. On success the source image is disposed, so callers must not use it afterwards.
        /// On failure the source stays with the caller, false is returned, and output may hold
        /// partial data.
        /// </summary>
        public bool CompressImage(Image iSource, Stream output, int quality)
        {
            bool saved = false;
            ImageFormat tFormat = iSource.RawFormat;
            EncoderParameters ep = new EncoderParameters();
            long[] qy = new long[1];
            qy[0] = quality;
            EncoderParameter eParam = new EncoderParameter(Encoder.Quality, qy);
            ep.Param[0] = eParam;
            try
            {
                // The JPEG codec is found by its format description in the decoder list; the first
                // match is used.
                ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageDecoders();
                ImageCodecInfo jpegIcIinfo = null;
                for (int x = 0; x < arrayICI.Length; x++)
                {
                    if (arrayICI[x].FormatDescription.Equals("JPEG"))
                    {
                        jpegIcIinfo = arrayICI[x];
                        break;
                    }
                }
                if (jpegIcIinfo != null)
                    iSource.Save(output, jpegIcIinfo, ep);
                else
                    iSource.Save(output, tFormat);
                saved = true;
            }
            catch (System.Exception)
            {
                saved = false;
            }
            finally
            {
                if (iSource != null && saved)
                    iSource.Dispose();
            }
            return saved;
        }

        /// <summary>
        /// WebUA上传相关设置
        /// </summary>
        /// <param name="urllist"></param>
        public void AddgalleryControlPicHtml(List<string> urllist)
        {
            // An empty list does nothing. The limit here is 5 pictures, unlike 8 for dropped
            // files, and a batch that would exceed it is rejected whole; for example, 3 pictures
            // plus 3 URLs gives 6 and none are downloaded.
            if (urllist.Count <= 0)
            {
                return;
            }

            if (galleryImages.Count > 5)
            {
                CommonUI.ShowNoticeMessageBox("最多只能上传5张照片!");
                return;
            }
            if (urllist.Count + galleryImages.Count > 5)
            {
                CommonUI.ShowNoticeMessageBox("最多只能上传5张照片!");
                return;
            }

            HttpWebRequest myRequest = null;
            WebResponse myResponse = null;
            try
            {
                // i numbers the URLs of this call from 0 and advances only after a URL is handled
                // without an exception, duplicates included. It is stored as FilePath and used as
                // the listImagebase64 key, which links each picture to its base64 text.
                int i = 0;
                foreach (string url in urllist)
                {
                    Image img = null;
                    MemoryStream myMemoryStream = null;
                    try
                    {
                        // The download is synchronous, so the caller waits for each response in
                        // turn.
                        myRequest = (HttpWebRequest)WebRequest.Create(url);
                        myResponse = myRequest.GetResponse();
                        img = System.Drawing.Image.FromStream(myResponse.GetResponseStream());
                        using (myMemoryStream = new MemoryStream())
                        {
                            // Recompresses at quality 90. On success CompressImage has already
                            // disposed the downloaded image, so img is replaced by one decoded
                            // from the compressed bytes. On failure the original download is kept.
                            if (this.CompressImage(img, myMemoryStream, 90))
                            {
                                myMemoryStream.Position = 0;
                                img = Image.FromStream(myMemoryStream);
                            }
                            // Duplicates are detected by URL.
                            if (IssueImages.ContainsKey(url))
                            {
                                MessageBox.Show("请不要重复添加同一图片");
                            }
                            else
                            {
                                CommonImageCollectionInfo image = new CommonImageCollectionInfo();
                                // The clone is taken while the memory stream is still open,
                                // because an image read with Image.FromStream needs its stream for
                                // its whole life.
                                image.Image = Clone<Image>(img);
                                image.FilePath = Convert.ToString(i);
                                image.FileName = url;
                                IssueImages.Add(url, image);
                                galleryImages.Add(image);
                                // The base64 text is built from the whole memory stream, that is,
                                // the bytes written by CompressImage.
                                byte[] res = new byte[myMemoryStream.Length];
                                myMemoryStream.Position = 0;
                                myMemoryStream.Read(res, 0, (int)myMemoryStream.Length);
                                myMemoryStream.Close();
                                listImagebase64.Add(Convert.ToString(i), Convert.ToBase64String(res));
                            }
                        }
                        i++;
                    }
                    catch (Exception ex)
                    {
                        // An error on one URL is reported and the loop continues with the next.
                        CommonUI.HandleUIException(ex);
                    }
                    finally
                    {
                        // Whichever image img holds can be disposed here because the gallery keeps
                        // only the clone; the response is closed for each URL.
                        if (img != null) img.Dispose();
                        if (myResponse != null)
                        {
                            myResponse.Close();
                            myResponse = null;
                        }
                        if (myMemoryStream != null)
                        {
                            myMemoryStream.Close();
                            myMemoryStream.Dispose();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Only errors outside the per-URL handling reach this notice.
                CommonUI.ShowNoticeMessageBox("上传未成功，请重试");
            }
            finally
            {
                if (myResponse != null) myResponse.Close();
                if (myRequest != null) myRequest = null;
            }

            // Refreshes the gallery and checks the newest item, as for dropped files, even when no
            // URL was added.
            CommonImageBase.SaveCallBackHandle(true, galleryImages, galleryControl1, IssueImages);
            if (galleryControl1.Gallery.Groups[0].Items.Count > 0)
            {
                galleryControl1.Gallery.Groups[0].Items[galleryImages.Count - 1].Checked = true;
            }
        }

        /// <summary>
        /// Opens the material desktop inside the main frame when a MatHomepage service address is
        /// configured. The address is passed both to the FrmMatMain constructor and to LoadView.
        /// Failures while creating or showing the view are shown to the user. Failures before that,
        /// such as loading the assembly, are swallowed without a message.
        /// </summary>
        private void btn_SetOfen_Click(object sender, EventArgs e)
        {
            try
            {
                string serviceAddress = "";
                serviceAddress = ServiceConfigs.GetServiceElement("MatHomepage").ServiceAddress;

                FrmMainBase frmMain = FrmMainParent.GetFrmMain;
                if (!string.IsNullOrEmpty(serviceAddress))
                {
                    object[] objs = new object[1];
                    objs[0] = serviceAddress;
                    Assembly assmb = Assembly.LoadFrom("TORSADEX.Client.MatDesktop.dll");

                    try
                    {
                        // CreateInstance ignores case in the type name and picks the constructor
                        // matching the one-element argument array.
                        FrmBase frmBase = assmb.CreateInstance("NORRAREL.TORSADEX.MatDesktop.FrmMatMain", true, System.Reflection.BindingFlags.Default, null, objs, null, null) as FrmBase;

                        frmMain.LoadView(frmBase, "物流", serviceAddress);
                    }
                    catch (Exception ex)
                    {
                        CommonUI.ShowMessageBox("即将打开的页面发生异常:" + ex.Message);
                    }
                }
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// For big type "7239C" the description is generated by dtLastDate_TextChanged, so choosing
        /// a phrase has no effect. Otherwise the phrase's edit value replaces the whole
        /// description, except for the value "92", which leaves it unchanged.
        /// </summary>
        private void lcOfenlan_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbBigProblem.EditValue.ToString() == "7239C") return;

            if (lcOfenlan.EditValue.ToString() != "92")
            {
                txtProblemDesc.Text = lcOfenlan.EditValue.ToString();
            }
        }

        private void cmbSmallProblem_EditValueChanged(object sender, EventArgs e)
        {
            // IsShowCheckNeedSend runs before SetControl. Both get the current small-type value,
            // and SetControl also gets the big type.
            string id = cmbSmallProblem.EditValue.ToString();
            IsShowCheckNeedSend(id);
            SetControl(cmbBigProblem.EditValue.ToString(), cmbSmallProblem.EditValue.ToString());
        }

        /// <summary>
        /// 问题描述短语
        /// </summary>
        private void txtProblemDesc_TextChanged(object sender, EventArgs e)
        {
            // Skipped for "7239C", whose description is generated.
            if (cmbBigProblem.EditValue.ToString() == "7239C") return;
            if (!string.IsNullOrEmpty(txtProblemDesc.Text))
            {
                // Each change is passed through FindShortcutWord with the login name and a value
                // of 80. Assigning a different result raises this handler again, and the cycle
                // stops only when FindShortcutWord returns the text unchanged.
                string shortcutText = OftenLanguaHelper.FindShortcutWord(AuthManager.AuthUserInfo.LoginName, txtProblemDesc.Text, 80);
                if (txtProblemDesc.Text != shortcutText)
                {
                    txtProblemDesc.Text = shortcutText;
                    // After the replacement, focus leaves the box and comes back; the caret is
                    // then put at the end of the new text and scrolled into view.
                    txtMobile.Focus();
                    txtProblemDesc.Focus();
                    txtProblemDesc.Select(txtProblemDesc.Text.Length, 0);
                    txtProblemDesc.ScrollToCaret();
                }
            }
        }

        private void txtProblemDesc_Leave(object sender, EventArgs e)
        {
            // When a non-empty description loses focus, its text goes to PorccessPhone; skipped
            // for "7239C".
            if (cmbBigProblem.EditValue.ToString() == "7239C") return;


            if (!string.IsNullOrEmpty(txtProblemDesc.Text))
            {
                PorccessPhone(txtProblemDesc.Text);
            }
        }

        private void btnTelSettingsS_Click(object sender, EventArgs e)
        {
            // The settings form is loaded by file name from the application base directory and
            // shown modally; using disposes it afterwards.
            Assembly asmb = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "NORRAREL.Framework.Client.Tel.dll");
            Type type = asmb.GetType("NORRAREL.Framework.Client.Tel.FrmSettings");
            using (FrmBase frm = asmb.CreateInstance("NORRAREL.Framework.Client.Tel.FrmSettings") as FrmBase)
            {
                frm.ShowDialog();
            }
        }

        private void FrmAddProblem_Shown(object sender, System.EventArgs e)
        {
            // Same focus rule as InitControl: the first phone box when a station code is set,
            // otherwise the station box. When WayBillNos is set, focus passes through the
            // description and ends on the first phone box.
            if (atxtAcceptStation.Tag != null)
            {
                txtMobile.Focus();
            }
            else
            {
                atxtAcceptStation.Focus();
            }
            if (WayBillNos != null)
            {
                txtProblemDesc.Focus();
                txtMobile.Focus();
            }

            // btnSave_Click reads IsMatStation, so it holds the value computed when the form was
            // shown.
            IsMatStation = IsSpecStation();
        }

        private void atxtAcceptStation_Leave(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 复制对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="RealObject"></param>
        /// <returns></returns>
        public T Clone<T>(T RealObject)
        {
            // Deep-copies the object through BinaryFormatter, so T must be serializable. Any
            // failure returns default(T), which is null for reference types, instead of throwing.
            Stream stream = null;
            try
            {
                using (Stream objectStream = new MemoryStream())
                {
                    stream = objectStream;
                    System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    formatter.Serialize(objectStream, RealObject);
                    objectStream.Seek(0, SeekOrigin.Begin);
                    // Deserialization happens inside the using block because the stream is
                    // disposed when the block ends.
                    return (T)formatter.Deserialize(objectStream);
                }
            }
            catch (Exception)
            {
                return default(T);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }



        private void txtWaybillNo_TextChanged(object sender, EventArgs e)
        {
            // The lookup runs only when the raw text length is 10, 12, 14, 15 or 18, checked
            // before trimming, and only for a number that passes IsValidWaybillNo after trimming
            // and upper-casing. Because this handler runs on every change, typing a 15-character
            // number can query GetReceiveOrg at lengths 10, 12, 14 and 15, once for each prefix
            // that passes the validation.
            if (!string.IsNullOrEmpty(txtWaybillNo.Text) && (txtWaybillNo.Text.Length == 10 || txtWaybillNo.Text.Length == 12 || txtWaybillNo.Text.Length == 14 || txtWaybillNo.Text.Length == 15 || txtWaybillNo.Text.Length == 18))
            {
                var waybillNo = txtWaybillNo.Text.Trim().ToUpper();
                if (!CheckHelper.IsValidWaybillNo(new string[] { waybillNo }))
                {
                    return;
                }
                try
                {
                    List<string> waybillnos = new List<string>();
                    waybillnos.Add(waybillNo);
                    // The result is looked up by the upper-cased number; a missing key leaves the
                    // form unchanged.
                    Dictionary<string, ReceivedOrg> dic = IssueExepressClientHelper.GetReceiveOrg(waybillnos, IsConcentArea);

                    if (dic != null)
                    {
                        if (dic.Count > 0 && dic.ContainsKey(waybillNo))
                        {
                            ReceivedOrg org = dic[waybillNo];
                            atxtAcceptStation.Text = org.receivedStationName;
                            atxtAcceptStation.Tag = org.receivedStationCode;

                            // The proxy station is filled only when the service names one and the
                            // proxy box is still empty, so a proxy already entered is kept. The
                            // amount number is fetched only when the proxy code is non-empty.
                            if (!string.IsNullOrEmpty(org.replacedStationName) && string.IsNullOrEmpty(txtProxy.Text))
                            {
                                txtProxy.Text = org.replacedStationName;
                                txtProxy.Tag = org.replacedStationCode;
                                if (!string.IsNullOrEmpty(org.replacedStationCode))
                                {
                                    txtAmountNo.Text = getAmountNo(org.replacedStationCode);
                                }
                            }

                            if (atxtAcceptStation.Tag != null)
                            {
                                txtMobile.Focus();
                            }
                            else
                            {
                                atxtAcceptStation.Focus();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Lookup failures are only logged.
                    Logger.Write("输入短信单号获取信息失败" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 根据小类获取处理时限信息
        /// </summary>
        /// <param name="smallId">小类</param>
        /// <param name="processTimeLimit">小类处理时限</param>
        private void GetSmallTypeItem(string smallId, out string processTimeLimit, out string problemReplyType)
        {
            // Both outputs start as empty strings, so callers get "" when the lookup fails. The
            // first small type whose problemType equals smallId is used. When none matches,
            // indexing the empty list throws, the catch logs it, and both outputs stay empty.
            processTimeLimit = "";
            problemReplyType = "";
            try
            {
                var typeInfo = type.SmallIssueTypes.Where(a => a.problemType == smallId).ToList();

                if (typeInfo != null)
                {
                    processTimeLimit = typeInfo[0].processTimeLimit;
                    problemReplyType = typeInfo[0].problemReplyType;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("根据小类获取处理时限信息失败" + ex.Message);
            }
        }

        private void FrmAddProblem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears both image collections and the items of the first gallery group when the form
            // closes.
            IssueImages.Clear();
            galleryImages.Clear();

            galleryControl1.Gallery.Groups[0].Items.Clear();

        }

        private void txtMobile_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 合同时间变更
        /// </summary>
        private void dtLastDate_TextChanged(object sender, EventArgs e)
        {
            // Only big type "7239C" gets a generated description. Small type "92", and any other
            // type not ending in "单价", gets the original and changed contract dates. A type ending
            // in "单价" gets the original date, the material text from txtReason and the change date
            // instead.
            if (cmbBigProblem.EditValue.ToString() == "7239C")
            {
                if (cmbSmallProblem.EditValue.ToString() == "92")
                {
                    // The original date uses the current culture's default DateTime format, time
                    // included, while the new date uses yyyy-MM-dd.
                    txtProblemDesc.Text = "原合同日期:" + dtContractCustom.DateTime.ToString() + ",变更合同日期:" + dtLastDate.DateTime.ToString("yyyy-MM-dd") + ",所涉及的件量不真实或按照正常寄件流程出单。";
                }
                else
                {
                    var sTyp = cmbSmallProblem.EditValue.ToString();
                    // Takes the last two characters of the small-type value; a value shorter than
                    // two characters makes Substring throw.
                    var last = sTyp.Substring(sTyp.Length - 2, 2);

                    if (last == "单价")
                    {
                        txtProblemDesc.Text = "原合同日期:" + dtContractCustom.DateTime.ToString() + ",主材:" + txtReason.Text.Trim() + ",修改日期：" + dtLastDate.DateTime.ToString("yyyy-MM-dd") + ",所涉及的件量不真实或按照正常寄件流程出单。";
                    }
                    else
                    {
                        txtProblemDesc.Text = "原合同日期:" + dtContractCustom.DateTime.ToString() + ",变更合同日期:" + dtLastDate.DateTime.ToString("yyyy-MM-dd") + ",所涉及的件量不真实或按照正常寄件流程出单。";
                    }
                }
            }
        }
        #region s_acp_prov 省份 区域选择
        /// <summary>
        /// 选择省份
        /// </summary>
        /// <param name="obj"></param>
        private void s_acp_prov_ItemSelected(object obj)
        {
            // Non-row selections are ignored. The province name and code fill the box text and its
            // Tag, which CheckData requires. The city autocomplete is then scoped by the row's
            // parent-code column before focus moves on.
            DataRowView first = obj as DataRowView;
            if (first != null)
            {
                s_acp_prov.Text = first[MdmAutoCompleteConst.AreaDataAreaName] as string;
                s_acp_prov.Tag = first[MdmAutoCompleteConst.AreaDataAreaCode] as string;
                //设置城市自动补全数据源
                s_acp_city.AutoCompleteGetData = new AreaAutoCompleteGetData(AreaAutoCompleteGetData.SearchType.City, first[MdmAutoCompleteConst.AreaDataParentCode] as string);

                JumpFocus(s_acp_city);
            }
        }
        /// <summary>
        /// 城市选择
        /// </summary>
        /// <param name="obj"></param>
        private void s_acp_city_ItemSelected(object obj)
        {
            // Same pattern one level down: city name and code, then the town search for the area
            // box, scoped by the row's parent-code column.
            DataRowView first = obj as DataRowView;
            if (first != null)
            {
                s_acp_city.Text = first[MdmAutoCompleteConst.AreaDataAreaName] as string;
                s_acp_city.Tag = first[MdmAutoCompleteConst.AreaDataAreaCode] as string;
                //设置区域自动补充数据源
                s_acp_area.AutoCompleteGetData = new AreaAutoCompleteGetData(AreaAutoCompleteGetData.SearchType.Town, first[MdmAutoCompleteConst.AreaDataParentCode] as string);

                JumpFocus(s_acp_area);
            }
        }

        private void s_acp_area_ItemSelected(object obj)
        {
            // The area is the last level, so focus moves on to the street address.
            DataRowView first = obj as DataRowView;
            if (first != null)
            {
                s_acp_area.Text = first[MdmAutoCompleteConst.AreaDataAreaName] as string;
                s_acp_area.Tag = first[MdmAutoCompleteConst.AreaDataAreaCode] as string;
                JumpFocus(txtAddress);
            }
        }
        /// <summary>
        /// Selecting all text lets the next keystrokes replace what the box holds.
        /// </summary>
        private void JumpFocus(DevExpress.XtraEditors.BaseEdit baseEdit)
        {
            baseEdit.Focus();
            baseEdit.SelectAll();
        }
        /// <summary>
        /// 地址变化的时候，拼接详细地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void s_acp_prov_TextChanged(object sender, EventArgs e)
        {
            // Only big type "7234C" builds DetailAddress; for other types it is left as it was.
            if (cmbBigProblem.EditValue.ToString() != "7234C")
            {
                return;
            }
            // Joins person, province, city, area and address with commas, as they read at the
            // moment the province text changes.
            DetailAddress = "收件人:" + this.txtNewPerson.Text.Trim() + "," + this.s_acp_prov.Text + "," + this.s_acp_city.Text + "," + this.s_acp_area.Text + "," + this.txtAddress.Text + ",请尽快更新收件人信息。";

        }
        #endregion

        /// <summary>
        /// 解析新的收件人信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAnalysis_Click(object sender, EventArgs e)
        {
            // Sends the free-text recipient info to AnalysisAddress and, on a non-null reply,
            // overwrites name, region names, region codes, address and phone. Setting the region
            // Tags directly satisfies CheckData's region checks without the autocomplete, as long
            // as the reply carries the codes.
            if (string.IsNullOrEmpty(this.MemoNewInfo.Text))
            {
                return;
            }
            try
            {
                HttpReceiveNewInfoReqs req = new HttpReceiveNewInfoReqs();
                req.detailaddress = this.MemoNewInfo.Text;
                HttpReceiveNewInfoResp resp = IssueExepressClientHelper.AnalysisAddress(req);
                if (resp != null)
                {
                    this.txtNewPerson.Text = resp.name;
                    this.s_acp_prov.Text = resp.province;
                    this.s_acp_city.Text = resp.city;
                    this.s_acp_area.Text = resp.county;
                    this.s_acp_prov.Tag = resp.provinceCode;
                    this.s_acp_city.Tag = resp.cityCode;
                    this.s_acp_area.Tag = resp.countyCode;
                    this.txtAddress.Text = resp.detail;
                    this.txtNewPhone.Text = resp.phone;
                }

            }
            catch (Exception ex)
            {
                // Failures are only logged; a failed call leaves the fields as they were.
                Logger.Write("解析收件人信息失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer's components container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
