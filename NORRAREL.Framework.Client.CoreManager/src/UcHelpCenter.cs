/*
 * The "帮助中心" link in the main window's title bar: a click raises OnHelperCenter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 帮助中心
    /// </summary>
    public class UcHelpCenter : UserControl
    {
        /// <summary>
        /// 点击时执行
        /// </summary>
        public event Action OnHelperCenter;

        public UcHelpCenter()
        {
            Label label = new Label
            {
                Dock = DockStyle.Fill,
                Text = "帮助中心",
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                Cursor = Cursors.Hand
            };
            label.Click += (s, e) => OnHelperCenter?.Invoke();
            Controls.Add(label);
        }
    }
}
