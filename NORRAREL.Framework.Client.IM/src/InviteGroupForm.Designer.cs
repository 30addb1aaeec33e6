namespace NORRAREL.Framework.Client.IM
{
    partial class InviteGroupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            CCWin.SkinControl.ChatListItem chatListItem1 = new CCWin.SkinControl.ChatListItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem1 = new CCWin.SkinControl.ChatListSubItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InviteGroupForm));
            CCWin.SkinControl.ChatListSubItem chatListSubItem2 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem3 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem4 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem5 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListItem chatListItem2 = new CCWin.SkinControl.ChatListItem();
            CCWin.SkinControl.ChatListItem chatListItem3 = new CCWin.SkinControl.ChatListItem();
            CCWin.SkinControl.ChatListItem chatListItem4 = new CCWin.SkinControl.ChatListItem();
            this.chatListOut = new CCWin.SkinControl.ChatListBox();
            this.chatListUser = new CCWin.SkinControl.ChatListBox();
            this.panelSelect = new CCWin.SkinControl.SkinCaptionPanel();
            this.paneluser = new System.Windows.Forms.Panel();
            this.lbluser = new CCWin.SkinControl.SkinLabel();
            this.btnClose = new CCWin.SkinControl.SkinButton();
            this.lblTxtSearch = new System.Windows.Forms.Label();
            this.lblsearch = new CCWin.SkinControl.SkinButton();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.panelSelected = new CCWin.SkinControl.SkinCaptionPanel();
            this.btnBack = new CCWin.SkinControl.SkinButton();
            this.btnOK = new CCWin.SkinControl.SkinButton();
            this.panelSelect.SuspendLayout();
            this.paneluser.SuspendLayout();
            this.panelSelected.SuspendLayout();
            this.SuspendLayout();
            // 
            // chatListOut
            // 
            this.chatListOut.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.chatListOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chatListOut.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chatListOut.ForeColor = System.Drawing.Color.Black;
            this.chatListOut.FriendsMobile = true;
            this.chatListOut.IconSizeMode = CCWin.SkinControl.ChatListItemIcon.Small;
            chatListItem1.Bounds = new System.Drawing.Rectangle(0, 1, 211, 165);
            chatListItem1.IsOpen = true;
            chatListItem1.IsTwinkleHide = false;
            chatListItem1.OwnerChatListBox = this.chatListOut;
            chatListSubItem1.Bounds = new System.Drawing.Rectangle(0, 27, 211, 27);
            chatListSubItem1.DisplayName = "成员";
            chatListSubItem1.HeadImage = ((System.Drawing.Image)(resources.GetObject("chatListSubItem1.HeadImage")));
            chatListSubItem1.HeadRect = new System.Drawing.Rectangle(5, 30, 20, 20);
            chatListSubItem1.ID = ((uint)(0u));
            chatListSubItem1.IpAddress = null;
            chatListSubItem1.IsTwinkle = false;
            chatListSubItem1.IsTwinkleHide = false;
            chatListSubItem1.IsVip = false;
            chatListSubItem1.NicName = "";
            chatListSubItem1.OwnerListItem = chatListItem1;
            chatListSubItem1.PersonalMsg = "个人签名";
            chatListSubItem1.QQShow = null;
            chatListSubItem1.Status = CCWin.SkinControl.ChatListSubItem.UserStatus.Away;
            chatListSubItem1.Tag = null;
            chatListSubItem1.TcpPort = 0;
            chatListSubItem1.UpdPort = 0;
            chatListSubItem2.Bounds = new System.Drawing.Rectangle(0, 55, 211, 27);
            chatListSubItem2.DisplayName = "成员";
            chatListSubItem2.HeadImage = ((System.Drawing.Image)(resources.GetObject("chatListSubItem2.HeadImage")));
            chatListSubItem2.HeadRect = new System.Drawing.Rectangle(5, 58, 20, 20);
            chatListSubItem2.ID = ((uint)(0u));
            chatListSubItem2.IpAddress = null;
            chatListSubItem2.IsTwinkle = false;
            chatListSubItem2.IsTwinkleHide = false;
            chatListSubItem2.IsVip = false;
            chatListSubItem2.NicName = "";
            chatListSubItem2.OwnerListItem = chatListItem1;
            chatListSubItem2.PersonalMsg = "个人签名";
            chatListSubItem2.QQShow = null;
            chatListSubItem2.Status = CCWin.SkinControl.ChatListSubItem.UserStatus.Away;
            chatListSubItem2.Tag = null;
            chatListSubItem2.TcpPort = 0;
            chatListSubItem2.UpdPort = 0;
            chatListSubItem3.Bounds = new System.Drawing.Rectangle(0, 83, 211, 27);
            chatListSubItem3.DisplayName = "成员";
            chatListSubItem3.HeadImage = ((System.Drawing.Image)(resources.GetObject("chatListSubItem3.HeadImage")));
            chatListSubItem3.HeadRect = new System.Drawing.Rectangle(5, 86, 20, 20);
            chatListSubItem3.ID = ((uint)(0u));
            chatListSubItem3.IpAddress = null;
            chatListSubItem3.IsTwinkle = false;
            chatListSubItem3.IsTwinkleHide = false;
            chatListSubItem3.IsVip = false;
            chatListSubItem3.NicName = "";
            chatListSubItem3.OwnerListItem = chatListItem1;
            chatListSubItem3.PersonalMsg = "个人签名";
            chatListSubItem3.QQShow = null;
            chatListSubItem3.Status = CCWin.SkinControl.ChatListSubItem.UserStatus.Away;
            chatListSubItem3.Tag = null;
            chatListSubItem3.TcpPort = 0;
            chatListSubItem3.UpdPort = 0;
            chatListSubItem4.Bounds = new System.Drawing.Rectangle(0, 111, 211, 27);
            chatListSubItem4.DisplayName = "成员";
            chatListSubItem4.HeadImage = ((System.Drawing.Image)(resources.GetObject("chatListSubItem4.HeadImage")));
            chatListSubItem4.HeadRect = new System.Drawing.Rectangle(5, 114, 20, 20);
            chatListSubItem4.ID = ((uint)(0u));
            chatListSubItem4.IpAddress = null;
            chatListSubItem4.IsTwinkle = false;
            chatListSubItem4.IsTwinkleHide = false;
            chatListSubItem4.IsVip = false;
            chatListSubItem4.NicName = "nicName";
            chatListSubItem4.OwnerListItem = chatListItem1;
            chatListSubItem4.PersonalMsg = "个人签名";
            chatListSubItem4.QQShow = null;
            chatListSubItem4.Status = CCWin.SkinControl.ChatListSubItem.UserStatus.Away;
            chatListSubItem4.Tag = null;
            chatListSubItem4.TcpPort = 0;
            chatListSubItem4.UpdPort = 0;
            chatListSubItem5.Bounds = new System.Drawing.Rectangle(0, 139, 211, 27);
            chatListSubItem5.DisplayName = "成员";
            chatListSubItem5.HeadImage = ((System.Drawing.Image)(resources.GetObject("chatListSubItem5.HeadImage")));
            chatListSubItem5.HeadRect = new System.Drawing.Rectangle(5, 142, 20, 20);
            chatListSubItem5.ID = ((uint)(0u));
            chatListSubItem5.IpAddress = null;
            chatListSubItem5.IsTwinkle = false;
            chatListSubItem5.IsTwinkleHide = false;
            chatListSubItem5.IsVip = false;
            chatListSubItem5.NicName = "nicName";
            chatListSubItem5.OwnerListItem = chatListItem1;
            chatListSubItem5.PersonalMsg = "个人签名";
            chatListSubItem5.QQShow = null;
            chatListSubItem5.Status = CCWin.SkinControl.ChatListSubItem.UserStatus.Away;
            chatListSubItem5.Tag = null;
            chatListSubItem5.TcpPort = 0;
            chatListSubItem5.UpdPort = 0;
            chatListItem1.SubItems.AddRange(new CCWin.SkinControl.ChatListSubItem[] {
            chatListSubItem1,
            chatListSubItem2,
            chatListSubItem3,
            chatListSubItem4,
            chatListSubItem5});
            chatListItem1.Tag = null;
            chatListItem1.Text = "已选择成员";
            chatListItem1.TwinkleSubItemNumber = 0;
            this.chatListOut.Items.AddRange(new CCWin.SkinControl.ChatListItem[] {
            chatListItem1});
            this.chatListOut.ListSubItemMenu = null;
            this.chatListOut.Location = new System.Drawing.Point(2, 24);
            this.chatListOut.Name = "chatListOut";
            this.chatListOut.SelectSubItem = null;
            this.chatListOut.Size = new System.Drawing.Size(211, 461);
            this.chatListOut.SubItemMenu = null;
            this.chatListOut.TabIndex = 4;
            this.chatListOut.Text = "chatListBox1";
            this.chatListOut.DoubleClickSubItem += new CCWin.SkinControl.ChatListBox.ChatListEventHandler(this.chatListOut_DoubleClickSubItem);
            // 
            // chatListUser
            // 
            this.chatListUser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chatListUser.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.chatListUser.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chatListUser.ForeColor = System.Drawing.Color.Black;
            this.chatListUser.FriendsMobile = false;
            this.chatListUser.IconSizeMode = CCWin.SkinControl.ChatListItemIcon.Small;
            chatListItem2.Bounds = new System.Drawing.Rectangle(0, 1, 214, 25);
            chatListItem2.IsTwinkleHide = false;
            chatListItem2.OwnerChatListBox = this.chatListUser;
            chatListItem2.Tag = null;
            chatListItem2.Text = "联系人";
            chatListItem2.TwinkleSubItemNumber = 0;
            chatListItem3.Bounds = new System.Drawing.Rectangle(0, 27, 214, 25);
            chatListItem3.IsTwinkleHide = false;
            chatListItem3.OwnerChatListBox = this.chatListUser;
            chatListItem3.Tag = null;
            chatListItem3.Text = "站点";
            chatListItem3.TwinkleSubItemNumber = 0;
            chatListItem4.Bounds = new System.Drawing.Rectangle(0, 53, 214, 25);
            chatListItem4.IsTwinkleHide = false;
            chatListItem4.OwnerChatListBox = this.chatListUser;
            chatListItem4.Tag = null;
            chatListItem4.Text = "最近联系人";
            chatListItem4.TwinkleSubItemNumber = 0;
            this.chatListUser.Items.AddRange(new CCWin.SkinControl.ChatListItem[] {
            chatListItem2,
            chatListItem3,
            chatListItem4});
            this.chatListUser.ListSubItemMenu = null;
            this.chatListUser.Location = new System.Drawing.Point(1, 48);
            this.chatListUser.Name = "chatListUser";
            this.chatListUser.SelectSubItem = null;
            this.chatListUser.Size = new System.Drawing.Size(214, 438);
            this.chatListUser.SmoothScroll = false;
            this.chatListUser.SubItemMenu = null;
            this.chatListUser.TabIndex = 159;
            this.chatListUser.Text = "chatListBox1";
            this.chatListUser.DoubleClickSubItem += new CCWin.SkinControl.ChatListBox.ChatListEventHandler(this.chatListUser_DoubleClickSubItem);
            // 
            // panelSelect
            // 
            this.panelSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSelect.CaptionFont = new System.Drawing.Font("黑体", 9F);
            this.panelSelect.Controls.Add(this.paneluser);
            this.panelSelect.Controls.Add(this.chatListUser);
            this.panelSelect.Controls.Add(this.btnClose);
            this.panelSelect.Controls.Add(this.lblTxtSearch);
            this.panelSelect.Controls.Add(this.lblsearch);
            this.panelSelect.Controls.Add(this.skinButton1);
            this.panelSelect.Controls.Add(this.txtSearch);
            this.panelSelect.Location = new System.Drawing.Point(1, 31);
            this.panelSelect.Name = "panelSelect";
            this.panelSelect.Size = new System.Drawing.Size(216, 524);
            this.panelSelect.TabIndex = 5;
            this.panelSelect.Text = "选择人";
            // 
            // paneluser
            // 
            this.paneluser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paneluser.Controls.Add(this.lbluser);
            this.paneluser.Location = new System.Drawing.Point(1, 489);
            this.paneluser.Name = "paneluser";
            this.paneluser.Size = new System.Drawing.Size(214, 33);
            this.paneluser.TabIndex = 160;
            // 
            // lbluser
            // 
            this.lbluser.AutoSize = true;
            this.lbluser.BackColor = System.Drawing.Color.Transparent;
            this.lbluser.BorderColor = System.Drawing.Color.White;
            this.lbluser.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbluser.Location = new System.Drawing.Point(68, 9);
            this.lbluser.Name = "lbluser";
            this.lbluser.Size = new System.Drawing.Size(83, 17);
            this.lbluser.TabIndex = 0;
            this.lbluser.Text = "查看更多…";
            this.lbluser.Click += new System.EventHandler(this.lbluser_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(159)))), ((int)(((byte)(215)))));
            this.btnClose.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClose.DownBack = null;
            this.btnClose.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnClose.Image = global::NORRAREL.Framework.Client.IM.Properties.Resources.sysbtn_close_normal;
            this.btnClose.Location = new System.Drawing.Point(191, 25);
            this.btnClose.MouseBack = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormlBack = null;
            this.btnClose.Size = new System.Drawing.Size(20, 20);
            this.btnClose.TabIndex = 158;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTxtSearch
            // 
            this.lblTxtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTxtSearch.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTxtSearch.ForeColor = System.Drawing.Color.Gray;
            this.lblTxtSearch.Location = new System.Drawing.Point(28, 29);
            this.lblTxtSearch.Name = "lblTxtSearch";
            this.lblTxtSearch.Size = new System.Drawing.Size(157, 16);
            this.lblTxtSearch.TabIndex = 157;
            this.lblTxtSearch.Text = "搜索关键字/工号";
            this.lblTxtSearch.Click += new System.EventHandler(this.lblTxtSearch_Click);
            // 
            // lblsearch
            // 
            this.lblsearch.BackColor = System.Drawing.Color.Transparent;
            this.lblsearch.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(159)))), ((int)(((byte)(215)))));
            this.lblsearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.lblsearch.DownBack = null;
            this.lblsearch.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.lblsearch.Image = ((System.Drawing.Image)(resources.GetObject("lblsearch.Image")));
            this.lblsearch.Location = new System.Drawing.Point(2, 25);
            this.lblsearch.MouseBack = null;
            this.lblsearch.Name = "lblsearch";
            this.lblsearch.NormlBack = null;
            this.lblsearch.Size = new System.Drawing.Size(20, 20);
            this.lblsearch.TabIndex = 156;
            this.lblsearch.UseVisualStyleBackColor = false;
            // 
            // skinButton1
            // 
            this.skinButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.skinButton1.BackColor = System.Drawing.Color.Transparent;
            this.skinButton1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(159)))), ((int)(((byte)(215)))));
            this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton1.DownBack = null;
            this.skinButton1.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButton1.Image = global::NORRAREL.Framework.Client.IM.Properties.Resources.sysbtn_close_normal;
            this.skinButton1.Location = new System.Drawing.Point(243, 19);
            this.skinButton1.MouseBack = null;
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new System.Drawing.Size(20, 20);
            this.skinButton1.TabIndex = 155;
            this.skinButton1.UseVisualStyleBackColor = false;
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSearch.Location = new System.Drawing.Point(27, 28);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(157, 14);
            this.txtSearch.TabIndex = 161;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
            // 
            // panelSelected
            // 
            this.panelSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSelected.CaptionFont = new System.Drawing.Font("黑体", 9F);
            this.panelSelected.Controls.Add(this.chatListOut);
            this.panelSelected.Location = new System.Drawing.Point(218, 32);
            this.panelSelected.Name = "panelSelected";
            this.panelSelected.Size = new System.Drawing.Size(215, 487);
            this.panelSelected.TabIndex = 6;
            this.panelSelected.Text = "已选择成员";
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(159)))), ((int)(((byte)(215)))));
            this.btnBack.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBack.DownBack = ((System.Drawing.Image)(resources.GetObject("btnBack.DownBack")));
            this.btnBack.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnBack.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBack.Location = new System.Drawing.Point(283, 525);
            this.btnBack.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnBack.MouseBack")));
            this.btnBack.Name = "btnBack";
            this.btnBack.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnBack.NormlBack")));
            this.btnBack.Size = new System.Drawing.Size(69, 24);
            this.btnBack.TabIndex = 140;
            this.btnBack.Text = "返回";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(159)))), ((int)(((byte)(215)))));
            this.btnOK.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.DownBack = ((System.Drawing.Image)(resources.GetObject("btnOK.DownBack")));
            this.btnOK.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(358, 525);
            this.btnOK.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnOK.MouseBack")));
            this.btnOK.Name = "btnOK";
            this.btnOK.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnOK.NormlBack")));
            this.btnOK.Size = new System.Drawing.Size(69, 24);
            this.btnOK.TabIndex = 139;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // InviteGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(434, 555);
            this.CloseBoxSize = new System.Drawing.Size(39, 20);
            this.CloseDownBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.btn_close_down;
            this.CloseMouseBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.btn_close_highlight;
            this.CloseNormlBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.btn_close_disable;
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.panelSelected);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panelSelect);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InviteGroupForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "邀请成员";
            this.Load += new System.EventHandler(this.InviteGroupForm_Load);
            this.panelSelect.ResumeLayout(false);
            this.panelSelect.PerformLayout();
            this.paneluser.ResumeLayout(false);
            this.paneluser.PerformLayout();
            this.panelSelected.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinCaptionPanel panelSelect;
        private CCWin.SkinControl.SkinCaptionPanel panelSelected;
        private CCWin.SkinControl.ChatListBox chatListOut;
        private CCWin.SkinControl.SkinButton btnBack;
        private CCWin.SkinControl.SkinButton btnOK;
        private System.Windows.Forms.Label lblTxtSearch;
        private CCWin.SkinControl.SkinButton lblsearch;
        private CCWin.SkinControl.SkinButton skinButton1;
        private CCWin.SkinControl.SkinButton btnClose;
        private CCWin.SkinControl.ChatListBox chatListUser;
        private System.Windows.Forms.Panel paneluser;
        private CCWin.SkinControl.SkinLabel lbluser;
        private System.Windows.Forms.TextBox txtSearch;
    }
}
