/*
 * 系统通知窗体：由一条通知（NorrarelInformation）决定显示的内容和按钮，在屏幕右下角弹出。
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESBasic.ObjectManagement.Forms;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// Popup window for one NorrarelInformation; the notification object fills in its content and
    /// decides what the view and message-centre actions do.
    /// </summary>
    public class InformationForm : Form, IManagedForm<string>
    {
        private readonly NorrarelInformation _info;

        /// <summary>
        /// Each tick closes the form; its interval and start are left to the notification's
        /// DoTimeOutClose.
        /// </summary>
        public Timer timer1 = new Timer();
        public Button btnView = new Button { Text = "查看" };
        public Button btnInformationCenter = new Button { Text = "消息中心" };
        public Label lblwaybillno = new Label { Font = new Font(ImConstDefine.FontName, 10F, FontStyle.Bold) };
        public Label lbltext = new Label();
        public Label lblview = new Label { Text = "点击查看详情", ForeColor = Color.RoyalBlue, Cursor = Cursors.Hand };
        public PictureBox picBtnClose = new PictureBox { Size = new Size(20, 20), Image = Properties.Resources.btn_close_down, Cursor = Cursors.Hand };

        public InformationForm(NorrarelInformation info)
        {
            _info = info;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(350, 125);
            Text = info.title;
            Panel bar = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            bar.Controls.Add(btnView);
            bar.Controls.Add(btnInformationCenter);
            Controls.Add(lblwaybillno);
            Controls.Add(lbltext);
            Controls.Add(lblview);
            Controls.Add(picBtnClose);
            Controls.Add(bar);
            // With a client width of 350 and an icon width of 20, X = 326 leaves a 4-pixel margin
            // on the right.
            picBtnClose.Location = new Point(ClientSize.Width - 24, 4);
            btnView.Click += (sender, e) => _info.DoViewClick(FormID, this);
            // Unlike the view actions, this button also closes the popup after handing off to the
            // notification.
            btnInformationCenter.Click += (sender, e) => { _info.DoInformationClick(FormID); Close(); };
            lblview.Click += (sender, e) => _info.DoViewClick(FormID, this);
            picBtnClose.Click += (sender, e) => Close();
            timer1.Tick += (sender, e) => Close();
            Load += InformationForm_Load;
        }

        /// <summary>
        /// The notification's ListKey serves as the key under which the form is managed, so each
        /// key maps to one popup.
        /// </summary>
        public string FormID
        {
            get { return _info.ListKey; }
        }

        private void InformationForm_Load(object sender, EventArgs e)
        {
            _info.InitInfoForm(this);
            _info.DoTimeOutClose(this);
            // Placement runs after InitInfoForm so any size change is included; the working area
            // keeps the popup above the taskbar, flush with the bottom-right corner.
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stops the timer's resources from outliving the form.
                timer1.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
