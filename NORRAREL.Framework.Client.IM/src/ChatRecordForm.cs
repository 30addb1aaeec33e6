/*
 * 聊天记录窗口：按页显示与好友的聊天记录（从新到旧翻页），记录来自聊天记录持久化器。
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.IM
{
    public class ChatRecordForm : CCWin.CCSkinMain
    {
        /// <summary>
        /// A page shorter than this is treated as the last: 20 records enable 较早, while 7 disable
        /// it.
        /// </summary>
        private const int PageSize = 20;
        private readonly IChatRecordPersister _persister;
        private readonly NorrarelUser _userme;
        private readonly NorrarelUser _user;
        private readonly Font messageFont = new Font(ImConstDefine.FontName, 9F);
        /// <summary>
        /// 1-based. ShowPage sets it before the request so OnGetPage can label the reply.
        /// </summary>
        private int pageIndex = 1;

        private SkinChatRichTextBox chatBox_record;
        private Button btnPrev;
        private Button btnNext;
        private Label lblPage;

        /// <summary>
        /// 显示 persister 取到的记录（serverPersister 为服务端推送的记录）
        /// </summary>
        public ChatRecordForm(IChatRecordPersister serverPersister, IChatRecordPersister persister, NorrarelUser userme, NorrarelUser user, Point location, Size size, Form owner)
        {
            InitializeComponent();
            _persister = persister;
            _userme = userme;
            _user = user;
            StartPosition = FormStartPosition.Manual;
            Location = location;
            Size = size;
            Owner = owner;
            Text = "聊天记录-" + (string.IsNullOrEmpty(user.DisplayName) ? user.NicName : user.DisplayName);
            // Pages arrive through the persister's GetPage event rather than as a return value;
            // the handler is removed on FormClosed.
            _persister.GetPage += OnGetPage;
            // The first page is requested on Load, once the window has a handle that Invoke can
            // use.
            Load += (sender, e) => ShowPage(1);
        }

        private void ShowPage(int index)
        {
            pageIndex = index;
            _persister.GetChatRecordPage(ChatRecordTimeScope.All, _userme.UserID, _user.UserID, PageSize, index);
        }

        private void OnGetPage(ChatRecordPage page)
        {
            Action show = () =>
            {
                chatBox_record.Clear();
                lblPage.Text = "第" + pageIndex + "页";
                // Runs before the null check, so a null page still clears the box and disables 较早.
                btnNext.Enabled = page != null && page.Content.Count >= PageSize;
                if (page == null)
                {
                    return;
                }
                // Appends from the last record to the first, reversing the list's order in the
                // box; records without Content are skipped.
                for (int i = page.Content.Count - 1; i >= 0; i--)
                {
                    ChatMessageRecord record = page.Content[i];
                    if (record.Content == null)
                    {
                        continue;
                    }
                    // Any speakerID other than yours is shown under the other user's name; your
                    // headers are green, theirs blue.
                    bool mine = record.speakerID == _userme.UserID;
                    NorrarelUser speaker = mine ? _userme : _user;
                    string name = string.IsNullOrEmpty(speaker.DisplayName) ? speaker.NicName : speaker.DisplayName;
                    chatBox_record.AppendRichText(name + " " + record.occureTime, new Font(messageFont, FontStyle.Regular), mine ? Color.Green : Color.Blue);
                    chatBox_record.AppendText("\r\n");
                    chatBox_record.AppendChatBoxContent(record.Content);
                    chatBox_record.AppendText("\n");
                }
            };
            try
            {
                // A reply that arrives after the window is disposed is ignored. Other failures
                // while showing the page are logged, not rethrown.
                if (IsDisposed)
                {
                    return;
                }
                if (InvokeRequired)
                {
                    Invoke(show);
                }
                else
                {
                    show();
                }
            }
            catch (Exception ex)
            {
                Logger.Write("显示聊天记录异常:" + ex.Message);
            }
        }

        /// <summary>
        /// Builds the controls in code. 较新 steps back only when above page 1, and 较早 always
        /// requests the next page. GetPage is unsubscribed on close so the persister stops calling
        /// this window.
        /// </summary>
        private void InitializeComponent()
        {
            chatBox_record = new SkinChatRichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BackColor = Color.White };
            Panel bar = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            btnPrev = new Button { Text = "较新", Dock = DockStyle.Left, Width = 70 };
            btnNext = new Button { Text = "较早", Dock = DockStyle.Right, Width = 70 };
            lblPage = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            bar.Controls.Add(lblPage);
            bar.Controls.Add(btnPrev);
            bar.Controls.Add(btnNext);
            Controls.Add(chatBox_record);
            Controls.Add(bar);
            btnPrev.Click += (sender, e) => { if (pageIndex > 1) ShowPage(pageIndex - 1); };
            btnNext.Click += (sender, e) => ShowPage(pageIndex + 1);
            FormClosed += (sender, e) => _persister.GetPage -= OnGetPage;
        }
    }
}
