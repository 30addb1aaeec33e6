/*
 * The "邮箱" link in the main window's title bar: a click raises OnMail.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 邮箱登录
    /// </summary>
    public class UcMailControl : UserControl
    {
        /// <summary>
        /// 点击时执行
        /// </summary>
        public event Action OnMail;

        /// <summary>
        /// 所在页面
        /// </summary>
        public FrmBase FrmBase { get; set; }

        public UcMailControl()
        {
            Label label = new Label
            {
                Dock = DockStyle.Fill,
                Text = "邮箱",
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                Cursor = Cursors.Hand
            };
            label.Click += (s, e) => OnMail?.Invoke();
            Controls.Add(label);
        }
    }
}
