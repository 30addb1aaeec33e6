namespace C5.ET.Client.ElectronicTicket
{
    partial class FrmTicketUserFlatform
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.ucTicketPlatform1 = new C5.ET.Client.ElectronicTicket.UserControl.UcTicketPlatform();
            this.SuspendLayout();
            // 
            // ucTicketPlatform1
            // 
            this.ucTicketPlatform1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTicketPlatform1.FrmBase = null;
            this.ucTicketPlatform1.Location = new System.Drawing.Point(0, 0);
            this.ucTicketPlatform1.Name = "ucTicketPlatform1";
            this.ucTicketPlatform1.Size = new System.Drawing.Size(1145, 554);
            this.ucTicketPlatform1.TabIndex = 0;
            // 
            // FrmTicketUserFlatform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1145, 554);
            this.Controls.Add(this.ucTicketPlatform1);
            this.Name = "FrmTicketUserFlatform";
            this.Text = "优惠券平台";
            this.Load += new System.EventHandler(this.FrmTicketUserFlatform_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private UserControl.UcTicketPlatform ucTicketPlatform1;
    }
}
