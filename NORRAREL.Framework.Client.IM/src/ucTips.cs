/*
 * 提示条：点击关闭后隐藏。
 */
using System;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.IM
{
    public class ucTips : UserControl
    {
        private readonly Button btnClose = new Button { Dock = DockStyle.Right, Width = 24, Text = "×" };

        /// <summary>
        /// 隐藏：要弹出显示的文字（可为空）
        /// </summary>
        public event Action<string> HideForm;

        public ucTips()
        {
            Controls.Add(btnClose);
            btnClose.Click += (sender, e) => { if (HideForm != null) HideForm(""); };
        }
    }
}
