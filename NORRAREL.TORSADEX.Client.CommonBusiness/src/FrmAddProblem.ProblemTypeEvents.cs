/*
 * Drives the problem-type part of the add-problem form, the two station pickers and the image
 * gallery. Choosing a big type refills the small-type lookup from type.SmallIssueTypes and then
 * calls SetControl. SetControl shows or hides the address-change and time fields, rebuilds the
 * locked description for code 10106 and manages the 9999 value in txtAmountNo. Each station picker
 * keeps the chosen org code in its Tag, which any edit clears and a dropdown pick sets; Save in
 * the Report part reads those Tags. The image handlers keep galleryControl1's first group and the
 * IssueImages dictionary in step. btnReset clears the form and resets the big type last, which
 * re-runs the type handler.
 */
using C5.Common.Client;
using C5.CRM.Client.Service;
using C5.CRM.Resources;
using CRM.Service.ArbitrationOffice.Contract;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Utility;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public partial class FrmAddProblem : FrmBase
    {
        /// <summary>
        /// 大类编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBigProblem_EditValueChanged(object sender, EventArgs e)
        {
            // A null EditValue leaves the small list and every dependent control untouched. An
            // empty string, such as the one btnReset writes, still reaches SetControl below.
            if (cmbBigProblem.EditValue != null)
            {
                if (cmbBigProblem.EditValue.ToString() != "")
                {
                    var bigCode = cmbBigProblem.EditValue.ToString();
                    // Small types belong to the chosen big type through bigCode. The matches are
                    // sorted by codeName and bound with the member names Code and CodeName, so
                    // cmbSmallProblem.EditValue later holds a small-type code.
                    var smallProblemList = type.SmallIssueTypes.Where(arg => arg.bigCode == bigCode).ToList();
                    var conList = smallProblemList.OrderBy(arg => arg.codeName).ToList();
                    ControlBindHelper.InitLookUpControl<SmallIssueType>(cmbSmallProblem, conList, "Code", "CodeName", false, "");

                    // chkWanted is pre-checked only when IsMatStation is true and the big type is
                    // 10108 or 10110. Any other non-empty choice unchecks it, overriding what the
                    // user set before.
                    if ((cmbBigProblem.EditValue.ToString() == "10108" || cmbBigProblem.EditValue.ToString() == "10110") && IsMatStation)
                    {
                        chkWanted.Checked = true;
                    }
                    else
                    {
                        chkWanted.Checked = false;
                    }
                }
                else
                {
                    // An empty big type binds an empty list so no stale small types stay
                    // selectable; chkWanted is left as it was.
                    ControlBindHelper.InitLookUpControl<SmallIssueType>(cmbSmallProblem, new List<SmallIssueType>(), "Code", "CodeName", false, "");
                }

                // SetControl gets an empty small code here. For 10106 that writes the generic
                // description with the reason fields hidden, and for 10111 it unlocks txtAmountNo.
                SetControl(cmbBigProblem.EditValue.ToString(), "");
            }
        }


        /// <summary>
        /// 根据不同的问题类型，设置控件
        /// </summary>
        /// <param name="code">问题类型</param>
        /// <param name="smallcode">问题类型细类</param>      
        private void SetControl(string code, string smallcode)
        {
            // There are three branches: 10106, 10108 and everything else. Every branch resets
            // txtReason and DetailAddress, sets both date editors to yesterday, empties the
            // province, city, area, address, person, phone and memo fields with the region Tags,
            // and settles txtAmountNo. The branches differ in which layout items are visible and
            // whether the description is locked.
            if (code == "10106")//运单改址
            {
                if (smallcode != "")
                {
                    // The last two characters select the case; e.g. a small code ending in "03"
                    // gives totalcode "03". A non-empty small code shorter than two characters
                    // would make Substring throw.
                    string totalcode = smallcode.Substring(smallcode.Length - 2, 2);
                    if (totalcode == "01" || totalcode == "10")//更改地址、客户拒收
                    {
                        this.layoutItemLastTime.Text = "尝试派送时间:";
                    }
                    else if (totalcode == "03")//联系不上客户
                    {
                        this.layoutItemLastTime.Text = "下次派送时间:";
                    }
                    else
                    {
                        this.layoutItemLastTime.Text = "客户要求时间:";
                    }

                    // Only the "09" case shows the reason field and the second extra field, and
                    // its description embeds txtReason, whose text is cleared later in this same
                    // call.
                    if (totalcode == "09")//工网原因
                    {
                        layoutItemReason.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        layoutItemNewField1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                        // The description is built from the date editors' current values. Both are
                        // reset to yesterday only further down in this call, so the text carries
                        // the dates held before that reset.
                        this.txtProblemDesc.Text = "请于" + this.dtContractCustom.DateTime.ToShortDateString().ToString() + "" + this.txtReason.Text.Trim() + ",安排" + this.dtLastDate.DateTime.ToString("yyyy-MM-dd") + "运单改址派送。";
                    }
                    else
                    {
                        layoutItemReason.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        layoutItemNewField1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                        this.txtProblemDesc.Text = "请于" + this.dtContractCustom.DateTime.ToShortDateString().ToString() + "回访客户，确认客户要求后，于" + this.dtLastDate.DateTime.ToString("yyyy-MM-dd") + "进行运单改址派送。";
                    }
                }
                else
                {
                    layoutItemReason.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutItemNewField1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                    this.txtProblemDesc.Text = "请于" + this.dtContractCustom.DateTime.ToShortDateString().ToString() + "回访客户，确认客户要求后，于" + this.dtLastDate.DateTime.ToString("yyyy-MM-dd") + "进行运单改址派送。";
                }

                // Locking the description means its content here comes from the composed template
                // for this type.
                this.txtProblemDesc.ReadOnly = true;

                layoutItemLastTime.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutItemContractCustom.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutItemNewField.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;


                // Yesterday is the default for both dates: FormatDate fills dtLastDate and
                // FormatBeginTime fills dtContractCustom from the same instant.
                DateTime dt = DateTime.Now.AddDays(-1);
                this.dtLastDate.Text = UtilityHelper.FormatDate(dt);
                this.dtContractCustom.Text = UtilityHelper.FormatBeginTime(dt);

                this.txtReason.Text = "";
                DetailAddress = "";

                //改址字段
                layoutItemProv.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemCity.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemArea.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemAddress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemPerson.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemAddressMemo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemAddressBtn.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemAddressTip.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemNewPhone.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemNewPhone2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // The region Tags hold the selected codes that Save and AddWantedPiece read
                // through Convert.ToString. They are nulled along with the visible text, so a
                // cleared name leaves no old code behind.
                this.s_acp_prov.Tag = null;
                this.s_acp_city.Tag = null;
                this.s_acp_area.Tag = null;
                this.s_acp_prov.Text = "";
                this.s_acp_city.Text = "";
                this.s_acp_area.Text = "";
                this.txtAddress.Text = "";
                this.txtNewPerson.Text = "";
                this.txtNewPhone.Text = "";
                this.MemoNewInfo.Text = "";

                // 9999 is written and locked only by the 10111 case below. Switching to 10106
                // removes it, so the user starts from an empty, editable amount.
                if (this.txtAmountNo.Text == "9999")
                {
                    this.txtAmountNo.Text = "";
                }
                this.txtAmountNo.ReadOnly = false;
            }
            else if (code == "10108")//无人收件
            {
                // The phone item's caption colour goes back to black, the same as in the fallback
                // branch.
                this.layoutItemTel.AppearanceItemCaption.ForeColor = Color.Black;
                txtProblemDesc.ReadOnly = false;
                layoutItemLastTime.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemContractCustom.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemReason.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemNewField.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemNewField1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // Unlike 10106, the description is emptied and left editable for free text.
                this.txtProblemDesc.Text = String.Empty;
                DateTime dt = DateTime.Now.AddDays(-1);
                this.dtLastDate.Text = UtilityHelper.FormatDate(dt);
                this.dtContractCustom.Text = UtilityHelper.FormatBeginTime(dt);

                this.txtReason.Text = "";
                DetailAddress = "";

                //改址字段
                layoutItemProv.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // 10108 is the one branch that shows the address-change fields. Save and
                // AddWantedPiece read these fields when the big type is PieceOrder_TranLostGoods.
                layoutItemCity.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutItemArea.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutItemAddress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutItemPerson.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutItemAddressMemo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutItemAddressBtn.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutItemAddressTip.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutItemNewPhone.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutItemNewPhone2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                this.s_acp_prov.Tag = null;
                this.s_acp_city.Tag = null;
                this.s_acp_area.Tag = null;
                this.s_acp_prov.Text = "";
                this.s_acp_city.Text = "";
                this.s_acp_area.Text = "";
                this.txtAddress.Text = "";
                this.txtNewPerson.Text = "";
                this.txtNewPhone.Text = "";
                this.MemoNewInfo.Text = "";

                if (this.txtAmountNo.Text == "9999")
                {
                    this.txtAmountNo.Text = "";
                }
                this.txtAmountNo.ReadOnly = false;
            }
            else
            {
                // Every code other than 10106 and 10108, including an empty one, lands here. The
                // description text itself is kept, but the time, reason and address-change fields
                // are hidden.
                this.layoutItemTel.AppearanceItemCaption.ForeColor = Color.Black;
                txtProblemDesc.ReadOnly = false;
                layoutItemLastTime.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemContractCustom.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemReason.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemNewField.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemNewField1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                DateTime dt = DateTime.Now.AddDays(-1);
                this.dtLastDate.Text = UtilityHelper.FormatDate(dt);
                this.dtContractCustom.Text = UtilityHelper.FormatBeginTime(dt);

                this.txtReason.Text = "";
                DetailAddress = "";

                //改址字段
                layoutItemProv.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemCity.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemArea.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemAddress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemPerson.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemAddressMemo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemAddressBtn.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemAddressTip.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemNewPhone.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemNewPhone2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                this.s_acp_prov.Tag = null;
                this.s_acp_city.Tag = null;
                this.s_acp_area.Tag = null;
                this.s_acp_prov.Text = "";
                this.s_acp_city.Text = "";
                this.s_acp_area.Text = "";
                this.txtAddress.Text = "";
                this.txtNewPerson.Text = "";
                this.txtNewPhone.Text = "";
                this.MemoNewInfo.Text = "";



                // For 10111, a small code ending in "03" writes 9999 into the amount and locks it.
                // Any other 10111 small code, or none, removes a leftover 9999 and unlocks the
                // field. Example: "…03" gives amount "9999", read-only; "…02" clears the amount if
                // it was 9999 and leaves it editable.
                if (code == "10111")//运单遗失
                {
                    if (smallcode != "")
                    {
                        string totalcode = smallcode.Substring(smallcode.Length - 2, 2);
                        if (totalcode == "03")
                        {
                            this.txtAmountNo.Text = "9999";
                            this.txtAmountNo.ReadOnly = true;
                        }
                        else
                        {
                            if (this.txtAmountNo.Text == "9999")
                            {
                                this.txtAmountNo.Text = "";
                            }
                            this.txtAmountNo.ReadOnly = false;
                        }
                    }
                    else
                    {
                        if (this.txtAmountNo.Text == "9999")
                        {
                            this.txtAmountNo.Text = "";
                        }
                        this.txtAmountNo.ReadOnly = false;
                    }



                }
                else
                {
                    // Types other than 10111 never keep the 9999 value.
                    if (this.txtAmountNo.Text == "9999")
                    {
                        this.txtAmountNo.Text = "";
                    }
                    this.txtAmountNo.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// 显示是否选择《行者》渠道——小类选择触发
        /// </summary>
        /// <param name="smallcode"></param>
        private void IsShowCheckNeedSend(string smallcode)
        {
            // Matches on the small type's own code, not bigCode, and the first match decides. An
            // unknown small code returns early, leaving both layout items and chkSendXingZhe as
            // they were.
            var list = type.SmallIssueTypes.Where(arg => arg.code == smallcode).ToList();
            if (list == null)
                return;
            if (list.Count <= 0)
                return;
            // When smallPush equals XingZheConfig.SMALLPUSH, the send option is shown and
            // pre-checked; Save copies its Checked state into info.push. Otherwise the option is
            // hidden and unchecked, so it is sent as false. layoutWanted is shown in both cases.
            if (list[0].smallPush == XingZheConfig.SMALLPUSH)
            {
                layoutNeedSend.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutWanted.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                chkSendXingZhe.Checked = true;
            }
            else
            {
                layoutNeedSend.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutWanted.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                chkSendXingZhe.Checked = false;
            }
        }

        /// <summary>
        /// 受理网点修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void atxtAcceptStation_EditValueChanged(object sender, EventArgs e)
        {
            // Any edit drops the stored org code. Text typed without a dropdown pick leaves Tag
            // null, and Save then sends an empty RecOrgCode.
            atxtAcceptStation.Tag = null;
        }

        /// <summary>
        /// 处理网点修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void atxtAcceptStation2_EditValueChanged(object sender, EventArgs e)
        {
            // Clearing this Tag makes Save skip the fallback upload to the second station.
            atxtAcceptStation2.Tag = null;
        }

        /// <summary>
        /// 受理网点选择事件
        /// </summary>
        /// <param name="obj"></param>
        private void atxtAcceptStation_ItemSelected(object obj)
        {
            // Only a DataRowView is handled; it must carry ORGNAME and ORGCODE columns. Other
            // objects are ignored.
            var row = obj as System.Data.DataRowView;
            if (row != null)
            {
                // 屏蔽下拉数据选择事件
                atxtAcceptStation.TriggersEnabled = false;

                // Text is set before Tag because changing Text can raise EditValueChanged, which
                // nulls Tag. Setting Tag second keeps the picked code.
                atxtAcceptStation.Text = row["ORGNAME"] as string;
                atxtAcceptStation.Tag = row["ORGCODE"] as string;

                // 恢复下拉数据选择事件
                atxtAcceptStation.TriggersEnabled = true;
            }
        }

        /// <summary>
        /// 处理网点选择事件
        /// </summary>
        /// <param name="obj"></param>
        private void atxtAcceptStation2_ItemSelected(object obj)
        {
            var row = obj as System.Data.DataRowView;
            if (row != null)
            {
                // 屏蔽下拉数据选择事件
                atxtAcceptStation2.TriggersEnabled = false;

                // Same order as the first picker: Text first, then Tag, so the EditValueChanged
                // handler cannot wipe the code just stored.
                atxtAcceptStation2.Text = row["ORGNAME"] as string;
                atxtAcceptStation2.Tag = row["ORGCODE"] as string;

                // 恢复下拉数据选择事件
                atxtAcceptStation2.TriggersEnabled = true;
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, so the form instance and its entered data remain. Save, by
            // contrast, closes the form after a successful report.
            this.Hide();
        }

        /// <summary>
        /// 运单机LEAVE事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtWaybillNo_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 清除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            this.txtWaybillNo.Text = this.atxtAcceptStation.Text = this.atxtAcceptStation2.Text = this.txtProblemDesc.Text = string.Empty;
            // The Tags are nulled explicitly so no stale org code survives the reset.
            this.atxtAcceptStation.Tag = null;
            this.atxtAcceptStation2.Tag = null;
            this.txtMobile.Text = string.Empty;
            // The gallery's first group, IssueImages and listImagebase64 are emptied together, so
            // the images Save would encode match what is shown.
            this.galleryControl1.Gallery.Groups[0].Items.Clear();
            this.IssueImages.Clear();
            this.listImagebase64.Clear();
            this.layoutWanted.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.DetailAddress = "";
            // Set last: when this changes the value, cmbBigProblem_EditValueChanged empties the
            // small-type list and runs SetControl with an empty code, resetting dates and address
            // fields.
            this.cmbBigProblem.EditValue = "";
        }

        /// <summary>
        /// 点击添加图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelControl1_Click(object sender, EventArgs e)
        {
            // Passes IssueImages itself, unlike the item-click handler, which passes a renumbered
            // copy. Results come back through PictureBackHandler.
            CommonImageBase.PictureShowEdit(galleryControl1, IssueImages, 8, false, null, PictureBackHandler);
        }

        /// <summary>
        /// 图片回调函数
        /// </summary>
        /// <param name="result"></param>
        /// <param name="sender"></param>
        private void PictureBackHandler(bool result, object sender, System.Windows.Forms.Control control)
        {
            // A null control makes the callback do nothing. Otherwise sender is kept as
            // galleryImages (null if it is not a List<CommonImageCollectionInfo>), and
            // SaveCallBackHandle applies the result to the gallery and IssueImages.
            if (control != null)
            {
                galleryImages = sender as List<CommonImageCollectionInfo>;


                CommonImageBase.SaveCallBackHandle(result, sender, control as DevExpress.XtraBars.Ribbon.GalleryControl, IssueImages);
            }
        }

        /// <summary>
        /// Gallery点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void galleryControl1_Gallery_ItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            // Builds a copy keyed "1", "2", … in IssueImages's enumeration order, with new info
            // objects carrying the same FileName, FilePath and Image. The viewer's dictionary is
            // therefore separate from IssueImages; e.g. three images get keys 1, 2, 3 whatever
            // their original keys were.
            Dictionary<string, CommonImageCollectionInfo> diction = new Dictionary<string, CommonImageCollectionInfo>();
            int i = 0;
            foreach (KeyValuePair<string, CommonImageCollectionInfo> kv in IssueImages)
            {
                i++;
                diction.Add(string.Format("{0}", i), new CommonImageCollectionInfo() { FileName = kv.Value.FileName, FilePath = kv.Value.FilePath, Image = kv.Value.Image });
            }

            CommonImageBase.PictureShowEdit(galleryControl1, diction, 8, false, e, PictureBackHandler);
        }

        /// <summary>
        /// 点击删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void galleryControl1_Gallery_ContextButtonClick(object sender, DevExpress.Utils.ContextItemClickEventArgs e)
        {
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem = e.DataItem as DevExpress.XtraBars.Ribbon.GalleryItem;
            // The gallery item and its dictionary entry are removed together. This relies on each
            // item's Tag holding its IssueImages key, and a null Tag would throw on ToString.
            galleryControl1.Gallery.Groups[0].Items.Remove(galleryItem);
            IssueImages.Remove(galleryItem.Tag.ToString());
        }

        /// <summary>
        /// 拖入图片容器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void galleryControl1_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; for other data the effect is left unchanged.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
        }
    }
}
