/*
 * 加入群的窗体：显示要加入的群的资料。
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESBasic.ObjectManagement.Forms;
using NIM.Team;

namespace NORRAREL.Framework.Client.IM
{
    public class JoinGroupForm : Form, IManagedForm<string>
    {
        private readonly NIMTeamInfo _team;

        public JoinGroupForm(NIMTeamInfo team)
        {
            _team = team;
            Text = "加入群";
            ClientSize = new Size(300, 140);
            StartPosition = FormStartPosition.CenterScreen;
            Label lblTeam = new Label { Dock = DockStyle.Fill, Text = team.Name + "(" + team.TeamId + ")\r\n" + team.Introduce };
            Controls.Add(lblTeam);
        }

        public string FormID
        {
            get { return _team.TeamId; }
        }
    }
}
