namespace NORRAREL.Framework.Client.CoreManager
{
    partial class FrmMenus
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                    components = null;
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            PanelSearch = new System.Windows.Forms.Panel();
            BtnNextSearch = new System.Windows.Forms.Button();
            BtnPrevSearch = new System.Windows.Forms.Button();
            BtnCloseSearch = new System.Windows.Forms.Button();
            TxtSearch = new System.Windows.Forms.TextBox();
            PanelSearch.SuspendLayout();
            SuspendLayout();
            //
            // PanelSearch
            //
            PanelSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            PanelSearch.BackColor = System.Drawing.Color.White;
            PanelSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PanelSearch.Controls.Add(BtnNextSearch);
            PanelSearch.Controls.Add(BtnPrevSearch);
            PanelSearch.Controls.Add(BtnCloseSearch);
            PanelSearch.Controls.Add(TxtSearch);
            PanelSearch.Location = new System.Drawing.Point(827, 20);
            PanelSearch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            PanelSearch.Name = "PanelSearch";
            PanelSearch.Size = new System.Drawing.Size(373, 62);
            PanelSearch.TabIndex = 10;
            PanelSearch.Visible = false;
            //
            // BtnNextSearch
            //
            BtnNextSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            BtnNextSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnNextSearch.ForeColor = System.Drawing.Color.White;
            BtnNextSearch.Image = Properties.Resources.Icon_next;
            BtnNextSearch.Location = new System.Drawing.Point(279, 5);
            BtnNextSearch.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            BtnNextSearch.Name = "BtnNextSearch";
            BtnNextSearch.Size = new System.Drawing.Size(36, 47);
            BtnNextSearch.TabIndex = 9;
            BtnNextSearch.Tag = "Find next (Enter)";
            BtnNextSearch.UseVisualStyleBackColor = true;
            BtnNextSearch.Click += BtnNextSearch_Click;
            //
            // BtnPrevSearch
            //
            BtnPrevSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            BtnPrevSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnPrevSearch.ForeColor = System.Drawing.Color.White;
            BtnPrevSearch.Image = Properties.Resources.icon_prev;
            BtnPrevSearch.Location = new System.Drawing.Point(231, 5);
            BtnPrevSearch.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            BtnPrevSearch.Name = "BtnPrevSearch";
            BtnPrevSearch.Size = new System.Drawing.Size(36, 47);
            BtnPrevSearch.TabIndex = 8;
            BtnPrevSearch.Tag = "Find previous (Shift+Enter)";
            BtnPrevSearch.UseVisualStyleBackColor = true;
            BtnPrevSearch.Click += BtnPrevSearch_Click;
            //
            // BtnCloseSearch
            //
            BtnCloseSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            BtnCloseSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnCloseSearch.ForeColor = System.Drawing.Color.White;
            BtnCloseSearch.Image = Properties.Resources.icon_close;
            BtnCloseSearch.Location = new System.Drawing.Point(326, 5);
            BtnCloseSearch.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            BtnCloseSearch.Name = "BtnCloseSearch";
            BtnCloseSearch.Size = new System.Drawing.Size(36, 47);
            BtnCloseSearch.TabIndex = 7;
            BtnCloseSearch.Tag = "Close (Esc)";
            BtnCloseSearch.UseVisualStyleBackColor = true;
            BtnCloseSearch.Click += BtnCloseSearch_Click;
            //
            // TxtSearch
            //
            TxtSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TxtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TxtSearch.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            TxtSearch.Location = new System.Drawing.Point(23, 16);
            TxtSearch.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            TxtSearch.Name = "TxtSearch";
            TxtSearch.Size = new System.Drawing.Size(199, 28);
            TxtSearch.TabIndex = 6;
            TxtSearch.KeyDown += TxtSearch_KeyDown;
            //
            // FrmMenus
            //
            Appearance.BackColor = System.Drawing.Color.FromArgb(235, 240, 247);
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(10F, 22F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1220, 665);
            Controls.Add(PanelSearch);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            LookAndFeel.UseDefaultLookAndFeel = false;
            Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            Name = "FrmMenus";
            Padding = new System.Windows.Forms.Padding(14, 16, 14, 16);
            Text = "菜单";
            Load += FrmMenus_Load;
            MouseMove += FrmMenus_MouseMove;
            PanelSearch.ResumeLayout(false);
            PanelSearch.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
