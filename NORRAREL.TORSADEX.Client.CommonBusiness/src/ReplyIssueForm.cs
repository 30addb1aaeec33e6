/*
 * Builds a small dialog for answering one problem-piece record. The constructor lays out a
 * read-only summary label, a reply-type drop-down, a multi-line content box and a save button, and
 * hooks the Load and Click events. On Load the drop-down is bound to the reply types fetched from
 * IssueExepressClientHelper. On click, the issue record held by the form, the logged-in user's
 * station code and login name, the selected reply type and the trimmed text are packed into one
 * request and sent. The form closes only when the response status is "200".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C5.CRM.Service.Contract.Model;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 问题件处理（回复）界面
    /// </summary>
    public class ReplyIssueForm : FrmBase
    {
        /// <summary>
        /// Issue being answered; set once in the constructor and read again on save to fill the
        /// request's waybill, id, type, creation time and last handling org.
        /// </summary>
        private readonly JgExpIssueInfo issueInfo;
        internal readonly Label lblIssue = new Label();
        internal readonly ComboBox cmbReplyType = new ComboBox();
        internal readonly TextBox txtDealContent = new TextBox();
        internal readonly Button btnSave = new Button();

        public ReplyIssueForm(JgExpIssueInfo issue)
        {
            issueInfo = issue;
            this.Text = "问题件处理";
            this.ClientSize = new Size(420, 260);
            lblIssue.SetBounds(10, 10, 400, 60);
            lblIssue.Text = "运单号：" + issue.WaybillNo + "\r\n问题类型：" + issue.IssueTypeName + "\r\n来件说明：" + issue.IssueDesc;
            cmbReplyType.SetBounds(10, 75, 400, 22);
            cmbReplyType.DropDownStyle = ComboBoxStyle.DropDownList;
            // Items are bound by property name, so each IssueReplyTypeInfo must expose desc for
            // display and code for the value read back in btnSave_Click.
            cmbReplyType.DisplayMember = "desc";
            cmbReplyType.ValueMember = "code";
            txtDealContent.SetBounds(10, 105, 400, 110);
            txtDealContent.Multiline = true;
            btnSave.SetBounds(330, 225, 80, 26);
            btnSave.Text = "回复";
            btnSave.Click += btnSave_Click;
            this.Controls.AddRange(new Control[] { lblIssue, cmbReplyType, txtDealContent, btnSave });
            this.Load += ReplyIssueForm_Load;
        }

        private void ReplyIssueForm_Load(object sender, EventArgs e)
        {
            List<IssueReplyTypeInfo> types = IssueExepressClientHelper.GetReplyType();
            // On a null list the drop-down stays unbound, SelectedValue later gives null, and that
            // null is sent as DealMethod.
            if (types != null)
            {
                cmbReplyType.DataSource = types;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty, and validation stops here before any request
            // is built.
            if (string.IsNullOrEmpty(txtDealContent.Text.Trim()))
            {
                CommonUI.ShowMessageBox("请录入回复内容！");
                return;
            }
            IssueReplyRequst request = new IssueReplyRequst();
            request.WaybillNo = issueInfo.WaybillNo;
            request.IssueId = issueInfo.Id;
            request.issueType = issueInfo.IssueType;
            request.IssueCreateTime = UtilityHelper.FormatTime(issueInfo.CreateTime);
            request.LastDealOrgCode = issueInfo.LastDealOrgCode;
            request.DealOrgCode = AuthManager.AuthUserInfo.StationCode;
            request.DealMethod = cmbReplyType.SelectedValue as string;
            request.DealContent = txtDealContent.Text.Trim();
            request.EmpCode = AuthManager.AuthUserInfo.LoginName;
            request.SourceType = "000";
            BodyResponse<HttpProblemPieceResp> response = IssueExepressClientHelper.IssueReply(request);
            if (response != null && response.status == "200")
            {
                CommonUI.ShowAlertSurcess(this);
                this.Close();
            }
            else
            {
                // A null response shows the prefix with nothing after it; otherwise the server's
                // message is appended.
                CommonUI.ShowMessageBox("回复失败：" + (response != null ? response.message : ""));
            }
        }
    }
}
