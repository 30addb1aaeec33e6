/*
 * Shows a fixed-size waiting screen while version information is fetched, with a background image,
 * an icon and labels laid out by InitializeComponent. On load outside the designer, the labels are
 * rewritten from static configuration: the application title from the selected system, and the
 * server address and header suffix from the network type.
 */
namespace C5.Framework.Client.Updater
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using C5.Framework.Client.Updater.Properties;
    using NORRAREL.Framework.Client.BaseConfig;
    using NORRAREL.Framework.Client.CoreManager;

    public class WaitGetVersionView : UserControl
    {
        private IContainer components;
        private Label labAppName;
        private Label labServer;
        private Label label1;
        private Label lblHeader;
        private PictureBox pictureBox1;

        public WaitGetVersionView()
        {
            this.InitializeComponent();
        }

        private void WaitGetVersionView_Load(object sender, EventArgs e)
        {
            // In the designer, the placeholder texts set by InitializeComponent stay as they are.
            if (!base.DesignMode)
            {
                if (ChooseSystem.SystemName == ChooseSystem.C5System)
                {
                    this.labAppName.Text = "航空分拨C5系统";
                }
                else if (ChooseSystem.SystemName == ChooseSystem.StationManager)
                {
                    this.labAppName.Text = "上海站C1-接收监控系统";
                }
                else
                {
                    this.labAppName.Text = "应用程序:" + Config.AppName;
                }
                // Only the exact NetType "Telecome" selects Config.DownloadUrl; any other value,
                // null included, selects the alternate URL and the other header suffix.
                this.labServer.Text = "服务地址:" + ((ConfigLocal.NetType == "Telecome") ? Config.DownloadUrl : Config.UnicomDownloadUrl);
                if (ConfigLocal.NetType == "Telecome")
                {
                    this.lblHeader.Text = this.lblHeader.Text + "[电信专线]";
                }
                else
                {
                    this.lblHeader.Text = this.lblHeader.Text + "[联通]";
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblHeader = new Label();
            this.pictureBox1 = new PictureBox();
            this.labServer = new Label();
            this.labAppName = new Label();
            this.label1 = new Label();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = Color.Transparent;
            this.lblHeader.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblHeader.ImeMode = ImeMode.NoControl;
            this.lblHeader.Location = new Point(0x14d, 0x3d);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(0x4d, 0x13);
            this.lblHeader.TabIndex = 0x10;
            this.lblHeader.Text = "确保程序是最新版本";
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = Resources.updateLog_01;
            this.pictureBox1.Location = new Point(0x116, 0x35);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x26, 0x22);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0x12;
            this.pictureBox1.TabStop = false;
            this.labServer.BackColor = Color.Transparent;
            this.labServer.ForeColor = Color.Black;
            this.labServer.Location = new Point(0x116, 0xa1);
            this.labServer.MaximumSize = new Size(400, 50);
            this.labServer.Name = "labServer";
            this.labServer.Size = new Size(350, 30);
            this.labServer.TabIndex = 0x15;
            this.labServer.Text = "服务地址：http://203.0.113.10:8090";
            this.labAppName.AutoSize = true;
            this.labAppName.BackColor = Color.Transparent;
            this.labAppName.ForeColor = Color.Black;
            this.labAppName.Location = new Point(0x116, 0x74);
            this.labAppName.Name = "labAppName";
            this.labAppName.Size = new Size(0x89, 13);
            this.labAppName.TabIndex = 20;
            this.labAppName.Text = "应用程序：机源航班流量及载量监控系统";
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("宋体", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(0x116, 0xda);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xb9, 13);
            this.label1.TabIndex = 0x16;
            this.label1.Text = "当前版本信息：3.0.2013.1333R04S01";
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Resources.updatebg_01;
            base.Controls.Add(this.label1);
            base.Controls.Add(this.labServer);
            base.Controls.Add(this.labAppName);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.lblHeader);
            this.Font = new Font("宋体", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "WaitGetVersionView";
            base.Size = new Size(660, 420);
            base.Load += new EventHandler(this.WaitGetVersionView_Load);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
