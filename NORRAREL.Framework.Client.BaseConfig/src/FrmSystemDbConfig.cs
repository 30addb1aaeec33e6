/*
 * Shows one UcSystemDbConfig control filling the whole form, built by the constructor through
 * InitializeComponent; both Load handlers do nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using NORRAREL.Framework.Client.CoreManager;
using System.Data.SQLite;
using Smart.Data;
using Security.Model;
using Security.ClientService;
using DevExpress.XtraEditors;

namespace NORRAREL.Framework.Client.BaseConfig
{
    public class FrmSystemDbConfig : FrmBase
    {
        private IContainer components = null;

        public UcSystemDbConfig ucSystemDbConfig;

        public FrmSystemDbConfig()
        {
            InitializeComponent();
        }        

        private void FrmConfig_Load(object sender, EventArgs e)
        {

        }

        private void ucSystemDbConfig_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components stays null in this class, so the check skips it and only base cleanup
            // runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while the child is set up and added; font, names and caption come
        /// from the string table by index.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSystemDbConfig = new UcSystemDbConfig();
            this.SuspendLayout();
            // 
            // ucSystemDbConfig
            // 
            this.ucSystemDbConfig.Dock = DockStyle.Fill;
            this.ucSystemDbConfig.Font = new Font(Resources.StringTable.GetString(40), 9F);
            this.ucSystemDbConfig.Location = new Point(0, 0);
            this.ucSystemDbConfig.Name = Resources.StringTable.GetString(478);
            this.ucSystemDbConfig.Size = new Size(472, 308);
            this.ucSystemDbConfig.TabIndex = 0;
            this.ucSystemDbConfig.Load += new EventHandler(this.ucSystemDbConfig_Load);
            // 
            // FrmSystemDbConfig
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(472, 308);
            this.Controls.Add(this.ucSystemDbConfig);
            this.Name = Resources.StringTable.GetString(514);
            this.Text = Resources.StringTable.GetString(552);
            this.Load += new EventHandler(this.FrmConfig_Load);
            this.ResumeLayout(false);
        }
    }
}
