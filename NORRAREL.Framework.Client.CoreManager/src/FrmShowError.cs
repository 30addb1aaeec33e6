using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 错误显示窗口
    /// </summary>
    public class FrmShowError : XtraForm
    {
        private IContainer components;
        private TextBox textBox1;

        public string Error
        {
            get
            {
                return textBox1.Text;
            }
            set
            {
                textBox1.Text = value;
            }
        }

        public FrmShowError()
        {
            InitializeComponent();
        } 

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Dock = DockStyle.Fill;
            this.textBox1.Location = new Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6882);
            this.textBox1.ScrollBars = ScrollBars.Both;
            this.textBox1.Size = new Size(612, 472);
            this.textBox1.TabIndex = 0;
            // 
            // FrmShowError
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(612, 472);
            this.Controls.Add(this.textBox1);
            this.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6902);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6930);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
