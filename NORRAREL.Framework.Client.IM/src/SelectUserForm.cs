/*
 * 选择网点成员：列出网点的用户及其在线状态（网点在线状态服务），勾选后加入群成员。
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using C5.CRM.Service.Contract.Model;

namespace NORRAREL.Framework.Client.IM
{
    public class SelectUserForm : Form
    {
        private readonly CheckedListBox lstUsers = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        private readonly Button btnOK = new Button { Dock = DockStyle.Bottom, Text = "选择", Height = 28 };
        private List<OnlineStatus> _users = new List<OnlineStatus>();

        /// <summary>
        /// 选中的网点成员
        /// </summary>
        public event Action<List<OnlineStatus>> selectWaybillno;

        public SelectUserForm(string stationCode, string url, string waybillNo)
        {
            Size = new Size(300, 400);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(lstUsers);
            Controls.Add(btnOK);
            btnOK.Click += btnOK_Click;
            Refresh(stationCode, url, waybillNo);
        }

        /// <summary>
        /// 显示另一个网点的成员
        /// </summary>
        public void Refresh(string stationCode, string url, string waybillNo)
        {
            Text = "网点成员-" + stationCode;
            lstUsers.Items.Clear();
            _users = QueryStationUsers(stationCode);
            foreach (OnlineStatus user in _users)
            {
                lstUsers.Items.Add(user.UserName + "(" + user.UserCode + ") " + user.Role + " " + user.State);
            }
        }

        private static List<OnlineStatus> QueryStationUsers(string stationCode)
        {
            try
            {
                string webUrl = ServiceConfigs.GetServiceElement("SC.WebService").ServiceAddress + "/thc/queryAuthCenter/getStationOnlineStatus";
                HttpStationOnlneReqsInfo req = new HttpStationOnlneReqsInfo();
                req.StationCodes[0] = stationCode;
                req.StationCodes[1] = "";
                BodyResponse<HttpOnlineStatusRespInfo> result = EncryptHttpHelper.OpenHttpRequest<HttpOnlineStatusRespInfo, HttpStationOnlneReqsInfo>(webUrl, req);
                if (result != null && result.status == "1" && result.Data != null && result.Data.OnlineStates != null)
                {
                    return result.Data.OnlineStates;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("获取网点成员异常：" + ex.Message);
            }
            return new List<OnlineStatus>();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var selected = new List<OnlineStatus>();
            foreach (int index in lstUsers.CheckedIndices)
            {
                selected.Add(_users[index]);
            }
            if (selectWaybillno != null)
            {
                selectWaybillno(selected);
            }
            Close();
        }
    }
}
