/*
 * Lists the active users of one or two stations and, on double-click, asks the main form to open a
 * chat with the chosen user about the current waybill. The constructor lays out the form and then
 * calls Refresh. Refresh stores the waybill number in a field that the double-click handler reads
 * later. A later Refresh call therefore changes both the listed users and the waybill that new
 * chats are tied to.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C5.Mdm.Client.Service;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 网点在线聊天：列出网点（及所属分部）的人员，双击打开与其关于运单的会话
    /// </summary>
    public class FrmChatList : FrmBase
    {
        internal readonly ListBox lstUsers = new ListBox();
        /// <summary>
        /// Set by Refresh and read by the double-click handler when it builds the chat key.
        /// </summary>
        private string waybillNo;

        public FrmChatList(string stationCodes, string branchStationCode, string waybillNo)
        {
            this.ClientSize = new Size(320, 420);
            this.StartPosition = FormStartPosition.CenterScreen;
            lstUsers.Dock = DockStyle.Fill;
            lstUsers.DisplayMember = "Text";
            lstUsers.DoubleClick += lstUsers_DoubleClick;
            this.Controls.Add(lstUsers);
            Refresh(stationCodes, branchStationCode, waybillNo);
        }

        /// <summary>
        /// 按网点重新加载人员
        /// </summary>
        public void Refresh(string stationCodes, string branchStationCode, string waybillNo)
        {
            this.waybillNo = waybillNo;
            this.Text = "网点在线聊天 " + stationCodes + " " + waybillNo;
            lstUsers.Items.Clear();
            // Stations are read in this order, the given codes first and then the branch code. A
            // null or empty code is skipped. Nothing removes duplicates, so if both codes are the
            // same, each user is listed twice.
            foreach (string stationCode in new[] { stationCodes, branchStationCode })
            {
                if (string.IsNullOrEmpty(stationCode)) continue;
                // each station's own users: UserDataService.FindUser keeps one station's users under one cache key
                DataTable users = MdmDaoFactory.CreateInstance<C5.Mdm.Client.Service.IDao.IEmployeeDao>().FindAllUser(stationCode, false);
                if (users == null) continue;
                // Only rows whose status column equals 1 are added. For station "S1", code "A1"
                // and name "Li", the shown Text is "S1 A1 Li", displayed through DisplayMember.
                foreach (DataRow row in users.Select("status=1"))
                {
                    lstUsers.Items.Add(new ChatUser { Code = Convert.ToString(row["code"]), Text = stationCode + " " + row["code"] + " " + row["name"] });
                }
            }
        }

        private void lstUsers_DoubleClick(object sender, EventArgs e)
        {
            ChatUser user = lstUsers.SelectedItem as ChatUser;
            if (user != null && FrmMainParent.GetFrmMain != null)
            {
                // The chat key is the user code, then "?WaybillNo=", then the number, so "A1" and
                // "123" give "A1?WaybillNo=123". Nothing happens when nothing is selected or no
                // main form is available.
                FrmMainParent.GetFrmMain.CreateChatForm(user.Code + "?WaybillNo=" + waybillNo);
            }
        }

        /// <summary>
        /// Pairs the code that is passed to the chat with the Text that the list box shows.
        /// </summary>
        private class ChatUser
        {
            public string Code { get; set; }
            public string Text { get; set; }
        }
    }
}
