/*
 * A borderless popup list for picking a group member: SetUser fills it with a fixed first entry
 * followed by each member's display name, SetPoint positions it, and a click or Enter on a member
 * entry passes that entry's text to AfterSelect and hides the form. The saved point is applied
 * again on Load, so SetPoint can be called before the form is first shown.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.IM
{
    public partial class Group_Form : FrmBase
    {
        private Point point;
        private NorrarelUser my;
        private List<NorrarelUser> ListUser=new List<NorrarelUser>();
        /// <summary>
        /// Receives the chosen entry's display text, not the user object; if null, selecting only
        /// hides the form.
        /// </summary>
        public Action<string> AfterSelect;
        public Group_Form(NorrarelUser _my)
        {
            InitializeComponent();
            my = _my;
        }

        private void Group_Form_Load(object sender, EventArgs e)
        {
            this.Location = point;
        }

        public void SetPoint(int x, int y)
        {
            try {
                this.Location = point = new Point(x, y);
            }
            catch (Exception ex) {
                Framework.Core.Logger.Write("编辑群成员,设置窗体坐标出错;"+ex.Message);
            }
        }

        public void SetUser(List<NorrarelUser> _listuser)
        {
            try {
                this.ListUser = _listuser;
                lcUser.Items.Clear();
                // Index 0 is a prompt entry that SelectUser ignores.
                lcUser.Items.Add("需要@的人...");
                foreach (NorrarelUser user in _listuser)
                {
                    // Matching is by NicName, so every member sharing the current user's nickname
                    // is left out.
                    if (user.NicName == my.NicName) continue;
                    string item = user.DisplayName;
                    lcUser.Items.Add(item);
                }
            }
            catch (Exception ex) {
                Framework.Core.Logger.Write("编辑群成员,设置群成员出错" + ex.Message);
            }
        }

        private void SelectUser()
        {
            // Skips both -1 (nothing selected) and 0 (the prompt entry).
            if (lcUser.SelectedIndex <= 0) return;
            string selectedItem = lcUser.SelectedItem.ToString();
            if (AfterSelect != null)
            {
                AfterSelect(selectedItem);
            }
            this.Hide();
        }

        private void lcUser_Click(object sender, EventArgs e)
        {
            SelectUser();
        }

        private void lcUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                SelectUser();
            }
        }
    }
}
