/*
 * The search box in the main window's title bar. Typing asks for menu suggestions
 * (OnShowSearch); Enter opens the menu of that name (OpenMenu) or, when no menu has that name,
 * looks the text up as a waybill number (SearchWayBillNo).
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 菜单和运单号搜索框
    /// </summary>
    public class UcSearchTextbox : UserControl
    {
        private readonly TextBox txtSearch;

        /// <summary>
        /// 搜索运单号
        /// </summary>
        public event Action<string> SearchWayBillNo;

        /// <summary>
        /// 按菜单名打开菜单
        /// </summary>
        public event Action<string> OpenMenu;

        /// <summary>
        /// 显示搜索提示：文本，是否由按键引起
        /// </summary>
        public event Action<string, bool> OnShowSearch;

        public UcSearchTextbox()
        {
            txtSearch = new TextBox
            {
                Dock = DockStyle.Fill,
                BorderStyle = BorderStyle.FixedSingle,
                Font = new Font("微软雅黑", 12F)
            };
            txtSearch.TextChanged += (s, e) => OnShowSearch?.Invoke(txtSearch.Text, false);
            txtSearch.KeyDown += TxtSearch_KeyDown;
            Controls.Add(txtSearch);
            Padding = new Padding(0, 8, 0, 8);
        }

        public override string Text
        {
            get { return txtSearch.Text; }
            set { txtSearch.Text = value; }
        }

        private void TxtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            string text = txtSearch.Text.Trim();
            if (e.KeyCode != Keys.Enter || string.IsNullOrEmpty(text))
            {
                return;
            }
            e.SuppressKeyPress = true;
            if (AuthManager.AuthMenus != null && AuthManager.AuthMenus.Any(p => p.Name == text && p.Leaf))
            {
                OpenMenu?.Invoke(text);
            }
            else
            {
                SearchWayBillNo?.Invoke(text);
            }
        }

        /// <summary>
        /// 清空搜索内容
        /// </summary>
        public void CLearSearchText()
        {
            txtSearch.Text = string.Empty;
        }
    }
}
