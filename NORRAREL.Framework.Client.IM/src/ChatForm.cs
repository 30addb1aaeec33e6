/*
 * A one-to-one chat window: the input box collects text and images, and Send splits that content
 * into separate text and image messages. Each piece is shown in the history box with an unread
 * marker and handed to NIM.TalkAPI. Incoming messages come in through HandleReceivedMessage, are
 * marshalled to the UI thread and shown. Each is acknowledged with a read receipt at once, or
 * queued until the user next moves the mouse, types or leaves the box if the window is minimized
 * or unfocused. When the partner reads, OnHasReadChanged replaces every unread marker with a read
 * marker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CCWin.SkinControl;
using ESBasic;
using NORRAREL.Framework.Client.IM.Properties;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// FormID returns the partner's UserID as the string key that IManagedForm&lt;string&gt;
    /// requires; IChatForm is met by the public Append and Handle methods below.
    /// </summary>
    public class ChatForm : CCWin.CCSkinMain, ESBasic.ObjectManagement.Forms.IManagedForm<string>, IChatForm
    {
        #region       构造函数及属性

        /// <summary>
        /// Chat-record side window that toolStripButton1_Click opens and closes; it is placed at
        /// this window's right edge and is also closed when this form closes.
        /// </summary>
        private ChatRecordForm recordform;
        /// <summary>
        /// user is the conversation partner and useme the signed-in account. The collections and
        /// locks are created before InitializeComponent, so they exist even if layout or Initialize
        /// throws. Any exception here is only logged, so callers always get a form back, possibly
        /// only partly set up.
        /// </summary>
        public ChatForm(NorrarelUser user, NorrarelUser useme)
        {
            messageFont = new Font("微软雅黑", 9f);
            _ImageList = new Dictionary<Image, string>();
            locklistRec = new object();
            locklistSend = new object();
            _listmsg = new List<int>();//消息列表
            _listreadmsg = new List<NIM.NIMIMMessage>();
            try
            {
                InitializeComponent();
                _user = user;
                _userme = useme;
                Initialize();//初始化
            }
            catch (Exception ex)
            {
                Logger.Write("聊天窗口打开失败！" + ex.Message);
            }
        }

        /// <summary>
        /// Raised with false and the partner's UserID after each send and after each received
        /// message is shown.
        /// </summary>
        public event ESBasic.CbGeneric<bool, string> LastWordChanged;
        /// <summary>
        /// Raised on LocationChanged with the point 2 px right of this window's right edge and with
        /// this window's height, so a side window can follow it.
        /// </summary>
        public event Action<Point, int> ChangeForm;
        /// <summary>
        /// Raised from OnHasReadChanged with the talk id and the timetag parsed as a 64-bit number.
        /// </summary>
        public event Action<string, long> LastRead;//通知好友最后的消息查看时间戳

        public long lastreadtime { get; set; }//最后的消息查看时间戳

        /// <summary>
        /// Conversation partner. Its NicName is the ReceiverID of outgoing messages and the talk id
        /// matched in send results.
        /// </summary>
        NorrarelUser _user;
        /// <summary>
        /// Signed-in user. OnReceivedMsg compares its UserID with the sender id to tell own
        /// messages from the partner's.
        /// </summary>
        NorrarelUser _userme;
        /// <summary>
        /// 初始化窗口
        /// </summary>
        private void Initialize()
        {
            // Both boxes get the same emotion dictionary; _faceForm_AddFace repeats these two
            // calls when custom faces change.
            try
            {
                chatBoxSend.Initialize(GlobalResourceManager.EmotionDictionary);
                chatBox_history.Initialize(GlobalResourceManager.EmotionDictionary);

                // Removing before adding keeps a single subscription if Initialize runs again. The
                // event is reached through the type, so the subscription lasts until FormClosing
                // removes it.
                NIM.TalkAPI.OnSendMessageCompleted -= SendMessageResultHandler;
                NIM.TalkAPI.OnSendMessageCompleted += SendMessageResultHandler;
                _ImageList.Clear();//用来接收截屏或图片文件
                _listmsg.Clear();//用来表示消息列表
                // Tag keeps the bare name (DisplayName, or NicName when DisplayName is empty)
                // before decoration. Example: DisplayName "D", NicName "n1", stationName "S" give
                // Text "S-D(账号：n1）" and Tag "D".
                lblChatName.Tag = lblChatName.Text = (string.IsNullOrEmpty(_user.DisplayName) ? _user.NicName : _user.DisplayName);
                lblChatQm.Visible = false;
                if (!string.IsNullOrEmpty(_user.NicName))
                {
                    lblChatName.Text = lblChatName.Text + "(账号：" + _user.NicName + "）";
                }
                if (!string.IsNullOrEmpty(_user.stationName))
                {
                    lblChatName.Text = _user.stationName + "-" + lblChatName.Text;
                }
                // The signature label stays hidden unless the partner has a signature.
                if (!string.IsNullOrEmpty(_user.Signature))
                {
                    lblChatQm.Text = _user.Signature;
                    lblChatQm.Visible = true;
                }
                // The head image also becomes the window icon at 64 px; without one, the default
                // head and icon come from ChatBaseSettings.
                if (_user.HeadImage != null)
                {
                    this.pnlImgTx.BackgroundImage = _user.HeadImage;
                    this.Icon = ImageHelper.ConvertToIcon(_user.HeadImage, 64);
                    this.ShowDrawIcon = false; //设置标题栏左侧不显示图标
                    this.ShowIcon = true;
                }
                else
                {
                    this.pnlImgTx.BackgroundImage = ChatBaseSettings.Singleton.DefaultHeadImage;
                    this.Icon = ChatBaseSettings.Singleton.DefaultIcon;
                    this.ShowDrawIcon = false; //设置标题栏左侧不显示图标
                    this.ShowIcon = true;
                }
                //设置窗口标题
                this.Text = _user.DisplayName;
            }
            catch (Exception ex)
            {
                Logger.Write("初始化聊天窗口出错：" + ex.Message);
            }
        }
        private void ChatBox_history_DragEnter(object sender, DragEventArgs e)
        {
        }
        private void ChatBox_history_DragDrop(object sender, DragEventArgs e)
        {
        }
        /// <summary>
        /// Only the first dropped path is examined, and its extension is searched for in the
        /// concatenated extension string. A matching file is decoded and inserted during DragEnter
        /// itself, not on drop. Data that is not a file list gets DragDropEffects.None.
        /// </summary>
        private void ChatBoxSend_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))  //判断拖入的文件格式(文件)
                {
                    e.Effect = DragDropEffects.All;
                    string file = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
                    string FileExt = Path.GetExtension(file);

                    if (".jpg.jpeg.bmp.png.ico.moe.icon".Contains(FileExt))
                    {
                        // The file is read fully into memory and closed before decoding from a
                        // MemoryStream. Any read or decode failure is swallowed, and then nothing
                        // is inserted.
                        byte[] FileByte = null;
                        FileStream file1 = null;
                        MemoryStream ms = null;
                        try
                        {
                            using (file1 = new FileStream(file, FileMode.Open, FileAccess.Read))
                            {
                                int size = (int)file1.Length;
                                FileByte = new byte[size];
                                file1.Read(FileByte, 0, size);
                            }

                            using (ms = new MemoryStream(FileByte))
                            {
                                Image img = Image.FromStream(ms);
                                this.chatBoxSend.InsertImage(img);
                            }
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            if (file1 != null)
                            {
                                file1.Close();
                                file1.Dispose();
                            }

                            if (ms != null)
                            {
                                ms.Close();
                                ms.Dispose();
                            }
                        }
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;  //禁止拖入
                }
            }
            catch (Exception ex)
            {
                Logger.Write("发送文本框拖入事件:" + ex.Message);
            }
        }
        /// <summary>
        /// Dropping is refused; a dragged image was already inserted in DragEnter.
        /// </summary>
        private void ChatBoxSend_DragDrop(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;  //禁止拖入
        }
        /// <summary>
        /// Key for IManagedForm&lt;string&gt;: the partner's UserID.
        /// </summary>
        public string FormID
        {
            get { return _user.UserID; }
        }
        /// <summary>
        /// Covers everything below y=91 with white at alpha 100, 1 px in from each side, so the
        /// area under the header is lightened.
        /// </summary>
        private void ChatForm_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                SolidBrush brush = new SolidBrush(Color.FromArgb(100, 255, 255, 255));//透明度 白色
                g.FillRectangle(brush, new Rectangle(new Point(1, 91), new Size(this.Width - 2, this.Height - 91)));
                brush.Dispose();
            }
            catch (Exception ex)
            {
                Logger.Write("聊天窗口重绘异常:" + ex.Message);
            }
        }
        /// <summary>
        /// Focuses the input box and sets the two send-key menu checks to match
        /// ChatBaseSettings.DefaultSendState. Any other state leaves the designer default, Enter
        /// checked.
        /// </summary>
        private void ChatForm_Shown(object sender, EventArgs e)
        {
            try
            {
                this.chatBoxSend.Focus();
                //默认的快捷键
                if (ChatBaseSettings.Singleton.DefaultSendState == SendState.Enter)
                {
                    CtrlEnterToolStripMenuItem.Checked = false;
                    EnterToolStripMenuItem.Checked = true;
                }
                else if (ChatBaseSettings.Singleton.DefaultSendState == SendState.CtrlEnter)
                {
                    CtrlEnterToolStripMenuItem.Checked = true;
                    EnterToolStripMenuItem.Checked = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("聊天窗口显示异常:" + ex.Message);
            }
        }
        /// <summary>
        /// Closes the record window, drops pending image links and unread-marker positions, and
        /// detaches from the send-result event so the closed form no longer receives it.
        /// </summary>
        private void ChatForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (recordform != null && !recordform.IsDisposed)
                {
                    recordform.Close();
                }
                _ImageList.Clear();//关闭窗口清空
                _listmsg.Clear();
                NIM.TalkAPI.OnSendMessageCompleted -= SendMessageResultHandler;
            }
            catch (Exception ex)
            {
                Logger.Write("聊天窗口关闭异常:" + ex.Message);
            }
        }
        /// <summary>
        /// 按键功能
        /// </summary>
        private void ChatForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this sees Ctrl+V before the focused box does. A clipboard that
            // holds file paths but no image is emptied, so nothing is pasted. While the read-only
            // history box has focus, the paste key is swallowed entirely.
            if (e.KeyData == (Keys.V | Keys.Control))
            {
                if (Clipboard.ContainsFileDropList() && !Clipboard.ContainsImage())
                {
                    Clipboard.Clear(); //将不带图像的复制清空里面的内容
                }
                if (this.chatBox_history.Focused)///当聊天历史记录窗口获得焦点时
                {
                    e.Handled = true; ///屏蔽系统操作
                    e.SuppressKeyPress = true; ///传递窗口消息都废弃
                    ///e.KeyData只读属性,返回该键事件的键码和修饰符标志
                }
            }
        }
        /// <summary>
        /// 快捷方式
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Win32 key-down and system key-down (Alt-combination) message codes; Escape in either
            // one closes the window. Returning false lets every key continue through normal
            // processing.
            const int WM_KEYDOWN = 0x100;
            const int WM_SYSKEYDOWN = 0x104;
            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                switch (keyData)
                {
                    case (Keys.Escape):
                        this.Close();
                        break;
                }
            }
            return false;
        }
        #endregion 构造函数及属性

        #region       方法

        #region        消息发送

        /// <summary>
        /// Only send results whose response code is not 200 and whose talk id equals the partner's
        /// NicName count. That is the same id used as ReceiverID when sending.
        /// </summary>
        private void SendMessageResultHandler(object sender, NIM.MessageArcEventArgs args)
        {
            try
            {
                if ((int)args.ArcInfo.Response != 200 && args.ArcInfo.TalkId == _user.NicName)
                {
                    //发送失败处理
                    this.Invoke(new Action(() => { }));
                }
            }
            catch (Exception ex)
            {
                Logger.Write("发送回执消息:" + ex.Message);
            }
        }

        /// <summary>
        /// 消息显示在聊天窗口
        /// </summary>
        private void AppendChatBoxContent(string userName, DateTime? originTime, ChatBoxContent content, Color color, bool followingWords, bool HasReadMessage)
        {
            // A message counts as offline whenever it has an original timestamp; sends pass null,
            // so they never count.
            this.AppendChatBoxContent(userName, originTime, content, color, followingWords, originTime.HasValue, HasReadMessage);
        }

        /// <summary>
        /// 消息显示在聊天窗口
        /// </summary>
        private void AppendChatBoxContent(string userName, DateTime? originTime, ChatBoxContent content, Color color, bool followingWords, bool offlineMessage, bool HasReadMessage)
        {
            try
            {
                // Each message starts with a header line of name and time unless followingWords is
                // set, which only indents by two spaces. The time is originTime when given and the
                // current time otherwise.
                if (!followingWords)
                {
                    string time = DateTime.Now.ToString();
                    if (originTime.HasValue)
                    {
                        time = originTime.Value.ToString();
                    }
                    this.chatBox_history.AppendRichText(string.Format("{0} {1}", userName, time), new Font(this.messageFont, FontStyle.Regular), color);
                    this.chatBox_history.AppendText("\r\n");
                }
                else
                {
                    this.chatBox_history.AppendText("  ");
                }
                this.chatBox_history.AppendChatBoxContent(content);//追加消息内容
                // Messages passed with HasReadMessage get an unread marker on its own line after
                // the content; InsertHasRead(true) records its position for later replacement.
                if (HasReadMessage)
                {
                    this.chatBox_history.AppendText("\r\n");
                    InsertHasRead(true);
                }
                this.chatBox_history.AppendText("\r\n");
                this.chatBox_history.Select(this.chatBox_history.Text.Length, 0); //将当前插入点定位到最后
                this.chatBox_history.ScrollToCaret();
            }
            catch (Exception ex)
            {
                Logger.Write("消息显示在聊天窗口:" + ex.Message);
            }
        }
        /// <summary>
        /// The header shows only the time of day from ToLongTimeString, while AppendChatBoxContent
        /// shows the full date and time; msg is appended as plain text.
        /// </summary>
        private void AppendMessage(string userName, Color color, string msg)
        {
            try
            {
                DateTime time = DateTime.Now;
                this.chatBox_history.AppendRichText(string.Format("{0} {1}", userName, time.ToLongTimeString()), new Font(this.messageFont, FontStyle.Regular), color);
                this.chatBox_history.AppendText("\r\n");
                this.chatBox_history.AppendText(msg);
                this.chatBox_history.Select(this.chatBox_history.Text.Length, 0); //将当前插入点定位到最后
                this.chatBox_history.ScrollToCaret();
            }
            catch (Exception ex)
            {
                Logger.Write("消息显示在聊天窗口:" + ex.Message);
            }
        }
        /// <summary>
        /// Gray system notice with one extra trailing line break.
        /// </summary>
        public void AppendSysMessage(string msg)
        {
            this.AppendMessage("系统提示", Color.Gray, msg);
            this.chatBox_history.AppendText("\r\n");
        }
        /// <summary>
        /// Centered gray italic divider marking that everything above came from history. Alignment
        /// goes back to left so that later messages are not centered.
        /// </summary>
        public void AppendHistoryMessage()
        {
            this.chatBox_history.SelectionAlignment = HorizontalAlignment.Center;
            this.chatBox_history.AppendText("\r\n");
            this.chatBox_history.Select(this.chatBox_history.Text.Length, 0); //将当前插入点定位到最后
            this.chatBox_history.ScrollToCaret();
            this.chatBox_history.AppendText("\r\n");
            string str = "--以上是历史聊天信息  " + "--";
            this.chatBox_history.AppendRichText(str, new Font(this.messageFont, FontStyle.Italic), Color.Gray);
            this.chatBox_history.AppendText("\r\n");
            this.chatBox_history.AppendText("\r\n");
            this.chatBox_history.SelectionAlignment = HorizontalAlignment.Left;
        }

        /// <summary>
        /// Replaces whatever the input box holds with infoid and a trailing space, then focuses the
        /// box for further typing.
        /// </summary>
        public void AppendInfoId(string infoid)
        {
            try
            {
                chatBoxSend.Text = string.Empty;
                this.chatBoxSend.AppendText(infoid + " ");
                this.chatBoxSend.Focus();
            }
            catch (Exception ex)
            {
                Logger.Write("发送运单号码出错:" + ex.Message);
            }
        }
        /// <summary>
        /// Empty content does nothing. Otherwise the pieces are sent in order, the input box is
        /// cleared, and all image-to-file links are dropped, since every inserted image has been
        /// handled by then.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                ChatBoxContent content = this.chatBoxSend.GetContent();
                if (content.IsEmpty())
                {
                    return;
                }
                this.SplitContent(content);//发送时内容分割
                chatBoxSend.Text = string.Empty;
                this.chatBoxSend.Focus();
                _ImageList.Clear();//清空临时图片
                if (LastWordChanged != null)
                    this.LastWordChanged(false, this._user.UserID);
            }
            catch (Exception ex)
            {
                Logger.Write("消息发送处理异常" + ex.Message);
            }
        }
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="contenttext"></param>
        private void SendMessage(ChatBoxContent contenttext, NIM.NIMMessageType type)
        {
            // Text goes out as a P2P text message to the partner's NicName. An image goes out only
            // if the content's image at position 0 has a file path in _ImageList; otherwise the
            // method returns and nothing is sent.
            try
            {
                switch (type)
                {
                    case NIM.NIMMessageType.kNIMMessageTypeText:
                        NIM.NIMTextMessage sendmsg = new NIM.NIMTextMessage();
                        sendmsg.SessionType = NIM.Session.NIMSessionType.kNIMSessionTypeP2P;
                        sendmsg.ReceiverID = _user.NicName;
                        sendmsg.TextContent = contenttext.Text;
                        NIM.TalkAPI.SendMessage(sendmsg);
                        break;
                    case NIM.NIMMessageType.kNIMMessageTypeImage:
                        string image = null;
                        if (!_ImageList.ContainsKey(contenttext.ForeignImageDictionary[0]))
                        {
                            return;
                        }
                        image = _ImageList[contenttext.ForeignImageDictionary[0]];
                        // Display name and extension come from the local file path, which is also
                        // the upload source.
                        string imagename = Path.GetFileNameWithoutExtension(image);
                        string fileext = Path.GetExtension(image);

                        NIM.NIMImageMessage picmsg = new NIM.NIMImageMessage();
                        picmsg.LocalFilePath = image;
                        picmsg.ImageAttachment = new NIM.NIMImageAttachment();
                        picmsg.ImageAttachment.DisplayName = imagename;
                        picmsg.ImageAttachment.FileExtension = fileext;
                        picmsg.ReceiverID = _user.NicName;
                        picmsg.SessionType = NIM.Session.NIMSessionType.kNIMSessionTypeP2P;

                        // The decoded file is disposed at once; only its Height and Width are kept
                        // for the attachment.
                        using (Image img = Image.FromFile(image))
                        {
                            picmsg.ImageAttachment.Height = img.Height;
                            picmsg.ImageAttachment.Width = img.Width;
                        }
                        NIM.TalkAPI.SendMessage(picmsg);
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("发送消息方法异常:" + ex.Message);
            }
        }
        /// <summary>
        /// 发送消息时分割
        /// </summary>
        private void SplitContent(ChatBoxContent content)
        {
            // Each image sits in Text as a single space at an index listed in PicturePositions.
            // Such a space first sends the text gathered so far, then sends the image stored under
            // that index. Example: Text "ab x" with a picture at 2 sends text "ab", then the
            // image, then text "x".
            try
            {
                char[] contents = content.Text.ToCharArray();
                string context = "";

                for (uint i = 0; i < contents.Length; i++)
                {
                    if (contents[i] == ' ')//如果当前字符是图片在富文本框当中的占位符
                    {
                        foreach (uint pos in content.PicturePositions)//找出当前字符在容器当中的位置
                        {
                            if (i == pos)//存在
                            {
                                InsertSplit(context);
                                InsertSplit(content.ForeignImageDictionary[pos]);
                                context = "";
                            }
                        }
                        // A plain space is kept only inside a text run; one that would start a
                        // run, with context empty, is dropped. The placeholder space is dropped
                        // too, because context was just reset.
                        if (context != "")
                        {
                            context += contents[i].ToString();
                        }
                    }
                    else
                    {
                        context += contents[i].ToString();
                    }
                }
                // Sends the final run; InsertSplit(string) ignores it when it is empty.
                InsertSplit(context);
            }
            catch (Exception ex)
            {
                Logger.Write("消息发送分割:" + ex.Message);
            }
        }
        /// <summary>
        /// 发送图片并显示
        /// </summary>
        /// <param name="context"></param>
        private void InsertSplit(Image context)
        {
            // Wraps the single image as content of one space with the image at position 0, the
            // layout SendMessage reads.
            try
            {
                ChatBoxContent content = new ChatBoxContent();
                content.Text = " ";
                content.Font = new Font(this.messageFont, FontStyle.Regular);
                content.AddForeignImage(0, context);
                content.PicturePositions = new List<uint> { 0 };
                // Images not yet linked to a file, such as pasted or dropped ones or screenshots,
                // are saved as JPEG in SendFile under the application folder, named by the current
                // timestamp. That gives SendMessage a path to upload. The lookup is by Image
                // object reference.
                if (!_ImageList.ContainsKey(content.ForeignImageDictionary[0]))
                {
                    Image img = content.ForeignImageDictionary[0];
                    string ss = AppDomain.CurrentDomain.BaseDirectory + @"SendFile\";
                    FileTools.CreateDir(Path.GetDirectoryName(ss));
                    string file = Path.Combine(ss, SecurityHelper.GetTimeStamp(DateTime.Now) + ".jpg");
                    img.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);

                    _ImageList.Add(img, file);
                }
                //本地发送给自己窗口
                this.AppendChatBoxContent(_userme.DisplayName, null, content, Color.SeaGreen, false, true);
                // The image is already in the history before the send, so a send that returns
                // early still leaves it shown.
                SendMessage(content, NIM.NIMMessageType.kNIMMessageTypeImage);
            }
            catch (Exception ex)
            {
                Logger.Write("发送消息截屏图片:" + ex.Message);
            }
        }

        /// <summary>
        /// 发送文字并显示
        /// </summary>
        /// <param name="context"></param>
        private void InsertSplit(string context)
        {
            try
            {
                // Empty runs are skipped, so content made only of images sends no blank text
                // messages.
                if (context != "")
                {
                    ChatBoxContent content = new ChatBoxContent();
                    content.Text = context;//设置文本
                    content.Font = new Font(this.messageFont, FontStyle.Regular);//设置字体
                    // The six-argument overload passes HasReadMessage as true, so every sent
                    // piece, text or image, gets an unread marker.
                    this.AppendChatBoxContent(_userme.DisplayName, null, content, Color.SeaGreen, false, true);
                    SendMessage(content, NIM.NIMMessageType.kNIMMessageTypeText);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("发送消息文本:" + ex.Message);
            }
        }

        #endregion

        #region       消息接收
        /// <summary>
        /// 处理收到的消息
        /// </summary>
        /// <param name="MessageList">信息列表</param>
        public void HandleReceivedMessage(List<BaseParameter<string, string, DateTime, Object, NIM.NIMIMMessage>> MessageList)
        {
            // Batch path: entries are shown without flashing, then one read receipt is sent for
            // the last entry only, so the list must be non-empty. Arg2 is the sender id, Arg3 the
            // time, Arg4 the display content and Arg5 the raw message.
            foreach (var v in MessageList)
            {
                HandleReceivedMessageInner(v.Arg2, v.Arg3, v.Arg4, v.Arg5, false);
            }

            NIM.Messagelog.MessagelogAPI.SendReceipt(MessageList[MessageList.Count - 1].Arg5, OnSendReceipt);
        }

        /// <summary>
        /// Live path for one message: it is shown with flashing. The receipt is sent now if the
        /// window is restored and focused; otherwise the message is queued in _listreadmsg until
        /// the user interacts with the window.
        /// </summary>
        public void HandleReceivedMessage(string talkID, string sendid, int informationType, DateTime time, object tag, NIM.NIMIMMessage msg)
        {
            HandleReceivedMessageInner(sendid, time, tag, msg, true);
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized || !this.ContainsFocus)
            {
                lock (locklistSend)
                {
                    _listreadmsg.Add(msg);
                }
            }
            else
            {
                NIM.Messagelog.MessagelogAPI.SendReceipt(msg, OnSendReceipt);
            }
        }
        private void HandleReceivedMessageInner(string sendid, DateTime time, object tag, NIM.NIMIMMessage msg, bool flash)
        {
            try
            {
                // Invoke runs the display on the UI thread and blocks the calling thread until it
                // has finished. Errors inside the delegate are swallowed; errors from Invoke
                // itself are logged.
                this.Invoke(new Action(() =>
                {
                    try
                    {
                        // A tag that is not a ChatBoxContent becomes null here.
                        ChatBoxContent content = tag as ChatBoxContent;
                        this.OnReceivedMsg(content, sendid, time);
                        this.FlashChatWindow(flash);
                    }
                    catch (Exception)
                    {
                    }
                }));
            }
            catch (Exception ex)
            {
                Logger.Write("处理收到的消息:" + ex.Message);
            }
        }

        /// <summary>
        /// Flashes only when asked; the batch path passes false.
        /// </summary>
        public void FlashChatWindow(bool flash)
        {
            try
            {
                if (flash)
                {
                    FormHelper.FlashChatWindow(this, true);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("闪烁图标处理异常:" + ex.Message);
            }
        }
        /// <summary>
        /// 收到消息
        /// </summary>
        /// <param name="contenttext"></param>
        /// <param name="sendid"></param>
        /// <param name="otime"></param>
        private void OnReceivedMsg(ChatBoxContent content, string sendid, DateTime? originTime)
        {
            try
            {
                // Messages whose sender is the signed-in account appear in green under its name;
                // all others appear in blue under the partner's name. Both names fall back to
                // NicName when DisplayName is empty.
                if (sendid == _userme.UserID)
                {
                    if (string.IsNullOrEmpty(_userme.DisplayName))
                    {
                        this.AppendChatBoxContent(_userme.NicName, originTime, content, Color.Green, false, false);
                    }
                    else
                    {
                        this.AppendChatBoxContent(_userme.DisplayName, originTime, content, Color.Green, false, false);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(_user.DisplayName))
                    {
                        this.AppendChatBoxContent(this._user.NicName, originTime, content, Color.Blue, false, false);
                    }
                    else
                    {
                        this.AppendChatBoxContent(_user.DisplayName, originTime, content, Color.Blue, false, false);
                    }
                }
                if (LastWordChanged != null)
                    this.LastWordChanged(false, this._user.UserID);
            }
            catch (Exception ex)
            {
                Logger.Write("消息收到处理异常:" + ex.Message);
            }
        }

        /// <summary>
        /// The emotion file's full path is linked to its Image, so sending uploads that file
        /// directly. Add throws if the same Image object is already a key; the exception is logged
        /// after the image has been inserted.
        /// </summary>
        private void _faceForm_SelectFace(object sender, SelectFaceArgs e)
        {
            try
            {
                this.chatBoxSend.InsertImage(e.Img.Image);
                this._ImageList.Add(e.Img.Image, e.Img.FullName);
            }
            catch (Exception ex)
            {
                Logger.Write("选择表情显示到聊天发送框异常:" + ex.Message);
            }
        }
        //自定义的管理表情是发生变化的处理方法
        private void _faceForm_AddFace()
        {
            // Rebuilds both boxes' emotion lookup after the face picker reports a newly added
            // face.
            try
            {
                chatBoxSend.Initialize(GlobalResourceManager.EmotionDictionary);
                chatBox_history.Initialize(GlobalResourceManager.EmotionDictionary);
            }
            catch (Exception ex)
            {
                Logger.Write("表情修改发生变化处理异常:" + ex.Message);
            }
        }
        /// <summary>
        /// 选择表情
        /// </summary>
        private void toolCountenance_Click(object sender, EventArgs e)
        {
            // A new face picker is built on each click and pointed at the built-in and custom
            // image folders. Its lower edge sits on the toolbar top, and it is centered
            // horizontally on a point 30 px into the toolbar.
            try
            {
                BqForm _faceForm = new BqForm(this);//选择表情框
                _faceForm.ImagePath = Application.StartupPath + "\\Images\\Emotions";//表情图片路径
                _faceForm.CustomImagePath = Application.StartupPath + "\\Images\\Custom";//我的图片路径
                _faceForm.CanManage = true;//能够管理          
                _faceForm.ShowDemo = true;//显示示例
                _faceForm.Init(24, 24, 8, 8, 12, 8);
                _faceForm.Selected += _faceForm_SelectFace;
                _faceForm.FaceAdded += _faceForm_AddFace;
                Point p = this.PointToScreen(new Point(skToolMenu.Left + 30 - _faceForm.Width / 2, skToolMenu.Top - _faceForm.Height));
                _faceForm.Show(p.X, p.Y, skToolMenu.Height);
            }
            catch (Exception ex)
            {
                Logger.Write("选择表情框显示异常:" + ex.Message);
            }
        }

        private void ChatForm_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                // Same offset as the record window's first position in toolStripButton1_Click, so
                // a listener can keep that window docked to this one.
                int y = this.Location.Y;//弹窗显示位置 Y
                int x = this.Location.X + this.Width + 2; //弹窗显示位置 X 
                if (this.ChangeForm != null)
                {
                    this.ChangeForm(new Point(x, y), this.Height);//派发事件，通知记录窗体
                }
            }
            catch (Exception ex)
            {
                Logger.Write("聊天窗口改变位置:" + ex.Message);
            }
        }
        #endregion


        #region        图片，文件，截图等发送

        /// <summary>
        /// 捕捉截屏
        /// </summary>
        private void StartCapture()
        {
            // Shows the capture dialog modally. On OK, the captured bitmap is read back from the
            // clipboard, inserted, saved as a timestamped JPEG under SendFile and linked in
            // _ImageList.
            FrmCapture FrmCapture = null;
            try
            {
                FrmCapture = new FrmCapture();
                if (FrmCapture.ShowDialog() == DialogResult.OK)//这句真正的作用是捕捉剪切板
                {
                    IDataObject iData = Clipboard.GetDataObject();//取出剪切板内容
                    if (iData.GetDataPresent(DataFormats.Bitmap))//判断是不是图片类型
                    {
                        Image image = (Bitmap)iData.GetData(DataFormats.Bitmap);//转换成图片类型
                        this.chatBoxSend.InsertImage(image);

                        string ss = AppDomain.CurrentDomain.BaseDirectory + @"SendFile\";
                        FileTools.CreateDir(Path.GetDirectoryName(ss));
                        string file = Path.Combine(ss, SecurityHelper.GetTimeStamp(DateTime.Now) + ".jpg");
                        image.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);

                        _ImageList.Add(image, file);

                        this.chatBoxSend.Focus();//设置光标从当前开始输入内容
                        this.chatBoxSend.ScrollToCaret();//滚动到光标
                        FrmCapture.Close();
                        FrmCapture = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("打开截屏窗口异常:" + ex.Message);
                this.chatBoxSend.Focus();//设置光标从当前开始输入内容
                this.chatBoxSend.ScrollToCaret();//滚动到光标
                FrmCapture.Close();
                FrmCapture = null;
            }
        }
        /// <summary>
        /// 发送文件
        /// </summary>
        private void toolImgFile_Click(object sender, EventArgs e)
        {
            // Delegates to FileSend with a filter for jpg, bmp, gif, png and ico files.
            FileSend("所有支持类型|*.jpg;*.bmp;*.gif;*.png;*.ico");//可以选择很多类型
        }

        /// <summary>
        /// 发送文件
        /// </summary>
        private void FileSend(string Filter)
        {
            // The chosen file is read into memory and decoded from a MemoryStream, so the file is
            // not left locked. The stream stays open because GDI+ needs an image's source stream
            // for the image's lifetime. The original path is linked, so that file itself is
            // uploaded.
            try
            {
                OpenFileDialog shop = new OpenFileDialog();
                shop.Filter = Filter;
                shop.CheckFileExists = true;//验证路径的有效性
                shop.InitialDirectory = @"C:\Users\" + Environment.UserName + @"\Desktop";
                if (shop.ShowDialog() == DialogResult.OK)
                {
                    byte[] FileByte = null;
                    using (FileStream file = new FileStream(shop.FileName, FileMode.Open, FileAccess.Read))
                    {
                        int size = (int)file.Length;
                        FileByte = new byte[size];
                        file.Read(FileByte, 0, size);
                    }
                    MemoryStream ms = new MemoryStream(FileByte);
                    {
                        Image img = Image.FromStream(ms);
                        this.chatBoxSend.InsertImage(img);
                        _ImageList.Add(img, shop.FileName);
                    }
                    this.chatBoxSend.Focus();
                    this.chatBoxSend.ScrollToCaret();
                }
            }
            catch (Exception ex)
            {
                Logger.Write("发送文件异常:" + ex.Message);
            }
        }
        #endregion


        #region    窗体工具栏方法
        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 字体设置
        /// </summary>
        private void toolFont_Click(object sender, EventArgs e)
        {
            // The chosen font becomes both the input box font and messageFont, so later headers
            // and sent text use it; Cancel leaves both unchanged.
            try
            {
                this.fontDialog.Font = this.chatBoxSend.Font;
                this.fontDialog.Color = this.chatBoxSend.ForeColor;
                if (System.Windows.Forms.DialogResult.OK == this.fontDialog.ShowDialog())
                {
                    this.chatBoxSend.Font = fontDialog.Font;
                    this.chatBoxSend.ForeColor = fontDialog.Color;
                    this.messageFont = fontDialog.Font;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("恢复默认的聊天窗口区域异常:" + ex.Message);
            }
        }
        /// <summary>
        /// 屏幕截图
        /// </summary>
        private void toolScreen_Click(object sender, EventArgs e)
        {
            // The capture is copied into a new Bitmap so it stays valid after the capturer is
            // disposed at the end of the using block. It is not linked to a file, so
            // InsertSplit(Image) saves it when it is sent.
            try
            {
                using (ScreenCapturer capturer = new ScreenCapturer())
                {
                    if (capturer.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.chatBoxSend.InsertImage(new Bitmap(capturer.Image));
                        this.chatBoxSend.Focus();//将光标设置到当前的输入上
                        this.chatBoxSend.ScrollToCaret();//滚动到光标
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("砸门个截屏异常:" + ex.Message);
            }
        }
        /// <summary>
        /// 聊天记录窗口
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Works as a toggle. With no record window, or a disposed one, it opens a 400-px-wide
            // one at this window's right edge with the same height; otherwise it closes it.
            // Example: Location (100,50) and Width 628 give (730,50).
            try
            {
                int y = this.Location.Y;//弹窗显示位置 Y
                int x = this.Location.X + this.Width + 2; //弹窗显示位置 X 
                if (recordform == null)
                {
                    recordform = new ChatRecordForm(new ServerChatRecordPersister(), new CustomChatRecordPersister(), _userme, _user, new Point(x, y), new System.Drawing.Size(400, this.Height), this);
                    recordform.Show();
                }
                else if (recordform.IsDisposed)
                {
                    recordform = new ChatRecordForm(new ServerChatRecordPersister(), new CustomChatRecordPersister(), _userme, _user, new Point(x, y), new System.Drawing.Size(400, this.Height), this);
                    recordform.Show();
                }
                else
                {
                    recordform.Close();
                    recordform = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("打开聊天记录界面异常:" + ex.Message);
            }
        }

        #endregion

        #region       右键菜单

        /// <summary>
        /// Restores the send-menu button's normal look when the menu closes, undoing the Pressed
        /// state set on click.
        /// </summary>
        private void SendMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            this.btnSendMenu.StopState = CCWin.SkinControl.StopStates.NoStop;
            this.btnSendMenu.ControlState = CCWin.SkinClass.ControlState.Normal;//重绘成正常状态
        }
        private void btnSendMenu_Click(object sender, EventArgs e)
        {
            this.btnSendMenu.StopState = CCWin.SkinControl.StopStates.Pressed;
            // The menu opens 5 px below the button's bottom edge.
            this.SendMenuStrip.Show(this.btnSendMenu, new Point(0, this.btnSendMenu.Height + 5));
        }
        /// <summary>
        /// Makes Enter the send key at once and stores the choice in the local settings INI file,
        /// section 系统配置, key 默认发送.
        /// </summary>
        private void EnterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CtrlEnterToolStripMenuItem.Checked = false;
            this.EnterToolStripMenuItem.Checked = true;

            ChatBaseSettings.Singleton.DefaultSendState = SendState.Enter;
            INIFileHelper.IniWriteValue("系统配置", "默认发送", "Enter", ChatBaseSettings.Singleton.LocalSettingsPath);
        }

        /// <summary>
        /// Ctrl+Enter counterpart; the two items always end up with exactly one checked.
        /// </summary>
        private void CtrlEnterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CtrlEnterToolStripMenuItem.Checked = true;
            this.EnterToolStripMenuItem.Checked = false;

            ChatBaseSettings.Singleton.DefaultSendState = SendState.CtrlEnter;
            INIFileHelper.IniWriteValue("系统配置", "默认发送", "CtrlEnter", ChatBaseSettings.Singleton.LocalSettingsPath);
        }
        /// <summary>
        /// Any state other than Enter is handled as Ctrl+Enter.
        /// </summary>
        private void chatBoxSend_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //默认是回车
                if (ChatBaseSettings.Singleton.DefaultSendState == SendState.Enter)
                {
                    if (e.KeyData == Keys.Enter)
                    {
                        // The key is not suppressed, so the box still receives Enter after the
                        // send has cleared it; the queued Backspace removes that line break.
                        this.btnSend_Click(sender, e);
                        SendKeys.Send("{BACKSPACE}");
                    }
                }
                else
                {
                    if (e.KeyData == (Keys.Control | Keys.Enter))
                    {
                        this.btnSend_Click(sender, e);
                        SendKeys.Send("{BACKSPACE}");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("发送消息快捷键异常:" + ex.Message);
            }
        }
        /// <summary>
        /// The context menu is chosen on right-button down, before it opens: Copy when non-blank
        /// text is selected, otherwise Paste and Insert image.
        /// </summary>
        private void chatBoxSend_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    if (!string.IsNullOrEmpty(this.chatBoxSend.SelectedText.Trim()))
                    {
                        this.chatBoxSend.ContextMenuStrip = this.CopyMenuStip;
                    }
                    else
                    {
                        this.chatBoxSend.ContextMenuStrip = this.PasteMenuStip;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("发送框右键菜单选择:" + ex.Message);
            }
        }

        /// <summary>
        /// Selected non-blank text gives Copy; a selected GifBox gives Copy and Save image;
        /// anything else gives Clear.
        /// </summary>
        private void chatBox_history_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    if (!string.IsNullOrEmpty(this.chatBox_history.SelectedText.Trim()))
                    {
                        this.chatBox_history.ContextMenuStrip = this.CopyHistoryMenuStip;
                    }
                    else if (chatBox_history.SelectControl is GifBox)
                    {
                        this.chatBox_history.ContextMenuStrip = this.CopyAndSaveHistoryMenuStrip;
                    }
                    else
                    {
                        this.chatBox_history.ContextMenuStrip = this.ClearMenuStrip;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("聊天历史消息框右键菜单:" + ex.Message);
            }
        }
        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies only the text of the selection; images in it are not copied.
                Clipboard.SetText(this.chatBoxSend.SelectedText);
            }
            catch (Exception ex)
            {
                Logger.Write("复制消息发送框选择的信息到剪切板:" + ex.Message);
            }
        }

        private void CopyHistoryStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(this.chatBox_history.SelectedText);
            }
            catch (Exception ex)
            {
                Logger.Write("复制历史消息框的文本信息到剪切板:" + ex.Message);
            }
        }
        private void CopySaveStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Reached through the menu shown only when SelectControl is a GifBox.
                Clipboard.SetImage((chatBox_history.SelectControl as GifBox).Image);
            }
            catch (Exception ex)
            {
                Logger.Write("复制图片到剪切板:" + ex.Message);
            }
        }

        /// <summary>
        /// Saves a Bitmap copy of the selected image as JPEG at the chosen path. A failure shows a
        /// message box as well as being logged.
        /// </summary>
        private void SaveStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GifBox gif = chatBox_history.SelectControl as GifBox;
                using (System.Windows.Forms.SaveFileDialog loSave = new SaveFileDialog())
                {
                    loSave.Title = "保存图片";
                    loSave.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    loSave.Filter = "可用格式(*.jpg)|*.jpg";
                    loSave.AddExtension = true;
                    if (loSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        Bitmap btm = null;
                        MemoryStream ms = null;
                        try
                        {
                            using (ms = new MemoryStream())
                            {
                                btm = new Bitmap(gif.Image);
                                btm.Save(loSave.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                btm.Dispose();
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Write("历史消息框图片保存:" + ex.Message);
                            MessageBox.Show("保存图片失败:" + ex.Message);
                            if (btm != null)
                            {
                                btm.Dispose();
                            }
                        }
                        finally
                        {
                            if (ms != null)
                            {
                                ms.Close();
                                ms.Dispose();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("历史消息框图片保存:" + ex.Message);
            }
        }
        private void ClearStripMenuItem_Click(object sender, EventArgs e)
        {
            // Empties this box's displayed contents only.
            this.chatBox_history.Clear();
        }

        private void PastetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // An image on the clipboard takes precedence over text, and a file list pastes
                // nothing; text goes to the input box through AppendText.
                if (Clipboard.ContainsImage())//剪切板里面有图片
                {
                    Image image = Clipboard.GetImage();
                    if (image != null)
                    {
                        this.chatBoxSend.InsertImage(image);
                    }
                    return;
                }
                else if (Clipboard.ContainsFileDropList())
                {
                    return;
                }
                else if (Clipboard.ContainsText())
                {
                    this.chatBoxSend.AppendText(Clipboard.GetText());
                }
            }
            catch (Exception ex)
            {
                Logger.Write("发送框的粘贴异常:" + ex.Message);
            }
        }
        private void InsertimageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same dialog as the toolbar image button.
            this.toolImgFile_Click(sender, e);//调用发送图片事件
        }
        #endregion


        #region        发送已读回执给服务器

        private void chatBoxSend_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Interacting with the window counts as having seen the queued messages. One
                // receipt, for the newest queued message, is sent and the queue is emptied.
                if (_listreadmsg.Count > 0)
                {
                    lock (locklistSend)
                    {
                        NIM.Messagelog.MessagelogAPI.SendReceipt(_listreadmsg[_listreadmsg.Count - 1], OnSendReceipt);
                        _listreadmsg.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("发送消息窗口消息框鼠标移动:" + ex.Message);
            }
        }
        private void chatBox_history_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Same receipt flush as chatBoxSend_MouseMove.
                if (_listreadmsg.Count > 0)
                {
                    lock (locklistSend)
                    {
                        NIM.Messagelog.MessagelogAPI.SendReceipt(_listreadmsg[_listreadmsg.Count - 1], OnSendReceipt);
                        _listreadmsg.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("历史消息窗口消息框鼠标移动:" + ex.Message);
            }
        }
        private void ChatForm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Same receipt flush as chatBoxSend_MouseMove.
                if (_listreadmsg.Count > 0)
                {
                    lock (locklistSend)
                    {
                        NIM.Messagelog.MessagelogAPI.SendReceipt(_listreadmsg[_listreadmsg.Count - 1], OnSendReceipt);
                        _listreadmsg.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("聊天窗口消息框鼠标移动:" + ex.Message);
            }
        }

        private void chatBoxSend_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Typing also flushes the queued receipt, just as the mouse-move handlers do.
                if (_listreadmsg.Count > 0)
                {
                    lock (locklistSend)
                    {
                        NIM.Messagelog.MessagelogAPI.SendReceipt(_listreadmsg[_listreadmsg.Count - 1], OnSendReceipt);
                        _listreadmsg.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("聊天窗口消息框鼠标移动:" + ex.Message);
            }
        }

        private void ChatBox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Same receipt flush as the handlers above.
                if (_listreadmsg.Count > 0)
                {
                    lock (locklistSend)
                    {
                        NIM.Messagelog.MessagelogAPI.SendReceipt(_listreadmsg[_listreadmsg.Count - 1], OnSendReceipt);
                        _listreadmsg.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("聊天窗口消息框鼠标移动:" + ex.Message);
            }
        }
        #endregion

        #region        消息已读设置
        /// <summary>
        /// 别人已经读了自己的消息
        /// </summary>
        public void OnHasReadChanged(string talk_id, string timetag)
        {
            try
            {
                // The partner has read this side's messages, so all unread markers become read
                // markers before LastRead is raised. A timetag that does not parse as a number
                // throws after the markers have changed; the exception is logged and LastRead is
                // skipped.
                this.InsertHasRead(false);
                if (LastRead != null)
                {
                    LastRead(talk_id, Convert.ToInt64(timetag));
                }
            }
            catch (Exception ex)
            {
                Logger.Write("消息发送过去之后对方已读，处理异常:" + ex.Message);
            }
        }
        /// <summary>
        /// 消息发送回执处理
        /// </summary>
        private void OnSendReceipt(NIM.ResponseCode res, string result)
        {
        }

        /// <summary>
        /// 插入消息是否读取的图片显示选项
        /// </summary>
        /// <param name="breturn">是否是自己发送的消息</param>
        private void InsertHasRead(bool breturn)
        {
            try
            {
                // With breturn true the marker is inserted on the calling thread, the UI thread
                // when called from AppendChatBoxContent. With false the work is marshalled to the
                // UI thread through Invoke.
                if (breturn)
                {
                    lock (locklistRec)
                    {
                        ///插入一个未读的标志
                        PictureBox pic = new PictureBox();
                        pic.BackgroundImage = Resources.noread;
                        pic.Width = 40;
                        pic.Height = 20;
                        pic.BackgroundImageLayout = ImageLayout.Stretch;
                        // Tag 11000 marks unread pictures so the read pass can find them. The text
                        // length after the insert is recorded in _listmsg as the spot for the read
                        // marker.
                        pic.Tag = 11000;//标识是未读类型的
                        this.chatBox_history.InsertControl(pic, this.chatBox_history.Text.Length, 11000);
                        this._listmsg.Add(this.chatBox_history.Text.Length);
                    }
                }
                else
                {
                    //修改时间戳前的标志为已读标志
                    this.Invoke(new Action(() =>
                        {
                            lock (locklistRec)
                            {
                                //将之前未读信息标志去掉
                                for (int i = this.chatBox_history.ListControl.Count - 1; i >= 0; i--)
                                {
                                    // Walking backwards keeps the remaining indices valid if
                                    // disposing a control removes it from ListControl.
                                    if (Convert.ToInt32(this.chatBox_history.ListControl[i].Tag) == 11000)
                                    {
                                        this.chatBox_history.ListControl[i].Dispose();
                                    }
                                }
                                for (int i = 0; i < _listmsg.Count; i++)
                                {
                                    ///插入已读标志显示
                                    PictureBox pic = new PictureBox();
                                    pic.BackgroundImage = Resources.read;
                                    pic.Width = 40;
                                    pic.Height = 20;
                                    pic.BackgroundImageLayout = ImageLayout.Stretch;
                                    pic.Tag = 12000;//标识已读信息
                                    // Adding i shifts each recorded position by the number of read
                                    // markers already inserted in this loop. Example: recorded 10
                                    // and 25 give inserts at 10 and 26.
                                    this.chatBox_history.InsertControl(pic, _listmsg[i] + i, 12000);
                                }
                                // Clearing means a later read notification converts only markers
                                // added after this point.
                                this._listmsg.Clear();
                            }
                        }));
                }
            }
            catch (Exception ex)
            {
                Logger.Write("插入消息是否读取的图片显示选项异常:" + ex.Message);
            }
        }

        #endregion


        #region    富文本消息框

        private void chatBoxSend_FileOrFolderDragDrop(string[] obj)
        {
        }
        private void chatBox_history_FileOrFolderDragDrop(string[] obj)
        {
        }
        #endregion


        #region    语言输入法
        /// <summary>
        /// 语言窗口
        /// </summary>
        private void toollanguage_Click(object sender, EventArgs e)
        {
            try
            {
                // The phrase window is built once and reused until it is disposed. It opens with
                // its lower edge on the toolbar top, centered horizontally on a point 230 px into
                // the toolbar.
                if (this._lanform == null || this._lanform.IsDisposed)
                {
                    this._lanform = new LanguageForm();
                    this._lanform.SelectLanguage += AppendUsedMsg;
                    this._lanform.Settings += ShowLanguageSettings;
                    Point p = this.PointToScreen(new Point(skToolMenu.Left + 230 - _lanform.Width / 2, skToolMenu.Top - _lanform.Height));
                    this._lanform.SetPoint(p.X, p.Y);
                }
                _lanform.Show();
            }
            catch (Exception ex)
            {
                Logger.Write("显示选择输入常用语异常:" + ex.Message);
            }
        }
        /// <summary>
        /// 语言设置窗口
        /// </summary>
        public void ShowLanguageSettings()
        {
            try
            {
                if (this._lansettingsform == null || this._lansettingsform.IsDisposed)
                {
                    this._lansettingsform = new LanguageSettingsForm();
                }
                // Turning TopMost on and then off lifts the settings window above others once
                // without keeping it always on top.
                this._lansettingsform.TopMost = true;
                this._lansettingsform.BringToFront();
                this._lansettingsform.Focus();
                this._lansettingsform.Show();
                this._lansettingsform.TopMost = false;
            }
            catch (Exception ex)
            {
                Logger.Write("语言设置窗口显示异常:" + ex.Message);
            }
        }
        /// <summary>
        /// 发送常用语显示在聊天框当中
        /// </summary>
        /// <param name="msg"></param>
        public void AppendUsedMsg(string msg)
        {
            try
            {
                // The phrase and a space go at the end of the input box, not at the caret.
                this.chatBoxSend.AppendText(msg + " ");
                this.chatBoxSend.Focus();
            }
            catch (Exception ex)
            {
                Logger.Write("发送常用联到聊天框:" + ex.Message);
            }
        }

        /// <summary>
        /// Created by toollanguage_Click; its SelectLanguage event feeds AppendUsedMsg and its
        /// Settings event opens ShowLanguageSettings.
        /// </summary>
        private LanguageForm _lanform;//语言窗口
        /// <summary>
        /// Created on demand by ShowLanguageSettings and reused until disposed.
        /// </summary>
        private LanguageSettingsForm _lansettingsform;//语言设置窗口

        #endregion



        #endregion 方法

        #region        私有变量
        /// <summary>
        /// Header font for history entries and font for sent text; toolFont_Click replaces it.
        /// </summary>
        Font messageFont;
        /// <summary>
        /// Links each inserted Image object, by reference, to the local file uploaded when that
        /// image is sent. Cleared after each send and on close.
        /// </summary>
        Dictionary<Image, string> _ImageList;//截图集合

        /// <summary>
        /// Guards _listmsg and the marker inserts in InsertHasRead.
        /// </summary>
        object locklistRec;
        /// <summary>
        /// Guards _listreadmsg between the live receive path and the receipt flushes.
        /// </summary>
        object locklistSend;
        /// <summary>
        /// Text positions of unread markers waiting for the partner's read notification.
        /// </summary>
        List<int> _listmsg;//插入是否已读图标列表
        /// <summary>
        /// Received messages whose read receipt waits for user interaction; only the last one is
        /// acknowledged.
        /// </summary>
        List<NIM.NIMIMMessage> _listreadmsg;
        #endregion 私有变量


        #region 窗口设计器生成的代码

        /// <summary>
        /// Disposes the designer component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires all event handlers above. KeyPreview is set
        /// so ChatForm_KeyDown sees keys before child controls. The history box is made read-only.
        /// The send button and the Enter and Ctrl+Enter items sit in a drop-down on btnSendMenu,
        /// with Enter checked by default. Five context menu strips are built here, and the two
        /// MouseDown handlers choose among them at right-click time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChatForm));
            this.btnSend = new CCWin.SkinControl.SkinButton();
            this.pnlTx = new CCWin.SkinControl.SkinPanel();
            this.pnlImgTx = new CCWin.SkinControl.SkinPanel();
            this.btnClose = new CCWin.SkinControl.SkinButton();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolImgFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolCountenance = new System.Windows.Forms.ToolStripButton();
            this.toolFont = new System.Windows.Forms.ToolStripButton();
            this.lblChatName = new CCWin.SkinControl.SkinLabel();
            this.chatBoxSend = new CCWin.SkinControl.SkinChatRichTextBox();
            this.chatBox_history = new CCWin.SkinControl.SkinChatRichTextBox();
            this.skToolMenu = new CCWin.SkinControl.SkinToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolScreen = new System.Windows.Forms.ToolStripButton();
            this.toollanguage = new System.Windows.Forms.ToolStripButton();
            this.lblChatQm = new CCWin.SkinControl.SkinLabel();
            this.btnSendMenu = new CCWin.SkinControl.SkinButton();
            this.SendMenuStrip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.EnterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlEnterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyMenuStip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteMenuStip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.PastetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertimageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearMenuStrip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.ClearStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyHistoryMenuStip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.CopyHistoryStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyAndSaveHistoryMenuStrip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.CopySaveStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTx.SuspendLayout();
            this.skToolMenu.SuspendLayout();
            this.SendMenuStrip.SuspendLayout();
            this.CopyMenuStip.SuspendLayout();
            this.PasteMenuStip.SuspendLayout();
            this.ClearMenuStrip.SuspendLayout();
            this.CopyHistoryMenuStip.SuspendLayout();
            this.CopyAndSaveHistoryMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.BackColor = System.Drawing.Color.Transparent;
            this.btnSend.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.btnSend.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSend.DownBack = ((System.Drawing.Image)(resources.GetObject("btnSend.DownBack")));
            this.btnSend.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSend.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSend.Location = new System.Drawing.Point(527, 512);
            this.btnSend.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnSend.MouseBack")));
            this.btnSend.Name = "btnSend";
            this.btnSend.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnSend.NormlBack")));
            this.btnSend.Size = new System.Drawing.Size(69, 24);
            this.btnSend.TabIndex = 149;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // pnlTx
            // 
            this.pnlTx.BackColor = System.Drawing.Color.Transparent;
            this.pnlTx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTx.BackRectangle = new System.Drawing.Rectangle(5, 5, 5, 5);
            this.pnlTx.Controls.Add(this.pnlImgTx);
            this.pnlTx.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlTx.DownBack = null;
            this.pnlTx.Location = new System.Drawing.Point(5, 3);
            this.pnlTx.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTx.MouseBack = null;
            this.pnlTx.Name = "pnlTx";
            this.pnlTx.NormlBack = null;
            this.pnlTx.Palace = true;
            this.pnlTx.Size = new System.Drawing.Size(46, 46);
            this.pnlTx.TabIndex = 148;
            // 
            // pnlImgTx
            // 
            this.pnlImgTx.BackColor = System.Drawing.Color.Transparent;
            this.pnlImgTx.BackgroundImage = Resources.DefaultHead;
            this.pnlImgTx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlImgTx.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlImgTx.DownBack = null;
            this.pnlImgTx.Location = new System.Drawing.Point(3, 2);
            this.pnlImgTx.Margin = new System.Windows.Forms.Padding(0);
            this.pnlImgTx.MouseBack = null;
            this.pnlImgTx.Name = "pnlImgTx";
            this.pnlImgTx.NormlBack = null;
            this.pnlImgTx.Radius = 4;
            this.pnlImgTx.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.pnlImgTx.Size = new System.Drawing.Size(40, 40);
            this.pnlImgTx.TabIndex = 7;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.btnClose.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClose.DownBack = ((System.Drawing.Image)(resources.GetObject("btnClose.DownBack")));
            this.btnClose.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(443, 512);
            this.btnClose.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnClose.MouseBack")));
            this.btnClose.Name = "btnClose";
            this.btnClose.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnClose.NormlBack")));
            this.btnClose.Size = new System.Drawing.Size(69, 24);
            this.btnClose.TabIndex = 146;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.toolStripButton1.Image = Resources.aio_quickbar_register;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(80, 24);
            this.toolStripButton1.Text = "Chat records";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolImgFile
            // 
            this.toolImgFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolImgFile.Image = Resources.aio_quickbar_sendpic;
            this.toolImgFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolImgFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolImgFile.Name = "toolImgFile";
            this.toolImgFile.Size = new System.Drawing.Size(24, 24);
            this.toolImgFile.Text = "Image";
            this.toolImgFile.ToolTipText = "Send image";
            this.toolImgFile.Click += new System.EventHandler(this.toolImgFile_Click);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.AutoSize = false;
            this.toolStripLabel3.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabel3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLabel3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(5, 24);
            this.toolStripLabel3.Text = "toolStripLabel";
            // 
            // toolCountenance
            // 
            this.toolCountenance.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolCountenance.Image = Resources.aio_quickbar_face;
            this.toolCountenance.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolCountenance.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCountenance.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.toolCountenance.Name = "toolCountenance";
            this.toolCountenance.Size = new System.Drawing.Size(24, 24);
            this.toolCountenance.Text = "Emotions";
            this.toolCountenance.ToolTipText = "Choose emotion";
            this.toolCountenance.Click += new System.EventHandler(this.toolCountenance_Click);
            // 
            // toolFont
            // 
            this.toolFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolFont.Image = Resources.aio_quickbar_font;
            this.toolFont.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFont.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.toolFont.Name = "toolFont";
            this.toolFont.Size = new System.Drawing.Size(23, 24);
            this.toolFont.Text = "toolStripButton1";
            this.toolFont.ToolTipText = "Font settings";
            this.toolFont.Click += new System.EventHandler(this.toolFont_Click);
            // 
            // lblChatName
            // 
            this.lblChatName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChatName.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.Anamorphosis;
            this.lblChatName.AutoSize = true;
            this.lblChatName.BackColor = System.Drawing.Color.Transparent;
            this.lblChatName.BorderColor = System.Drawing.Color.White;
            this.lblChatName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChatName.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblChatName.ForeColor = System.Drawing.Color.Black;
            this.lblChatName.ForeColorSuit = true;
            this.lblChatName.Location = new System.Drawing.Point(54, 3);
            this.lblChatName.Name = "lblChatName";
            this.lblChatName.Size = new System.Drawing.Size(50, 25);
            this.lblChatName.TabIndex = 144;
            this.lblChatName.Tag = "Name";
            this.lblChatName.Text = "Name";
            // 
            // chatBoxSend
            // 
            this.chatBoxSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chatBoxSend.BackColor = System.Drawing.Color.White;
            this.chatBoxSend.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chatBoxSend.ContextMenuMode = CCWin.SkinControl.ChatBoxContextMenuMode.None;
            this.chatBoxSend.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chatBoxSend.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.chatBoxSend.Location = new System.Drawing.Point(3, 405);
            this.chatBoxSend.Name = "chatBoxSend";
            this.chatBoxSend.PopoutImageWhenDoubleClick = false;
            this.chatBoxSend.SelectControl = null;
            this.chatBoxSend.SelectControlIndex = 0;
            this.chatBoxSend.SelectControlPoint = new System.Drawing.Point(0, 0);
            this.chatBoxSend.Size = new System.Drawing.Size(622, 101);
            this.chatBoxSend.TabIndex = 141;
            this.chatBoxSend.Text = "";
            this.chatBoxSend.FileOrFolderDragDrop += new CCWin.SkinControl.SkinChatRichTextBox.CbGeneric<string[]>(this.chatBoxSend_FileOrFolderDragDrop);
            this.chatBoxSend.TextChanged += new System.EventHandler(this.chatBoxSend_TextChanged);
            this.chatBoxSend.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chatBoxSend_KeyDown);
            this.chatBoxSend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chatBoxSend_MouseDown);
            this.chatBoxSend.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chatBoxSend_MouseMove);
            // 
            // chatBox_history
            // 
            this.chatBox_history.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chatBox_history.BackColor = System.Drawing.Color.White;
            this.chatBox_history.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chatBox_history.ContextMenuMode = CCWin.SkinControl.ChatBoxContextMenuMode.None;
            this.chatBox_history.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chatBox_history.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.chatBox_history.Location = new System.Drawing.Point(3, 54);
            this.chatBox_history.Name = "chatBox_history";
            this.chatBox_history.PopoutImageWhenDoubleClick = false;
            this.chatBox_history.ReadOnly = true;
            this.chatBox_history.SelectControl = null;
            this.chatBox_history.SelectControlIndex = 0;
            this.chatBox_history.SelectControlPoint = new System.Drawing.Point(0, 0);
            this.chatBox_history.Size = new System.Drawing.Size(622, 318);
            this.chatBox_history.TabIndex = 143;
            this.chatBox_history.Text = "";
            this.chatBox_history.FileOrFolderDragDrop += new CCWin.SkinControl.SkinChatRichTextBox.CbGeneric<string[]>(this.chatBox_history_FileOrFolderDragDrop);
            this.chatBox_history.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chatBox_history_MouseDown);
            this.chatBox_history.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chatBox_history_MouseMove);
            // 
            // skToolMenu
            // 
            this.skToolMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.skToolMenu.Arrow = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skToolMenu.AutoSize = false;
            this.skToolMenu.Back = System.Drawing.Color.White;
            this.skToolMenu.BackColor = System.Drawing.Color.Transparent;
            this.skToolMenu.BackRadius = 4;
            this.skToolMenu.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.skToolMenu.Base = System.Drawing.Color.FromArgb(40, 255, 255, 255);
            this.skToolMenu.BaseFore = System.Drawing.Color.Black;
            this.skToolMenu.BaseForeAnamorphosis = false;
            this.skToolMenu.BaseForeAnamorphosisBorder = 4;
            this.skToolMenu.BaseForeAnamorphosisColor = System.Drawing.Color.White;
            this.skToolMenu.BaseForeOffset = new System.Drawing.Point(0, 0);
            this.skToolMenu.BaseHoverFore = System.Drawing.Color.Black;
            this.skToolMenu.BaseItemAnamorphosis = true;
            this.skToolMenu.BaseItemBorder = System.Drawing.Color.FromArgb(123, 123, 123);
            this.skToolMenu.BaseItemBorderShow = true;
            this.skToolMenu.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("skToolMenu.BaseItemDown")));
            this.skToolMenu.BaseItemHover = System.Drawing.Color.FromArgb(30, 255, 255, 255);
            this.skToolMenu.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("skToolMenu.BaseItemMouse")));
            this.skToolMenu.BaseItemNorml = null;
            this.skToolMenu.BaseItemPressed = System.Drawing.Color.Transparent;
            this.skToolMenu.BaseItemRadius = 2;
            this.skToolMenu.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skToolMenu.BaseItemSplitter = System.Drawing.Color.FromArgb(183, 195, 204);
            this.skToolMenu.BindTabControl = null;
            this.skToolMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.skToolMenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.skToolMenu.Fore = System.Drawing.Color.Black;
            this.skToolMenu.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.skToolMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.skToolMenu.HoverFore = System.Drawing.Color.White;
            this.skToolMenu.ItemAnamorphosis = false;
            this.skToolMenu.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.skToolMenu.ItemBorderShow = false;
            this.skToolMenu.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.skToolMenu.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.skToolMenu.ItemRadius = 3;
            this.skToolMenu.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.skToolMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolFont,
            this.toolCountenance,
            this.toolStripLabel3,
            this.toolImgFile,
            this.toolStripLabel1,
            this.toolStripButton1,
            this.toolScreen,
            this.toollanguage});
            this.skToolMenu.Location = new System.Drawing.Point(3, 375);
            this.skToolMenu.Name = "skToolMenu";
            this.skToolMenu.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skToolMenu.Size = new System.Drawing.Size(622, 27);
            this.skToolMenu.SkinAllColor = true;
            this.skToolMenu.TabIndex = 142;
            this.skToolMenu.Text = "skinToolStrip1";
            this.skToolMenu.TitleAnamorphosis = false;
            this.skToolMenu.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.skToolMenu.TitleRadius = 4;
            this.skToolMenu.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLabel1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(5, 24);
            this.toolStripLabel1.Text = "toolStripLabel";
            // 
            // toolScreen
            // 
            this.toolScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolScreen.Image = Resources.aio_quickbar_cut;
            this.toolScreen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolScreen.Name = "toolScreen";
            this.toolScreen.Size = new System.Drawing.Size(24, 24);
            this.toolScreen.Text = "toolScreen";
            this.toolScreen.ToolTipText = "Screenshot";
            this.toolScreen.Click += new System.EventHandler(this.toolScreen_Click);
            // 
            // toollanguage
            // 
            this.toollanguage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toollanguage.Image = Resources.aio_quickbar_inputassist;
            this.toollanguage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toollanguage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toollanguage.Margin = new System.Windows.Forms.Padding(5, 1, 0, 0);
            this.toollanguage.Name = "toollanguage";
            this.toollanguage.Size = new System.Drawing.Size(24, 26);
            this.toollanguage.Text = "toollanguage";
            this.toollanguage.ToolTipText = "Phrases";
            this.toollanguage.Click += new System.EventHandler(this.toollanguage_Click);
            // 
            // lblChatQm
            // 
            this.lblChatQm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChatQm.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.Anamorphosis;
            this.lblChatQm.AutoSize = true;
            this.lblChatQm.BackColor = System.Drawing.Color.Transparent;
            this.lblChatQm.BorderColor = System.Drawing.Color.White;
            this.lblChatQm.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblChatQm.ForeColor = System.Drawing.Color.Black;
            this.lblChatQm.ForeColorSuit = true;
            this.lblChatQm.Location = new System.Drawing.Point(56, 28);
            this.lblChatQm.Name = "lblChatQm";
            this.lblChatQm.Size = new System.Drawing.Size(80, 17);
            this.lblChatQm.TabIndex = 150;
            this.lblChatQm.Text = "Signature";
            // 
            // btnSendMenu
            // 
            this.btnSendMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendMenu.BackColor = System.Drawing.Color.Transparent;
            this.btnSendMenu.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.btnSendMenu.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSendMenu.DownBack = ((System.Drawing.Image)(resources.GetObject("btnSendMenu.DownBack")));
            this.btnSendMenu.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSendMenu.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSendMenu.Location = new System.Drawing.Point(594, 512);
            this.btnSendMenu.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnSendMenu.MouseBack")));
            this.btnSendMenu.Name = "btnSendMenu";
            this.btnSendMenu.NormlBack = Resources.spin_normal_down;
            this.btnSendMenu.Size = new System.Drawing.Size(25, 24);
            this.btnSendMenu.TabIndex = 151;
            this.btnSendMenu.UseVisualStyleBackColor = false;
            this.btnSendMenu.Click += new System.EventHandler(this.btnSendMenu_Click);
            // 
            // SendMenuStrip
            // 
            this.SendMenuStrip.Arrow = System.Drawing.Color.Black;
            this.SendMenuStrip.Back = System.Drawing.Color.White;
            this.SendMenuStrip.BackRadius = 4;
            this.SendMenuStrip.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.SendMenuStrip.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.SendMenuStrip.Fore = System.Drawing.Color.Black;
            this.SendMenuStrip.HoverFore = System.Drawing.Color.White;
            this.SendMenuStrip.ItemAnamorphosis = true;
            this.SendMenuStrip.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.SendMenuStrip.ItemBorderShow = true;
            this.SendMenuStrip.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.SendMenuStrip.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.SendMenuStrip.ItemRadius = 4;
            this.SendMenuStrip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.SendMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EnterToolStripMenuItem,
            this.CtrlEnterToolStripMenuItem});
            this.SendMenuStrip.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.SendMenuStrip.Name = "SendMenuStrip";
            this.SendMenuStrip.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.SendMenuStrip.Size = new System.Drawing.Size(208, 48);
            this.SendMenuStrip.SkinAllColor = true;
            this.SendMenuStrip.TitleAnamorphosis = true;
            this.SendMenuStrip.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.SendMenuStrip.TitleRadius = 4;
            this.SendMenuStrip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.SendMenuStrip.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.SendMenuStrip_Closing);
            // 
            // EnterToolStripMenuItem
            // 
            this.EnterToolStripMenuItem.Checked = true;
            this.EnterToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnterToolStripMenuItem.Name = "EnterToolStripMenuItem";
            this.EnterToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.EnterToolStripMenuItem.Text = "Press Enter to send";
            this.EnterToolStripMenuItem.Click += new System.EventHandler(this.EnterToolStripMenuItem_Click);
            // 
            // CtrlEnterToolStripMenuItem
            // 
            this.CtrlEnterToolStripMenuItem.Name = "CtrlEnterToolStripMenuItem";
            this.CtrlEnterToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.CtrlEnterToolStripMenuItem.Text = "Press Ctrl+Enter to send";
            this.CtrlEnterToolStripMenuItem.Click += new System.EventHandler(this.CtrlEnterToolStripMenuItem_Click);
            // 
            // CopyMenuStip
            // 
            this.CopyMenuStip.Arrow = System.Drawing.Color.Black;
            this.CopyMenuStip.Back = System.Drawing.Color.White;
            this.CopyMenuStip.BackRadius = 4;
            this.CopyMenuStip.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.CopyMenuStip.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.CopyMenuStip.Fore = System.Drawing.Color.Black;
            this.CopyMenuStip.HoverFore = System.Drawing.Color.White;
            this.CopyMenuStip.ItemAnamorphosis = true;
            this.CopyMenuStip.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.CopyMenuStip.ItemBorderShow = true;
            this.CopyMenuStip.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.CopyMenuStip.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.CopyMenuStip.ItemRadius = 4;
            this.CopyMenuStip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.CopyMenuStip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyToolStripMenuItem});
            this.CopyMenuStip.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.CopyMenuStip.Name = "CopyMenuStip";
            this.CopyMenuStip.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.CopyMenuStip.Size = new System.Drawing.Size(101, 26);
            this.CopyMenuStip.SkinAllColor = true;
            this.CopyMenuStip.TitleAnamorphosis = true;
            this.CopyMenuStip.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.CopyMenuStip.TitleRadius = 4;
            this.CopyMenuStip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // CopyToolStripMenuItem
            // 
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            this.CopyToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.CopyToolStripMenuItem.Text = "Copy";
            this.CopyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
            // 
            // PasteMenuStip
            // 
            this.PasteMenuStip.Arrow = System.Drawing.Color.Black;
            this.PasteMenuStip.Back = System.Drawing.Color.White;
            this.PasteMenuStip.BackRadius = 4;
            this.PasteMenuStip.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.PasteMenuStip.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.PasteMenuStip.Fore = System.Drawing.Color.Black;
            this.PasteMenuStip.HoverFore = System.Drawing.Color.White;
            this.PasteMenuStip.ItemAnamorphosis = true;
            this.PasteMenuStip.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.PasteMenuStip.ItemBorderShow = true;
            this.PasteMenuStip.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.PasteMenuStip.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.PasteMenuStip.ItemRadius = 4;
            this.PasteMenuStip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.PasteMenuStip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PastetoolStripMenuItem,
            this.InsertimageToolStripMenuItem});
            this.PasteMenuStip.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.PasteMenuStip.Name = "CopyMenuStip";
            this.PasteMenuStip.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.PasteMenuStip.Size = new System.Drawing.Size(125, 48);
            this.PasteMenuStip.SkinAllColor = true;
            this.PasteMenuStip.TitleAnamorphosis = true;
            this.PasteMenuStip.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.PasteMenuStip.TitleRadius = 4;
            this.PasteMenuStip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // PastetoolStripMenuItem
            // 
            this.PastetoolStripMenuItem.Name = "PastetoolStripMenuItem";
            this.PastetoolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.PastetoolStripMenuItem.Text = "Paste";
            this.PastetoolStripMenuItem.Click += new System.EventHandler(this.PastetoolStripMenuItem_Click);
            // 
            // InsertimageToolStripMenuItem
            // 
            this.InsertimageToolStripMenuItem.Name = "InsertimageToolStripMenuItem";
            this.InsertimageToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.InsertimageToolStripMenuItem.Text = "Insert image";
            this.InsertimageToolStripMenuItem.Click += new System.EventHandler(this.InsertimageToolStripMenuItem_Click);
            // 
            // ClearMenuStrip
            // 
            this.ClearMenuStrip.Arrow = System.Drawing.Color.Black;
            this.ClearMenuStrip.Back = System.Drawing.Color.White;
            this.ClearMenuStrip.BackRadius = 4;
            this.ClearMenuStrip.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.ClearMenuStrip.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.ClearMenuStrip.Fore = System.Drawing.Color.Black;
            this.ClearMenuStrip.HoverFore = System.Drawing.Color.White;
            this.ClearMenuStrip.ItemAnamorphosis = true;
            this.ClearMenuStrip.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.ClearMenuStrip.ItemBorderShow = true;
            this.ClearMenuStrip.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.ClearMenuStrip.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.ClearMenuStrip.ItemRadius = 4;
            this.ClearMenuStrip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.ClearMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ClearStripMenuItem});
            this.ClearMenuStrip.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.ClearMenuStrip.Name = "CopyMenuStip";
            this.ClearMenuStrip.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.ClearMenuStrip.Size = new System.Drawing.Size(101, 26);
            this.ClearMenuStrip.SkinAllColor = true;
            this.ClearMenuStrip.TitleAnamorphosis = true;
            this.ClearMenuStrip.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.ClearMenuStrip.TitleRadius = 4;
            this.ClearMenuStrip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // ClearStripMenuItem
            // 
            this.ClearStripMenuItem.Name = "ClearStripMenuItem";
            this.ClearStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.ClearStripMenuItem.Text = "Clear";
            this.ClearStripMenuItem.Click += new System.EventHandler(this.ClearStripMenuItem_Click);
            // 
            // CopyHistoryMenuStip
            // 
            this.CopyHistoryMenuStip.Arrow = System.Drawing.Color.Black;
            this.CopyHistoryMenuStip.Back = System.Drawing.Color.White;
            this.CopyHistoryMenuStip.BackRadius = 4;
            this.CopyHistoryMenuStip.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.CopyHistoryMenuStip.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.CopyHistoryMenuStip.Fore = System.Drawing.Color.Black;
            this.CopyHistoryMenuStip.HoverFore = System.Drawing.Color.White;
            this.CopyHistoryMenuStip.ItemAnamorphosis = true;
            this.CopyHistoryMenuStip.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.CopyHistoryMenuStip.ItemBorderShow = true;
            this.CopyHistoryMenuStip.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.CopyHistoryMenuStip.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.CopyHistoryMenuStip.ItemRadius = 4;
            this.CopyHistoryMenuStip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.CopyHistoryMenuStip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyHistoryStripMenuItem});
            this.CopyHistoryMenuStip.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.CopyHistoryMenuStip.Name = "CopyMenuStip";
            this.CopyHistoryMenuStip.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.CopyHistoryMenuStip.Size = new System.Drawing.Size(101, 26);
            this.CopyHistoryMenuStip.SkinAllColor = true;
            this.CopyHistoryMenuStip.TitleAnamorphosis = true;
            this.CopyHistoryMenuStip.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.CopyHistoryMenuStip.TitleRadius = 4;
            this.CopyHistoryMenuStip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // CopyHistoryStripMenuItem
            // 
            this.CopyHistoryStripMenuItem.Name = "CopyHistoryStripMenuItem";
            this.CopyHistoryStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.CopyHistoryStripMenuItem.Text = "Copy";
            this.CopyHistoryStripMenuItem.Click += new System.EventHandler(this.CopyHistoryStripMenuItem_Click);
            // 
            // CopyAndSaveHistoryMenuStrip
            // 
            this.CopyAndSaveHistoryMenuStrip.Arrow = System.Drawing.Color.Black;
            this.CopyAndSaveHistoryMenuStrip.Back = System.Drawing.Color.White;
            this.CopyAndSaveHistoryMenuStrip.BackRadius = 4;
            this.CopyAndSaveHistoryMenuStrip.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.CopyAndSaveHistoryMenuStrip.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.CopyAndSaveHistoryMenuStrip.Fore = System.Drawing.Color.Black;
            this.CopyAndSaveHistoryMenuStrip.HoverFore = System.Drawing.Color.White;
            this.CopyAndSaveHistoryMenuStrip.ItemAnamorphosis = true;
            this.CopyAndSaveHistoryMenuStrip.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.CopyAndSaveHistoryMenuStrip.ItemBorderShow = true;
            this.CopyAndSaveHistoryMenuStrip.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.CopyAndSaveHistoryMenuStrip.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.CopyAndSaveHistoryMenuStrip.ItemRadius = 4;
            this.CopyAndSaveHistoryMenuStrip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.CopyAndSaveHistoryMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopySaveStripMenuItem,
            this.SaveStripMenuItem});
            this.CopyAndSaveHistoryMenuStrip.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.CopyAndSaveHistoryMenuStrip.Name = "CopyMenuStip";
            this.CopyAndSaveHistoryMenuStrip.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.CopyAndSaveHistoryMenuStrip.Size = new System.Drawing.Size(113, 48);
            this.CopyAndSaveHistoryMenuStrip.SkinAllColor = true;
            this.CopyAndSaveHistoryMenuStrip.TitleAnamorphosis = true;
            this.CopyAndSaveHistoryMenuStrip.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.CopyAndSaveHistoryMenuStrip.TitleRadius = 4;
            this.CopyAndSaveHistoryMenuStrip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // CopySaveStripMenuItem
            // 
            this.CopySaveStripMenuItem.Name = "CopySaveStripMenuItem";
            this.CopySaveStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.CopySaveStripMenuItem.Text = "Copy";
            this.CopySaveStripMenuItem.Click += new System.EventHandler(this.CopySaveStripMenuItem_Click);
            // 
            // SaveStripMenuItem
            // 
            this.SaveStripMenuItem.Name = "SaveStripMenuItem";
            this.SaveStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.SaveStripMenuItem.Text = "保存图片";
            this.SaveStripMenuItem.Click += new System.EventHandler(this.SaveStripMenuItem_Click);
            // 
            // ChatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.BorderColor = System.Drawing.Color.FromArgb(150, 183, 183, 183);
            this.ClientSize = new System.Drawing.Size(628, 539);
            this.CloseBoxSize = new System.Drawing.Size(30, 27);
            this.CloseDownBack = Resources.sysbtn_close_down;
            this.CloseMouseBack = Resources.sysbtn_close_hover;
            this.CloseNormlBack = Resources.sysbtn_close_normal;
            this.Controls.Add(this.btnSendMenu);
            this.Controls.Add(this.lblChatQm);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.pnlTx);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblChatName);
            this.Controls.Add(this.chatBoxSend);
            this.Controls.Add(this.chatBox_history);
            this.Controls.Add(this.skToolMenu);
            this.DropBack = false;
            this.EffectCaption = CCWin.TitleType.None;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.InnerBorderColor = System.Drawing.Color.Transparent;
            this.KeyPreview = true;
            this.MaxDownBack = Resources.btn_max_down;
            this.MaxMouseBack = Resources.sysbtn_max_hover;
            this.MaxNormlBack = Resources.sysbtn_max_normal;
            this.MaxSize = new System.Drawing.Size(30, 27);
            this.MdiBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MiniDownBack = Resources.sysbtn_min_down;
            this.MiniMouseBack = Resources.sysbtn_min_hover;
            this.MiniNormlBack = Resources.sysbtn_min_normal;
            this.MiniSize = new System.Drawing.Size(30, 27);
            this.Name = "ChatForm";
            this.Opacity = 0.95D;
            this.Radius = 2;
            this.RestoreDownBack = Resources.sysbtn_restore_down;
            this.RestoreMouseBack = Resources.sysbtn_restore_hover;
            this.RestoreNormlBack = Resources.sysbtn_restore_normal;
            this.ShadowPalace = Resources.ShadowPalace;
            this.ShadowWidth = 6;
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ChatForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChatForm_FormClosing);
            this.Shown += new System.EventHandler(this.ChatForm_Shown);
            this.LocationChanged += new System.EventHandler(this.ChatForm_LocationChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ChatForm_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ChatForm_KeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChatForm_MouseMove);
            this.pnlTx.ResumeLayout(false);
            this.skToolMenu.ResumeLayout(false);
            this.skToolMenu.PerformLayout();
            this.SendMenuStrip.ResumeLayout(false);
            this.CopyMenuStip.ResumeLayout(false);
            this.PasteMenuStip.ResumeLayout(false);
            this.ClearMenuStrip.ResumeLayout(false);
            this.CopyHistoryMenuStip.ResumeLayout(false);
            this.CopyAndSaveHistoryMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion 窗口设计器生成的代码


        #region 窗口设计器定义的变量
        private System.ComponentModel.IContainer components;
        private CCWin.SkinControl.SkinButton btnSend;
        private CCWin.SkinControl.SkinPanel pnlTx;
        private CCWin.SkinControl.SkinPanel pnlImgTx;
        private CCWin.SkinControl.SkinButton btnClose;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolImgFile;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripButton toolCountenance;
        private System.Windows.Forms.ToolStripButton toolFont;
        private CCWin.SkinControl.SkinLabel lblChatName;
        /// <summary>
        /// Public, unlike the other controls, so code that holds the form can reach the input box
        /// directly.
        /// </summary>
        public CCWin.SkinControl.SkinChatRichTextBox chatBoxSend;
        private CCWin.SkinControl.SkinChatRichTextBox chatBox_history;
        private CCWin.SkinControl.SkinToolStrip skToolMenu;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private CCWin.SkinControl.SkinLabel lblChatQm;
        private CCWin.SkinControl.SkinButton btnSendMenu;
        private CCWin.SkinControl.SkinContextMenuStrip SendMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem EnterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CtrlEnterToolStripMenuItem;
        private CCWin.SkinControl.SkinContextMenuStrip CopyMenuStip;
        private System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem;
        private CCWin.SkinControl.SkinContextMenuStrip PasteMenuStip;
        private System.Windows.Forms.ToolStripMenuItem PastetoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem InsertimageToolStripMenuItem;
        private CCWin.SkinControl.SkinContextMenuStrip ClearMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ClearStripMenuItem;
        private CCWin.SkinControl.SkinContextMenuStrip CopyHistoryMenuStip;
        private System.Windows.Forms.ToolStripMenuItem CopyHistoryStripMenuItem;
        private CCWin.SkinControl.SkinContextMenuStrip CopyAndSaveHistoryMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem CopySaveStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolScreen;
        private System.Windows.Forms.ToolStripButton toollanguage;

        #endregion 窗口设计器定义的变量



    }
}
