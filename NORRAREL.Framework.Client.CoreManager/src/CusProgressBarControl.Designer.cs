using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace NORRAREL.Framework.Client.CoreManager
{
    partial class CusProgressBarControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            //// 
            //// progressBarControl1 
            //// 
            this.progressBarControl1.Location = new System.Drawing.Point(16, 23);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(248, 17);
            this.progressBarControl1.TabIndex = 2;
            //// 
            //// CusProgressBarControl 
            //// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.progressBarControl1);
            this.Name = "CusProgressBarControl";
            this.Size = new System.Drawing.Size(279, 66);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion

        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
    }
}
