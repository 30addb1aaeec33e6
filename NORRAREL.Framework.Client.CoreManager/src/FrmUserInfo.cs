/*
 * The user card that the station main window shows while the mouse is over the head picture: the
 * signed-in user's name, work number and station, and the head picture, which a click replaces
 * with a chosen image (UpdateHeadImg). Once the mouse has left the picture (IsFMove), the system
 * clock's tick hides the card when the mouse is not over it either.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class FrmUserInfo : Form
    {
        private readonly PictureBox picHead;
        private readonly Label lblUser;
        private readonly Label lblStation;

        /// <summary>
        /// 更换头像：文件名，图片
        /// </summary>
        public event Action<string, Image> UpdateHeadImg;

        /// <summary>
        /// 鼠标已移出头像
        /// </summary>
        public bool IsFMove { get; set; }

        public FrmUserInfo()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.White;
            ClientSize = new Size(240, 80);
            picHead = new PictureBox { Location = new Point(8, 8), Size = new Size(64, 64), BackgroundImageLayout = ImageLayout.Stretch, Cursor = Cursors.Hand };
            picHead.Click += picHead_Click;
            lblUser = new Label { Location = new Point(80, 14), AutoSize = true };
            lblStation = new Label { Location = new Point(80, 44), AutoSize = true };
            Controls.Add(picHead);
            Controls.Add(lblUser);
            Controls.Add(lblStation);
        }

        /// <summary>
        /// 显示位置和用户信息
        /// </summary>
        public void SetUserData(Point location)
        {
            Location = location;
            AuthUserInfo user = AuthManager.AuthUserInfo;
            if (user != null)
            {
                lblUser.Text = user.UserName + "(" + user.UserCode + ")";
                lblStation.Text = user.StationName;
            }
        }

        public void SetUserImage(Image image)
        {
            picHead.BackgroundImage = image;
        }

        /// <summary>
        /// 系统时钟走动时执行
        /// </summary>
        public void DoTimer()
        {
            if (!IsFMove || IsDisposed || !IsHandleCreated)
            {
                return;
            }
            BeginInvoke(new Action(() =>
            {
                if (Visible && !Bounds.Contains(Cursor.Position))
                {
                    Hide();
                }
            }));
        }

        private void picHead_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                Image image = Image.FromFile(dialog.FileName);
                picHead.BackgroundImage = image;
                UpdateHeadImg?.Invoke(dialog.FileName, image);
            }
        }
    }
}
