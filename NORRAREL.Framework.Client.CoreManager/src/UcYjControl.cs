/*
 * The "IT支持" link in the main window's title bar: a click raises OnYJ.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// IT支持
    /// </summary>
    public class UcYjControl : UserControl
    {
        /// <summary>
        /// 点击时执行
        /// </summary>
        public event Action OnYJ;

        public UcYjControl()
        {
            Label label = new Label
            {
                Dock = DockStyle.Fill,
                Text = "IT支持",
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                Cursor = Cursors.Hand
            };
            label.Click += (s, e) => OnYJ?.Invoke();
            Controls.Add(label);
        }
    }
}
