namespace NORRAREL.Framework.Cef.Core
{
    public sealed partial class FrmCefSharp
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
            this.SuspendLayout();
            // 
            // FrmCefSharp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(666, 554);
            this.Name = "FrmCefSharp";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCefSharp_FormClosing_1);
            this.Load += new System.EventHandler(this.FrmCefSharp_Load);
            this.Shown += new System.EventHandler(this.FrmCefSharp_Shown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
