/*
 * Shows an error text in a multiline box that fills the whole form. Callers set Error before
 * showing it, and the text is editable because ReadOnly is left at its default. Unlike the report
 * form, the getter returns the text without trimming.
 */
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
        private TextBox txtError;

        public string Error
        {
            get
            {
                return txtError.Text;
            }
            set
            {
                txtError.Text = value;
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
            this.txtError = new TextBox();
            this.SuspendLayout();
            // 
            // txtError
            // 
            this.txtError.Dock = DockStyle.Fill;
            this.txtError.Location = new Point(0, 0);
            this.txtError.Multiline = true;
            this.txtError.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6882);
            this.txtError.ScrollBars = ScrollBars.Both;
            this.txtError.Size = new Size(612, 472);
            this.txtError.TabIndex = 0;
            // 
            // FrmShowError
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(612, 472);
            this.Controls.Add(this.txtError);
            this.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6902);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6930);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
