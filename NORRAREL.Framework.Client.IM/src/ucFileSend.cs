/*
 * 文件发送/下载条：显示文件名和进度；发送时把文件作为文件消息发给对方，完成或取消后隐藏。
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NIM;
using NIM.Nos;
using NIM.Session;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.IM
{
    public class ucFileSend : UserControl
    {
        private readonly Label lblFile = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        private readonly ProgressBar progress = new ProgressBar { Dock = DockStyle.Right, Width = 90 };
        private readonly Button btnSend = new Button { Dock = DockStyle.Right, Width = 50, Text = "发送" };
        private readonly Button btnCancel = new Button { Dock = DockStyle.Right, Width = 50, Text = "取消" };
        private string _filename;
        private NorrarelUser _user;
        private int _type;

        /// <summary>
        /// 隐藏：要在聊天记录中显示的文字（可为空）
        /// </summary>
        public event Action<string> HideForm;

        /// <summary>
        /// 是否正在发送
        /// </summary>
        public event Action<bool> SetProgress;

        public ucFileSend()
        {
            Controls.Add(lblFile);
            Controls.Add(progress);
            Controls.Add(btnSend);
            Controls.Add(btnCancel);
            btnSend.Click += btnSend_Click;
            btnCancel.Click += (sender, e) => OnHideForm("");
        }

        /// <summary>
        /// type：0 下载文件，1 发送文件给 user
        /// </summary>
        public void InitForm(string filename, NorrarelUser user, Image image, int type)
        {
            _filename = filename;
            _user = user;
            _type = type;
            lblFile.Text = Path.GetFileName(filename);
            progress.Value = 0;
            btnSend.Visible = type == 1;
            btnSend.Enabled = true;
            btnCancel.Visible = type == 1;
        }

        public void ShowProgress(long total, long current, string text)
        {
            progress.Value = total <= 0 ? 0 : (int)Math.Min(100, current * 100 / total);
            if (_type == 0 && total > 0 && current >= total)
            {
                OnHideForm(text);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                btnSend.Enabled = false;
                btnCancel.Visible = false;
                if (SetProgress != null)
                {
                    SetProgress(true);
                }
                NIMFileMessage message = new NIMFileMessage();
                message.SessionType = NIMSessionType.kNIMSessionTypeP2P;
                message.ReceiverID = _user.NicName;
                message.LocalFilePath = _filename;
                message.FileAttachment = new NIMMessageAttachment();
                message.FileAttachment.DisplayName = Path.GetFileNameWithoutExtension(_filename);
                message.FileAttachment.FileExtension = Path.GetExtension(_filename);
                TalkAPI.OnSendMessageCompleted += OnSendMessageCompleted;
                TalkAPI.SendMessage(message, data => BeginInvoke(new Action(() => ShowProgress(data.TotalSize, data.CurrentSize, ""))));
            }
            catch (Exception ex)
            {
                Logger.Write("发送文件：" + ex.Message);
                OnHideForm("");
            }
        }

        private void OnSendMessageCompleted(object sender, MessageArcEventArgs args)
        {
            if (args.ArcInfo.TalkId != _user.NicName)
            {
                return;
            }
            TalkAPI.OnSendMessageCompleted -= OnSendMessageCompleted;
            string name = Path.GetFileName(_filename);
            BeginInvoke(new Action(() => OnHideForm(args.ArcInfo.Response == ResponseCode.kNIMResSuccess ? "[文件]" + name + " 已发送" : "[文件]" + name + " 发送失败")));
        }

        private void OnHideForm(string text)
        {
            if (SetProgress != null)
            {
                SetProgress(false);
            }
            if (HideForm != null)
            {
                HideForm(text);
            }
        }
    }
}
