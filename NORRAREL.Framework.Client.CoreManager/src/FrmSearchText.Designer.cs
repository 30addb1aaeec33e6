using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    partial class FrmSearchText
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(10F, 22F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(414, 440);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Margin = new Padding(6, 8, 6, 8);
            base.Name = "FrmSearchText";
            this.Text = "FrmSearchText";
            this.Load += OnLoad;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
