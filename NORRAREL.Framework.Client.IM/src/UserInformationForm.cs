/*
 * 用户资料卡：鼠标移到会话列表的头像上时显示该用户的名称、账号、网点、角色和签名。
 */
using System.Drawing;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.IM
{
    public class UserInformationForm : Form
    {
        public UserInformationForm(NorrarelUser user, Point location)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Location = location;
            ClientSize = new Size(240, 110);
            BackColor = Color.White;
            PictureBox head = new PictureBox { Image = user.HeadImage ?? ChatBaseSettings.Singleton.DefaultHeadImage, Location = new Point(8, 8), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.StretchImage };
            Label info = new Label
            {
                Location = new Point(64, 8),
                Size = new Size(170, 96),
                Text = user.DisplayName + "\r\n账号：" + user.NicName + "\r\n" + user.stationName + " " + user.Role + "\r\n" + user.Signature
            };
            Controls.Add(head);
            Controls.Add(info);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
