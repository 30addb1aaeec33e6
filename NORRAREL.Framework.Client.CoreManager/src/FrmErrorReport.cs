/*
 * Lets the user review an error text, add a contact phone number and mail both as a report. The
 * caller sets ErrorMessage before showing the form. Send formats the text with the logged-in
 * user's details into a mail body. The form closes when sending succeeds or throws, but stays open
 * when SendMail returns false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 发送异常信息窗口
    /// </summary>
    public class FrmErrorReport : XtraForm
    {
        private IContainer components;
        private Panel pnlBottom;
        private Button btnSend;
        private Button btnCancel;
        private Label lblContact;
        private TextBox txtPhoneNo;
        private Panel pnlTop;
        private Label lblNote;
        private Label lblMessage;
        private Panel pnlFooter;
        private TextBox txtMail;
        private Label lblMail;
        private TextBox txtErrorMessage;

        public string ErrorMessage
        {
            get
            {
                // Trimmed, so leading or trailing whitespace is dropped before the text goes into
                // the mail body.
                return txtErrorMessage.Text.Trim();
            }
            set
            {
                txtErrorMessage.Text = value;
            }
        }

        public FrmErrorReport()
        {
            InitializeComponent();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                string phone = txtPhoneNo.Text.Trim();
                SendCommonMail mail = new SendCommonMail();
                // Template arguments 0 to 5 are login name, user name, station id, station name,
                // trimmed phone, then the trimmed error text; an empty phone field goes in as an
                // empty string.
                mail.Body = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6140), NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.LoginName, NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.UserName, NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId, NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationName,phone,ErrorMessage);
                // When this returns false there is no message and no close, so the user can press
                // Send again or cancel.
                if (mail.SendMail())
                {
                    CommonUI.ShowNoticeMessageBox(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6236));
                    Close();
                }
            }
            catch (Exception)
            {
                // Any exception, including one thrown while reading AuthUserInfo or while sending,
                // shows the error box and closes the form.
                CommonUI.ShowErrorMessageBox(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6256));
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The error box is added first and docked Fill, so it gets whatever the docked panels
        /// leave. With a client height of 508, pnlBottom takes 469 to 508, pnlFooter takes 429 to
        /// 469 and pnlTop takes 0 to 37, leaving 392 for the text.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBottom = new Panel();
            this.btnSend = new Button();
            this.btnCancel = new Button();
            this.txtPhoneNo = new TextBox();
            this.lblContact = new Label();
            this.pnlTop = new Panel();
            this.lblMessage = new Label();
            this.lblNote = new Label();
            this.pnlFooter = new Panel();
            this.lblMail = new Label();
            this.txtMail = new TextBox();
            this.txtErrorMessage = new TextBox();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnSend);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.txtPhoneNo);
            this.pnlBottom.Controls.Add(this.lblContact);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 469);
            this.pnlBottom.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6332);
            this.pnlBottom.Size = new Size(714, 39);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.Location = new Point(607, 8);
            this.btnSend.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6354);
            this.btnSend.Size = new Size(84, 23);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6372);
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(488, 8);
            this.btnCancel.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6392);
            this.btnCancel.Size = new Size(84, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6414);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // txtPhoneNo
            // 
            this.txtPhoneNo.Location = new Point(117, 5);
            this.txtPhoneNo.MaxLength = 50;
            this.txtPhoneNo.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6430);
            this.txtPhoneNo.Size = new Size(193, 22);
            this.txtPhoneNo.TabIndex = 4;
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.Location = new Point(17, 12);
            this.lblContact.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6454);
            this.lblContact.Size = new Size(83, 14);
            this.lblContact.TabIndex = 3;
            this.lblContact.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6478);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblMessage);
            this.pnlTop.Controls.Add(this.lblNote);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6496);
            this.pnlTop.Size = new Size(714, 37);
            this.pnlTop.TabIndex = 5;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new Font(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6512), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = Color.Red;
            this.lblMessage.Location = new Point(79, 10);
            this.lblMessage.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6528);
            this.lblMessage.Size = new Size(522, 14);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6552);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Font = new Font(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6512), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.ForeColor = Color.Red;
            this.lblNote.Location = new Point(13, 10);
            this.lblNote.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6642);
            this.lblNote.Size = new Size(63, 14);
            this.lblNote.TabIndex = 0;
            this.lblNote.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6660);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblMail);
            this.pnlFooter.Controls.Add(this.txtMail);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(0, 429);
            this.pnlFooter.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6674);
            this.pnlFooter.Size = new Size(714, 40);
            this.pnlFooter.TabIndex = 7;
            // 
            // lblMail
            // 
            this.lblMail.AutoSize = true;
            this.lblMail.Location = new Point(6, 13);
            this.lblMail.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6696);
            this.lblMail.Size = new Size(95, 14);
            this.lblMail.TabIndex = 4;
            this.lblMail.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6714);
            // 
            // txtMail
            // 
            this.txtMail.Enabled = false;
            this.txtMail.Location = new Point(117, 10);
            this.txtMail.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6734);
            this.txtMail.ReadOnly = true;
            this.txtMail.Size = new Size(193, 22);
            this.txtMail.TabIndex = 1;
            this.txtMail.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6752);
            // 
            // txtErrorMessage
            // 
            this.txtErrorMessage.Dock = DockStyle.Fill;
            this.txtErrorMessage.Location = new Point(0, 37);
            this.txtErrorMessage.Multiline = true;
            this.txtErrorMessage.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6800);
            this.txtErrorMessage.ScrollBars = ScrollBars.Both;
            this.txtErrorMessage.Size = new Size(714, 392);
            this.txtErrorMessage.TabIndex = 8;
            // 
            // FrmErrorReport
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(714, 508);
            this.Controls.Add(this.txtErrorMessage);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBottom);
            this.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6834);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6866);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
