/*
 * Re-authenticates the current user: it shows the read-only login name, checks the password
 * length, asks for confirmation, signs out and runs a queued LoginTask. The task manager's
 * Complete and Message events return through Invoke to re-enable the controls and close. The
 * static IsShowFrmReLogin is true while the dialog is open.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
	public class FrmReLogin : XtraForm
	{
		public FrmReLogin()
		{
			this.InitializeComponent();
			FrmReLogin.IsShowFrmReLogin = true;
			this.errorProvider.SetIconAlignment(this.txtUserCode, ErrorIconAlignment.MiddleRight);
			this.errorProvider.SetIconAlignment(this.txtPassword, ErrorIconAlignment.MiddleRight);
			try
			{
				// If the current user info can't be read, a message appears and Close is
				// requested, but construction still goes on to set up the tasks.
				this.txtUserCode.Text = AuthManager.AuthUserInfo.LoginName;
			}
			catch (Exception)
			{
				CommonUI.ShowMessageBox(StringTable.Get(71574));
				base.Close();
				FrmReLogin.IsShowFrmReLogin = false;
			}
			this.frmMainBase = FrmMainParent.GetFrmMain;
			this.InitTask();
			this.taskManager = new InitTaskManager();
			this.taskManager.Complete += this.taskManager_Complete;
			this.taskManager.Message += this.taskManager_Message;
			// Each task gets the main form before it is queued. Nothing runs until btnLogin_Click
			// calls Excute.
			foreach (InitTaskBase initTaskBase in this.tasks)
			{
				initTaskBase.FrmMainBase = this.frmMainBase;
				this.taskManager.AddJob(initTaskBase);
			}
		}

		public void InitTask()
		{
			// The lambda reads the text boxes only when LoginTask calls it, so it gets what was
			// typed at login time. The third element is always empty.
			this.tasks = new List<InitTaskBase>
			{
				new LoginTask(() => new string[]
				{
					this.txtUserCode.Text,
					this.txtPassword.Text,
					""
				})
			};
		}

		private void btnLogin_Click(object sender, EventArgs e)
		{
			if (!this.errorProvider.Validate())
			{
				return;
			}
			// After trimming, the code must be exactly 8 characters, so "1234567 " fails at 7.
			if (this.txtUserCode.Text.Trim().Length != 8)
			{
				CommonUI.ShowNoticeMessageBox(StringTable.Get(71602));
				return;
			}
			if (this.txtUserCode.Text.Trim().Length != 8)
			{
				CommonUI.ShowNoticeMessageBox(StringTable.Get(71602));
				return;
			}
			if (this.txtPassword.Text.Trim().Length < 6)
			{
				CommonUI.ShowNoticeMessageBox(StringTable.Get(71622));
				return;
			}
			// Subclasses can override Login to add a check; the base version always returns true.
			if (!this.Login())
			{
				return;
			}
			// Signing out happens only after confirmation; any other answer just closes the
			// dialog.
			if (CommonUI.ShowQuestionMessageBox(StringTable.Get(71646)) == DialogResult.Yes)
			{
				this.EnableControls(false);
				AuthManager.SignOut();
				this.taskManager.Excute();
				return;
			}
			base.Close();
		}

		protected virtual bool Login()
		{
			return true;
		}

		private void EnableControls(bool enabled)
		{
			// The argument goes to all four controls, so false disables them and true enables
			// them.
			this.txtUserCode.Enabled = (this.txtPassword.Enabled = (this.btnCancel.Enabled = (this.btnLogin.Enabled = enabled)));
			Application.DoEvents();
		}

		private void taskManager_Complete()
		{
			// Invoke runs the re-enable and close on the UI thread; DoOther then runs on the
			// caller's thread.
			base.Invoke(new MethodInvoker(delegate()
			{
				this.EnableControls(true);
				base.Close();
			}));
			this.DoOther();
		}

		public virtual void DoOther()
		{
		}

		/// <summary>
		/// Stop re-enables the controls so the user can try again.
		/// </summary>
		private void taskManager_Message(string message, bool stop)
		{
			base.Invoke(new MethodInvoker(delegate()
			{
				if (!stop)
				{
					Application.DoEvents();
					return;
				}
				this.EnableControls(true);
				this.txtUserCode.Enabled = false;
			}));
		}

		private void LoginForm_Load(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txtUserCode.Text))
			{
				this.txtUserCode.Focus();
				return;
			}
			this.txtPassword.Focus();
		}

		private void txtPassword_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.btnLogin_Click(null, new EventArgs());
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			FrmReLogin.IsShowFrmReLogin = false;
			base.Close();
		}

		private void FrmReLogin_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Every close path clears the flag.
			FrmReLogin.IsShowFrmReLogin = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.label1 = new Label();
			this.label2 = new Label();
			this.errorProvider = new DXValidationProvider(this.components);
			this.txtUserCode = new TextEdit();
			this.txtPassword = new TextEdit();
			this.btnLogin = new SimpleButton();
			this.btnCancel = new SimpleButton();
			((ISupportInitialize)this.errorProvider).BeginInit();
			((ISupportInitialize)this.txtUserCode.Properties).BeginInit();
			((ISupportInitialize)this.txtPassword.Properties).BeginInit();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Location = new Point(24, 15);
			this.label1.Name = StringTable.Get(71728);
			this.label1.Size = new Size(43, 14);
			this.label1.TabIndex = 7;
			this.label1.Text = StringTable.Get(71744);
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.Transparent;
			this.label2.Location = new Point(37, 44);
			this.label2.Name = StringTable.Get(71754);
			this.label2.Size = new Size(31, 14);
			this.label2.TabIndex = 8;
			this.label2.Text = StringTable.Get(71770);
			this.txtUserCode.EditValue = "";
			this.txtUserCode.Enabled = false;
			this.txtUserCode.Location = new Point(82, 13);
			this.txtUserCode.Name = StringTable.Get(71778);
			this.txtUserCode.Size = new Size(190, 20);
			this.txtUserCode.TabIndex = 15;
			ConditionValidationRule conditionValidationRule = new ConditionValidationRule();
			conditionValidationRule.ConditionOperator = ConditionOperator.IsNotBlank;
			conditionValidationRule.ErrorText = StringTable.Get(71804);
			this.errorProvider.SetValidationRule(this.txtUserCode, conditionValidationRule);
			this.txtPassword.EditValue = "";
			this.txtPassword.Location = new Point(82, 42);
			this.txtPassword.Name = StringTable.Get(71820);
			this.txtPassword.Properties.PasswordChar = '*';
			this.txtPassword.Size = new Size(190, 20);
			this.txtPassword.TabIndex = 16;
			ConditionValidationRule conditionValidationRule2 = new ConditionValidationRule();
			conditionValidationRule2.ConditionOperator = ConditionOperator.IsNotBlank;
			conditionValidationRule2.ErrorText = StringTable.Get(71846);
			this.errorProvider.SetValidationRule(this.txtPassword, conditionValidationRule2);
			this.txtPassword.KeyDown += this.txtPassword_KeyDown;
			this.btnLogin.ImageIndex = 47;
			this.btnLogin.Location = new Point(184, 70);
			this.btnLogin.Name = StringTable.Get(71860);
			this.btnLogin.Size = new Size(87, 25);
			this.btnLogin.TabIndex = 18;
			this.btnLogin.Text = StringTable.Get(71880);
			this.btnLogin.Click += this.btnLogin_Click;
			this.btnCancel.ImageIndex = 47;
			this.btnCancel.Location = new Point(82, 70);
			this.btnCancel.Name = StringTable.Get(6392);
			this.btnCancel.Size = new Size(87, 25);
			this.btnCancel.TabIndex = 19;
			this.btnCancel.Text = StringTable.Get(71890);
			this.btnCancel.Click += this.btnCancel_Click;
			base.AutoScaleDimensions = new SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(308, 110);
			base.ControlBox = false;
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnLogin);
			base.Controls.Add(this.txtPassword);
			base.Controls.Add(this.txtUserCode);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Name = StringTable.Get(71908);
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringTable.Get(71932);
			this.FormClosed += this.FrmReLogin_FormClosed;
			base.Load += this.LoginForm_Load;
			((ISupportInitialize)this.errorProvider).EndInit();
			((ISupportInitialize)this.txtUserCode.Properties).EndInit();
			((ISupportInitialize)this.txtPassword.Properties).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public FrmMainBase frmMainBase;

		protected List<InitTaskBase> tasks;

		private InitTaskManager taskManager;

		public static bool IsShowFrmReLogin;

		private IContainer components;

		private Label label1;

		private Label label2;

		private DevExpress.XtraEditors.ListBoxControl listBoxControl1;

		private DXValidationProvider errorProvider;

		protected internal DevExpress.Utils.ImageCollection smallImageCollection;

		private DevExpress.XtraEditors.SimpleButton btnLogin;

		protected TextEdit txtUserCode;

		protected TextEdit txtPassword;

		private DevExpress.XtraEditors.SimpleButton btnCancel;
	}
}
