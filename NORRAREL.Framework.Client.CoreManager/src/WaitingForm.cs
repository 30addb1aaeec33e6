/*
 * The wait window that FrmBase.ShowProgress and the pager show through the splash-screen manager:
 * a caption and the description that SetWaitFormDescription sets.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 等待窗体
    /// </summary>
    public class WaitingForm : WaitForm
    {
        /// <summary>
        /// Docked to the top, 28 pixels high, and shows the caption.
        /// </summary>
        private readonly Label lblCaption;
        private readonly Label lblDescription;

        public WaitingForm()
        {
            lblCaption = new Label { Dock = DockStyle.Top, Height = 28, Text = "请稍候", Font = new Font("微软雅黑", 10F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
            lblDescription = new Label { Dock = DockStyle.Fill, Text = "正在加载......", TextAlign = ContentAlignment.MiddleCenter };
            // The Fill label is added before the Top label so that docking gives the caption its
            // strip first and the description fills the remaining space.
            Controls.Add(lblDescription);
            Controls.Add(lblCaption);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 72);
        }

        /// <summary>
        /// Passes the caption to the base WaitForm and then shows it in the label, so both hold the
        /// same text.
        /// </summary>
        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            lblCaption.Text = caption;
        }

        /// <summary>
        /// Same pattern as SetCaption: the base receives the description before the label shows it.
        /// </summary>
        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            lblDescription.Text = description;
        }
    }
}
