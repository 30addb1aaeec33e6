/*
 * Provides a WinForms user control for one-to-one chat with a single peer. It shows the peer's
 * header, a read-only history box and an input box, and calls TalkAPI, NosAPI and AudioAPI from
 * the NIM SDK. Sending runs btnSend_Click → SplitContent → InsertSplit, and each InsertSplit call
 * echoes one entry through AppendChatBoxContent and sends one P2P message through SendMessage, so
 * each text run and each image travels separately. Incoming messages enter through OnReceivedMsg,
 * which records file attachments and audio paths by client message id so that later clicks in the
 * history can download or play them. _ImageList maps images in the input box to file paths until
 * the next send clears it, while sendFilePath and panelFileSend.Visible together allow only one
 * upload or download at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using CCWin.SkinControl;
using CCWin.SkinClass;
using ESBasic;
using NIM;
using NIM.Session;
using NIMAudio;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.IM.Properties;
using System.Linq;

using NIM.Nos;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 聊天主窗体
    /// </summary>
    public class ucChatForm : UserControl
    {
        /// <summary>
        /// The peer of this conversation. Its NicName is the receiver id on every outgoing message,
        /// and its UserID is the argument passed to LastWordChanged and SendReadMsg.
        /// </summary>
        private NorrarelUser _user;
        /// <summary>
        /// The local user. OnReceivedMsg compares the sender id with its UserID to choose name and
        /// colour, and its DisplayName heads every locally echoed entry and file note.
        /// </summary>
        private NorrarelUser _userme;
        /// <summary>
        /// Raised with false and the peer's UserID after a non-empty send in btnSend_Click and
        /// after each received message that OnReceivedMsg appends without error.
        /// </summary>
        public event CbGeneric<bool, string> LastWordChanged;
        //聊天记录字体
        private Font messageFont = new Font("微软雅黑", 9F);
        //系统表情包
        private Dictionary<Image, string> _ImageList = new Dictionary<Image, string>();
        //发送的文件
        private Dictionary<string, NIMMessageAttachment> _FileList = new Dictionary<string, NIMMessageAttachment>();
        //语音消息
        private Dictionary<string, string> _AudioList = new Dictionary<string, string>();
        /// <summary>
        /// Raised by btnClose_Click, and only when a handler is attached; closing itself is left to
        /// the subscriber.
        /// </summary>
        public event Action CloseForm;
        /// <summary>
        /// Raised with the peer's UserID on every mouse move over the panel, the history box or the
        /// input box, and on every text change in the input box, so subscribers receive it very
        /// often.
        /// </summary>
        public event Action<string> SendReadMsg;
        /// <summary>
        /// A public delegate field rather than an event, so any holder can also assign or invoke it
        /// directly. toolStripButton1_Click invokes it with a fresh EventArgs when it is set.
        /// </summary>
        public EventHandler RecordForm_Click;
        //历史记录操作锁 
        private object locklistRec = new object();
        /// <summary>
        /// History text lengths recorded when each unread marker is inserted. InsertHasRead(false)
        /// places a read marker at each of them and then empties the list. Guarded by locklistRec.
        /// </summary>
        private List<int> _listmsg = new List<int>();
        //全局操作锁 
        private object locklist = new object();
        //语言生成窗体
        private LanguageForm _lanform;
        /// <summary>
        /// Created lazily by ShowLanguageSettings and reused until it is null or disposed.
        /// </summary>
        private LanguageSettingsForm _lansettingsform;

        /// <summary>
        /// The path chosen for upload. While it is non-empty, toolFileSend_Click and the download
        /// click refuse to start; panelFileSend_HideForm resets it to "".
        /// </summary>
        private string sendFilePath = "";
        //当前提示内容
        private string tipsUser = "";

        public long lastreadtime { get; set; }

        /// <summary>
        /// 初始化对话聊天窗口
        /// </summary>
        /// <param name="user"></param>
        /// <param name="useme"></param>
        public ucChatForm(NorrarelUser user,NorrarelUser useme)
        {
            // Any exception from InitializeComponent or Initialize is only logged, so the control
            // can still be constructed with part of its state missing.
            try
            {
                InitializeComponent();
                // Both users must be assigned before Initialize runs, because Initialize reads
                // _user to build the header.
                _user = user;
                _userme = useme;
                //窗体初始化                
                Initialize();
            }
            catch (Exception ex)
            {
                Logger.Write("聊天窗口初始化：" + ex.Message);
            }
        }

        /// <summary>
        /// Set through SetProgress when panelFileSend raises its SetProgress event, and reset in
        /// panelFileSend_HideForm, both under locklist. CanClose reads it together with
        /// panelFileSend.Visible.
        /// </summary>
        public bool IsProgress;//聊天窗口存在正在发送大文件

        /// <summary>
        /// 窗体基本属性初始化
        /// </summary>
        private void Initialize()
        {
            try
            {
                // Clears all four caches first, so a fresh initialisation starts without images,
                // markers, files or audio entries from before.
                _ImageList.Clear();
                _listmsg.Clear();
                _FileList.Clear();
                _AudioList.Clear();
                IsProgress = false; 
                // Tag keeps the plain name (DisplayName, or NicName when DisplayName is empty)
                // before a station prefix is added to Text. For example, station "A" with display
                // name "B" gives Text "A-B" and Tag "B".
                lblChatName.Tag = lblChatName.Text = string.IsNullOrEmpty(_user.DisplayName) ? _user.NicName : _user.DisplayName;//昵称
                lblChatQm.Visible = false;//个性签名
                if (!string.IsNullOrEmpty(_user.stationName))
                {
                    lblChatName.Text = _user.stationName + "-" + lblChatName.Text;
                }
                // The signature label was hidden above and becomes visible only when a signature
                // exists.
                if (!string.IsNullOrEmpty(_user.Signature))
                {
                    lblChatQm.Text = _user.Signature;
                    lblChatQm.Visible = true;
                }
                // Falls back to the shared default head image from ChatBaseSettings when the peer
                // has none.
                if (_user.HeadImage != null)
                {
                    pnlImgTx.BackgroundImage = _user.HeadImage;
                }
                else
                {
                    pnlImgTx.BackgroundImage = ChatBaseSettings.Singleton.DefaultHeadImage;
                }
                this.Text = _user.DisplayName;

                // Calling the hide handler with an empty string hides the file panel, clears
                // sendFilePath and IsProgress, and appends nothing to the history. The panel's
                // events are subscribed only after that.
                panelFileSend_HideForm("");//文件发送记录页面
                panelFileSend.HideForm += panelFileSend_HideForm;
                panelFileSend.SetProgress += SetProgress;

                // Hides the tip panel and clears tipsUser; the empty text means no message box is
                // shown.
                panelTips_HideForm("");//提示页面
                panelTips.HideForm += panelTips_HideForm;
            }
            catch (Exception)
            {
            }
        }

        //页面释放资源
        public void OnDispose()
        {
            try
            {
                // Only empties the four collections. The Image objects used as keys in _ImageList
                // are not disposed here.
                _ImageList.Clear();
                _listmsg.Clear();
                _FileList.Clear();
                _AudioList.Clear();
            }
            catch (Exception ex)
            {
                Logger.Write("释放资源：" + ex.Message);
            }
        }

        private void ucChatForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 关闭当前窗口
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (CloseForm != null)
            {
                this.CloseForm();
            }
        }

        /// <summary>
        /// 设置窗体界面
        /// </summary>
        private void ucChatForm_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Alpha 100 of 255 gives a semi-transparent white wash over whatever is drawn
                // beneath the control.
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(100,255,255,255)))
                {
                    // Covers everything below y = 91, leaving 1 px on each side. For a 628×539
                    // control the rectangle is x 1, y 91, width 626, height 448.
                    e.Graphics.FillRectangle(brush, new Rectangle(new Point(1, 91), new Size(this.Width -2, this.Height - 91)));
                }
            }
            catch (Exception ex)
            {
                Logger.Write("界面绘制：" + ex.Message);
            }
        }

        /// <summary>
        /// Called after panels hide and after inserts, so that typing goes back to the input box.
        /// </summary>
        public void setFocus()
        {
            this.chatBoxSend.Focus();
        }
        /// <summary>
        /// Lets the owner check whether the history box, rather than the input box, holds focus.
        /// </summary>
        public bool IsChatBoxHistoryGetFocus()
        {
            return this.chatBox_history.Focused;
        }
        /// <summary>
        /// 录音机
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Forwards the click only when a handler is set; without one the button does
                // nothing.
                if (RecordForm_Click != null)
                    RecordForm_Click(sender, new EventArgs());
            }
            catch (Exception ex)
            {
                Logger.Write("录音：" + ex.Message);
            }
        }

        /// <summary>
        /// 设置聊天字体
        /// </summary>
        private void toolFont_Click(object sender, EventArgs e)
        {
            try
            {
                // Seeds the dialog with the input box's current font and colour, so cancelling
                // leaves both unchanged.
                fontDialog.Font = this.chatBoxSend.Font;
                fontDialog.Color = this.chatBoxSend.ForeColor;
                if (DialogResult.OK == fontDialog.ShowDialog())
                {
                    this.chatBoxSend.Font = fontDialog.Font;
                    this.chatBoxSend.ForeColor = fontDialog.Color;

                    // messageFont is also used for all later history entries, so a new font
                    // restyles the history as well. The chosen colour only affects the input box.
                    messageFont = fontDialog.Font;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("字体设置：" + ex.Message);
            }
        }

        /// <summary>
        /// 发送图片
        /// </summary>
        private void toolImgFile_Click(object sender, EventArgs e)
        {
            // Images only, with an "all files" fallback choice. ImageSend opens the dialog and
            // registers whatever is picked.
            ImageSend("图片 (*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.tiff)|*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.tiff|所有文件|*.*");
        }

        /// <summary>
        /// 发送文件
        /// </summary>
        private void toolFileSend_Click(object sender, EventArgs e)
        {
            try
            {
                // Refuses a new upload while sendFilePath is set or the transfer panel is showing,
                // which also covers a running download.
                if (!string.IsNullOrEmpty(this.sendFilePath) || panelFileSend.Visible)
                {
                    CommonUI.ShowNoticeMessageBox("正在发送文件中");
                    return;
                }
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.CheckFileExists = true;
                // Starts the dialog in the Documents folder built from the current Windows user
                // name.
                dialog.InitialDirectory = @"C:\Users\" + Environment.UserName+@"\Documents";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo info = null;
                    try
                    {
                        info = new FileInfo(dialog.FileName);
                        // 31457280 = 30 × 1024 × 1024 bytes, so a file of exactly 30 MiB passes
                        // and one byte more is refused.
                        if (info.Length > 31457280)
                        {
                            CommonUI.ShowMessageBox("发送文件不能大于30M");
                            return;
                        }
                        
                    }
                    catch
                    {
                        // Any failure reading the file's length, for example a file removed after
                        // selection, is reported and aborts the send.
                        CommonUI.ShowNoticeMessageBox("发送文件出错");
                        return;
                    }
                    finally
                    {
                        if (info != null)
                        {
                            info = null;
                        }
                    }
                    //发送聊天信息
                    sendFilePath = dialog.FileName;
                    // sendFilePath is set first so the guard above blocks a second send. Type 1
                    // passes the peer to the panel, which performs the transfer itself.
                    panelFileSend_ShowForm(dialog.FileName,1);
                    
                }
            }
            catch (Exception ex)
            {
                Logger.Write("发送文件：读取文件： " + ex.Message);
            }
        }
        /// <summary>
        /// 文件发送时，文件发送窗体显示
        /// </summary>
        /// <param name="filename"></param>
        private void panelFileSend_ShowForm(string filename, int type)//0：文件下载，1：单文件发送
        {
            // Type 0 is a download and gives the panel no user. Any other value is treated as a
            // send to the peer.
            if (type == 0)
            {
                panelFileSend.InitForm(filename, null,null,0);
            }
            else
            {
                panelFileSend.InitForm(filename, _user,null,1);//文件、聊天对话框、图片、图片类型
            }

            // The file panel is fixed at 360×32 each time it is shown.
            panelFileSend.Width = 360;
            panelFileSend.Height = 32;
            // Stacks above the tip panel when that panel is visible. With the designer toolbar at
            // Top 385 and Height 30, this gives 325 when the tip is visible and 358 when it is
            // not.
            if (panelTips.Visible)
            {
                panelFileSend.Top = this.skToolMenu.Top - this.skToolMenu.Height - 30;  //提示条上方
            }
            else
            {
                panelFileSend.Top = this.skToolMenu.Top - this.skToolMenu.Height + 3;  //菜单条-高度
            }
            panelFileSend.Left = this.skToolMenu.Left;
            panelFileSend.Visible = true;

        }

        /// <summary>
        /// 文件发送时，文件发送窗体(历史记录)隐藏
        /// </summary>
        private void panelFileSend_HideForm(string filetxt)
        {
            // Handler for the panel's HideForm event, also called directly from Initialize. It
            // ends the transfer state so that new uploads and downloads are allowed again.
            panelFileSend.Visible = false;
            lock (this.locklist)
            {
                // IsProgress is written under locklist here and in SetProgress, because the
                // panel's event may arrive from another call path.
                this.IsProgress = false;
            }
            this.setFocus();

            this.sendFilePath = "";

            // A non-empty text is echoed into the history under the local user's name in SeaGreen.
            // It is not sent to the peer.
            if (!string.IsNullOrEmpty(filetxt))
            {
                ChatBoxContent chatboxcontetnt = new ChatBoxContent();
                chatboxcontetnt.Text = filetxt;
                chatboxcontetnt.Font = new Font(messageFont, FontStyle.Regular);
                AppendChatBoxContent(_userme.DisplayName, null, chatboxcontetnt, System.Drawing.Color.SeaGreen,false,"",false);

            }

        }  

        /// <summary>
        /// 提示窗体显示
        /// </summary>
        /// <param name="tips"></param>
        private void panelTips_ShowForm(string tips)
        {
            // Only one tip at a time: a new tip is ignored until panelTips_HideForm clears
            // tipsUser. An empty tip still shows the panel but sets no guard.
            if (!string.IsNullOrEmpty(tipsUser))
            {
                return;
            }
            tipsUser = tips;
            panelTips.Width = 150;
            panelTips.Height = 32;
            // Uses the same stacking rule as the file panel, so whichever panel opens second sits
            // 30 px higher.
            if (panelFileSend.Visible)
            {
                panelTips.Top = this.skToolMenu.Top - this.skToolMenu.Height - 30;
            }
            else
            {
                panelTips.Top = this.skToolMenu.Top - this.skToolMenu.Height + 3;
            }
            panelTips.Left = this.skToolMenu.Left;
            panelTips.Visible = true;
        }

        /// <summary>
        /// 提示窗体隐藏
        /// </summary>
        /// <param name="tips"></param>
        private void panelTips_HideForm(string tips)
        {
            // Handler for the tip panel's HideForm event. A non-empty text is shown in a plain
            // MessageBox after the panel hides.
            panelTips.Visible = false;
            this.setFocus();
            tipsUser = "";
            if (!string.IsNullOrEmpty(tips))
            {
                MessageBox.Show(tips);
            }
        }

        /// <summary>
        /// 图片选择路径
        /// </summary>
        /// <param name="Filter"></param>
        private void ImageSend(string Filter)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = Filter;
                dialog.CheckFileExists = true;
                dialog.InitialDirectory = @"C:\Users\" + Environment.UserName+@"\Documents";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        byte[] imagebyte = null;                   
                        // Reads the whole file into memory and decodes the image from the bytes,
                        // so the file on disk is not held open while the image lives in the input
                        // box.
                        using (FileStream fs = new FileStream(dialog.FileName, FileMode.Open, FileAccess.Read))
                        {
                            int size = (int)fs.Length;
                            imagebyte = new byte[size];
                            fs.Read(imagebyte, 0, size);  
                        }
                        // The MemoryStream is left open because GDI+ needs the source stream for
                        // as long as the Image is in use.
                        MemoryStream memys = new MemoryStream(imagebyte);
                        {
                            Image img = Image.FromStream(memys);
                            chatBoxSend.InsertImage(img);
                            // Maps the image to its original path, so that SendMessage can upload
                            // this file instead of a re-encoded copy.
                            _ImageList.Add(img, dialog.FileName);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Write("图片发送：读取文件： " + ex.Message);
                        CommonUI.ShowNoticeMessageBox("图片读取失败");
                    }
                    // Returns focus to the input box whether or not the image could be read.
                    this.chatBoxSend.Focus();
                    this.chatBoxSend.ScrollToCaret();
                    
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图片发送：读取文件： " + ex.Message);
            }
        }

        /// <summary>
        /// 截屏
        /// </summary>
        private void toolScreen_Click(object sender, EventArgs e)
        {
            try
            {
                using (ScreenCapturer sc = new ScreenCapturer())
                {
                    if (sc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The capturer is disposed when the using block ends, so a copy of its
                        // image is inserted. The copy is not in _ImageList, so InsertSplit saves
                        // it as a JPEG when it is sent.
                        chatBoxSend.InsertImage(new Bitmap(sc.Image));
                        this.chatBoxSend.Focus();
                        this.chatBoxSend.ScrollToCaret();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("发送图片：读取文件： " + ex.Message);
            }
        }

        /// <summary>
        /// 系统自带表情包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolCountenance_Click(object sender, EventArgs e)
        {
            try
            {
                // A new face picker is built on every click and wired to _faceForm_SelectFace. The
                // FaceAdded handler is empty.
                BqForm _faceForm = new BqForm(this);
                _faceForm.ImagePath = @"Client\Resources\IM\Images\face\commonimg";
                _faceForm.CustomImagePath = @"Client\Resources\IM\Images\face\customimg";
                _faceForm.CanManage = true;
                _faceForm.ShowDemo = true;
                _faceForm.Init(24, 24, 8, 8, 12, 8);//表情大小，表情间距（左、上、右、下）
                _faceForm.Selected += new BqForm.SelectFaceHnadler(_faceForm_SelectFace);//发送表情包
                _faceForm.FaceAdded += new BqForm.AddFaceHnadler(_faceForm_AddFace);//添加表情

                // Centres the picker 30 px right of the toolbar's left edge with its bottom on the
                // toolbar's top, then converts this to screen coordinates for Show.
                Point topLeft = this.PointToScreen(new Point(this.skToolMenu.Left +30 - _faceForm.Width / 2, this.skToolMenu.Top - _faceForm.Height));
                _faceForm.Show(topLeft.X, topLeft.Y,skToolMenu.Height);
            }
            catch (Exception ex)
            {
                Logger.Write("发送表情包：" + ex.Message);
            }
        }

        private void _faceForm_SelectFace(object sender, SelectFaceArgs e)
        {
            try
            {
                chatBoxSend.InsertImage(e.Img.Image);//图片中带表情包名称
                // Registers the face image with its file name, so it uploads as that file rather
                // than being saved again as a JPEG.
                _ImageList.Add(e.Img.Image, e.Img.FullName);
            }
            catch (Exception ex)
            {
                Logger.Write("添加表情包：" + ex.Message);
            }
        }

        void _faceForm_AddFace()
        {
        }

        /// <summary>
        /// 分割发送内容：文本和图片混合发送，使用“ ”分割
        /// </summary>
        /// <param name="content">发送的消息内容</param>
        private void SplitContent(ChatBoxContent content)
        {
            try
            {
                // Walks the text one character at a time, treating a space at a picture position
                // as an image placeholder. For "hi  x" with a picture at index 2: "hi" is sent,
                // then the image, the placeholder space is skipped, index 3 is dropped because the
                // stack is empty, and "x" is sent at the end.
                char[] src = content.Text.ToCharArray();
                
                string stack = "";
                for (uint index = 0; index < src.Length; ++index)
                {
                    // Only spaces can be image placeholders, so other characters always go onto
                    // the text stack.
                    if (src[index] == ' ')
                    {
                        // Compares every picture position against the current index. The text
                        // gathered so far is flushed before the image, which keeps the original
                        // order.
                        foreach (uint picturePosition in content.PicturePositions)
                        {
                            if (index == picturePosition)
                            {
                                InsertSplit(stack);                             
                                InsertSplit(content.ForeignImageDictionary[picturePosition]);
                                stack = "";
                            }
                        }
                        // A space is kept only when text has already gathered. Spaces that begin a
                        // segment, including those right after an image, are dropped.
                        if (stack != "")
                        {
                            stack += src[index];
                        }
                    }
                    else
                    {
                        stack += src[index];
                    }
                }
                
                // Flushes the trailing text. InsertSplit(string) ignores "", so a message that
                // ends with an image adds nothing here.
                InsertSplit(stack);//分割文本和图片
            }
            catch (Exception ex)
            {
                Logger.Write("发送消息：文本、图片分割： " + ex.Message);
            }
        }
        /// <summary>
        /// 分割转换为图片，文本进行插入
        /// </summary>
        /// <param name="context"></param>
        private void InsertSplit(Image context)
        {
            try
            {
                // Wraps one image as content holding a single space, with the image at position 0,
                // which is the form SendMessage expects for IMAGE.
                ChatBoxContent newContent = new ChatBoxContent();
                newContent.Text = " ";
                newContent.Font = new Font(messageFont, FontStyle.Regular);
                newContent.AddForeignImage(0, context);
                newContent.PicturePositions = new List<uint> { 0 };

                // An image with no registered path, such as a screenshot, a drop or a paste, is
                // saved as a JPEG under ChatImage beside the application and registered. This
                // gives SendMessage a file to upload.
                if (!_ImageList.ContainsKey(newContent.ForeignImageDictionary[0]))
                {
                    Image tmp = newContent.ForeignImageDictionary[0];
                    string dirPath = AppDomain.CurrentDomain.BaseDirectory + @"ChatImage\";
                    FileTools.CreateDir(Path.GetDirectoryName(dirPath));

                    // The file name comes from SecurityHelper.GetTimeStamp of the current time,
                    // with a .jpeg extension.
                    string path = Path.Combine(dirPath, SecurityHelper.GetTimeStamp(DateTime.Now) +".jpeg");
                    tmp.Save(path,ImageFormat.Jpeg);
                    _ImageList.Add(tmp, path);
                }
                // Echoes into the history first, with an unread marker, and then sends. A send
                // failure inside SendMessage is only logged, so the echo stays.
                AppendChatBoxContent(_userme.DisplayName,null, newContent, System.Drawing.Color.SeaGreen, false, "",true);
                SendMessage(newContent, NIM.NIMMessageType.IMAGE);
            }
            catch (Exception ex)
            {
                Logger.Write("普通文本信息处理：" + ex.Message);
            }
        }

        /// <summary>
        /// 分割图片出来(必须在图片后再使用分割)
        /// </summary>
        /// <param name="context"></param>
        private void InsertSplit(string context)
        {
            try
            {
                // Empty segments are dropped, so flushing an empty stack neither echoes nor sends.
                if (context != "")
                {
                    ChatBoxContent newContent = new ChatBoxContent();
                    newContent.Text = context;
                    newContent.Font = new Font(messageFont, FontStyle.Regular);
                    AppendChatBoxContent(_userme.DisplayName, null, newContent, System.Drawing.Color.SeaGreen, false,"",true);
                    SendMessage(newContent, NIM.NIMMessageType.TEXT);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图片分割信息处理：" + ex.Message);
            }
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                ChatBoxContent chatboxcontetnt = chatBoxSend.GetContent();
                // An empty input box sends nothing and leaves _ImageList as it is.
                if (chatboxcontetnt.IsEmpty())//无文本信息，返回
                {
                    return;
                }
                SplitContent(chatboxcontetnt);
                // The input box is cleared only after every segment has been echoed and sent.
                chatBoxSend.Text = string.Empty;
                this.chatBoxSend.Focus();
                // Clears the image-to-path map after each send, so paths registered for this
                // message cannot match images in the next one.
                _ImageList.Clear();
                if (this.LastWordChanged != null)
                {
                    this.LastWordChanged(false, _user.UserID);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("消息发送：" + ex.Message);
            }
        }

        /// <summary>
        /// 发送文本或者图片
        /// </summary>
        /// <param name="contenttext"></param>
        /// <param name="type"></param>
        private void SendMessage(ChatBoxContent contenttext, NIM.NIMMessageType type)
        {
            try
            {
                // Text goes straight to TalkAPI as a P2P message with no result callback.
                if (type == NIM.NIMMessageType.TEXT)
                {
                    NIM.NIMTextMessage message = new NIM.NIMTextMessage();
                    message.SessionType = NIMSessionType.P2P;
                    // The peer is addressed by NicName, not UserID.
                    message.ReceiverID = _user.NicName;
                    message.TextContent = contenttext.Text;

                    TalkAPI.SendMessage(message, null);

                }
                else if (type == NIM.NIMMessageType.IMAGE)
                {
                    string imageFilePathName = null;
                    // Images without a registered path are silently skipped. InsertSplit(Image)
                    // registers one before calling here.
                    if (!_ImageList.ContainsKey(contenttext.ForeignImageDictionary[0]))
                        return;
                    imageFilePathName = _ImageList[contenttext.ForeignImageDictionary[0]];
                    // For example, "D:\pics\photo.png" gives display name "photo" and extension
                    // ".png", including the dot.
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(imageFilePathName);
                    string ext = System.IO.Path.GetExtension(imageFilePathName);
                    NIM.NIMImageMessage message = new NIM.NIMImageMessage();
                    message.LocalFilePath = imageFilePathName;
                    message.ImageAttachment = new NIM.NIMImageAttachment();
                    message.ImageAttachment.DisplayName = fileName;
                    message.ImageAttachment.FileExtension = ext;
                    message.ReceiverID = _user.NicName;
                    message.SessionType = NIMSessionType.P2P;
                    // Opens the file only long enough to read its size. The using block releases
                    // the file before the upload starts.
                    using (Image img = Image.FromFile(imageFilePathName))
                    {
                        message.ImageAttachment.Height = img.Height;
                        message.ImageAttachment.Width = img.Width;
                    }

                    TalkAPI.SendMessage(message, null);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("消息发送：" + ex.Message);
            }
        }

        /// <summary>
        /// 发送消息后的响应处理
        /// </summary>	
        private void SendMessageResultHandler(object sender, MessageArcEventArgs args)
        {
            try
            {
                // Acts only on a response other than 200 for a talk whose id equals the peer's
                // NicName.
                if ((int)args.ArcInfo.Response != 200 && args.ArcInfo.TalkId == _user.NicName)
                {
                    this.Invoke(new Action(() => { }));
                }
            }
            catch (Exception ex)
            {
                Logger.Write("发送响应：" + ex.Message);
            }
        }

        /// <summary>
        /// 追加聊天记录_对话
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="content"></param>
        /// <param name="color"></param>
        private void AppendChatBoxContent(string userName, DateTime? originTime, ChatBoxContent content, System.Drawing.Color color, bool followingWords, string IsFileMessage, bool HasReadMessage)
        {
            try
            {
                // A new entry gets a header line "name time"; following words continue after a
                // carriage return without a header.
                if (!followingWords)
                {
                    // Uses the given origin time when there is one, such as a received message,
                    // and the local time otherwise.
                    string time = DateTime.Now.ToString();
                    if (originTime.HasValue)
                    {
                        time = originTime.Value.ToString();
                    }

                    string info = string.Format("{0} {1}", userName, time);
                    chatBox_history.AppendRichText(info, new Font(messageFont, FontStyle.Regular), color);
                    chatBox_history.AppendText("\r\n");
                }
                else
                {
                    chatBox_history.AppendText("\r");
                }
                chatBox_history.AppendChatBoxContent(content);//Text样式
                // Own sent segments pass true and get an unread marker; received messages and file
                // notes pass false.
                if (HasReadMessage)
                {
                    chatBox_history.AppendText("\r\n");
                    this.InsertHasRead(true);
                }
                // A non-empty value is a client message id. It becomes the Tag of a "点击下载" label
                // that chatBox_history_MouseClick resolves through _FileList.
                if (!string.IsNullOrEmpty(IsFileMessage))//文件下载
                {
                    chatBox_history.AppendText("\r\n");
                    this.InsertFileLabel(IsFileMessage);
                    chatBox_history.AppendText("\r\n");            
                }
                chatBox_history.AppendText("\n");
                // Moves the caret to the end and scrolls, so the newest entry stays visible.
                chatBox_history.Select(chatBox_history.Text.Length, 0);
                chatBox_history.ScrollToCaret();
            }
            catch (Exception ex)
            {
                Logger.Write("聊天记录：" + ex.Message);
            }

        }

        /// <summary>
        /// 追加聊天记录_系统
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="color"></param>
        ///<param name="msg"></param>
        private void AppendMessage(string userName, System.Drawing.Color color, string msg)
        {
            try
            {
                DateTime now = DateTime.Now;

                // System entries show only the long time, without a date, and add no line break
                // after the message. AppendSysMessage adds it.
                chatBox_history.AppendRichText(string.Format("{0} {1}", userName, now.ToLongTimeString()), new Font(messageFont, FontStyle.Regular), color);
                chatBox_history.AppendText("\r\n");
                chatBox_history.AppendText(msg);
                chatBox_history.Select(chatBox_history.Text.Length, 0);
                chatBox_history.ScrollToCaret();
            }
            catch (Exception ex)
            {
                Logger.Write("系统记录：" + ex.Message);
            }

        }

        /// <summary>
        /// 追加系统消息
        /// </summary>
        public void AppendSysMessage(string msg)
        {
            // Appends a gray "系统消息" entry and finishes it with the line break that AppendMessage
            // leaves out.
            AppendMessage("系统消息", System.Drawing.Color.Gray, msg);
            chatBox_history.AppendText("\n");
        }

        /// <summary>
        /// 追加双方聊天记录提示语：以下是当前会话的消息历史
        /// </summary>
        public void AppendHistoryMessage()
        {
            // Alignment applies to text appended while it is set, so centring is switched on
            // around the italic marker and reset to left at the end.
            chatBox_history.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            chatBox_history.AppendText("\n");
            chatBox_history.Select(chatBox_history.Text.Length, 0);
            chatBox_history.ScrollToCaret();
            chatBox_history.AppendText("\n");
            string str_histort = "以下是当前会话的消息历史";
            chatBox_history.AppendRichText(str_histort, new Font(messageFont, FontStyle.Italic),Color.Gray);
            chatBox_history.AppendText("\n");
            chatBox_history.AppendText("\n");
            chatBox_history.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;

        }

        /// <summary>
        /// 插入账户信息_控件交易
        /// </summary>
        /// <param name="infoid"></param>
        public void AppendInfoId(string infoid)
        {
            try
            {
                // Replaces the whole input box with the id plus a trailing space, discarding any
                // draft.
                chatBoxSend.Text = string.Empty;
                chatBoxSend.AppendText(infoid + @" ");
                this.chatBoxSend.Focus();
            }
            catch (Exception ex)
            {
                Logger.Write("资金账户信息交互：" + ex.Message);
            }
        }

        /// <summary>
        /// 收到消息
        /// </summary>
        public void OnReceivedMsg(ChatBoxContent content, string sendid,DateTime? originTime,NIMIMMessage msg)
        {
            try
            {
                string val = "";
                // File messages are recorded by client message id, and that id becomes val, which
                // AppendChatBoxContent turns into a download label.
                if (msg.MessageType == NIMMessageType.FILE)//文件    
                {
                    NIMFileMessage filemessage=(msg as NIMFileMessage);
                    // Dictionary.Add throws on a repeated ClientMsgID. The outer catch then logs
                    // it, and the message is not appended.
                    _FileList.Add(filemessage.ClientMsgID, filemessage.FileAttachment);
                    val = filemessage.ClientMsgID;
                }
                if (msg.MessageType == NIMMessageType.AUDIO)//语音
                {
                    // Audio messages record their local file path by client message id for
                    // playback on click. A repeated id throws here as well.
                    _AudioList.Add(msg.ClientMsgID, msg.LocalFilePath);
                }            

                //输出消息
                if (sendid == _userme.UserID)
                {
                    // Messages whose sender is the local user, for example synced from another
                    // device, are shown in green under the local name; all others are shown in
                    // blue under the peer's name.
                    string nickname =  string.IsNullOrEmpty(_userme.DisplayName) ? _userme.NicName : _userme.DisplayName;
                    AppendChatBoxContent(nickname, originTime,content, System.Drawing.Color.Green, false,val,false);
                }
                else
                {
                    string nickname = string.IsNullOrEmpty(_user.DisplayName) ? _user.NicName : _user.DisplayName;
                    AppendChatBoxContent(nickname, originTime, content, System.Drawing.Color.Blue, false, val,false);
                }

                if (this.LastWordChanged != null)
                {
                    this.LastWordChanged(false, _user.UserID);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("消息接受处理：" + ex.Message);
            }

        }

        /// <summary>
        /// 当前聊天窗口是否正在发送文件
        /// </summary>
        /// <returns></returns>
        public bool CanClose()
        {
            // Returns true only when a transfer is flagged in progress and the file panel is
            // visible at the same time.
            if (this.IsProgress && panelFileSend.Visible)
            {
                return true;
            }
            return false;
        }

        private void chatBox_history_MouseClick(object sender, MouseEventArgs e)
        {
            // SelectControl is the embedded control the click landed on. A click on plain text
            // leaves it null and does nothing.
            Control selectcontrol = chatBox_history.SelectControl;//控件
            if (selectcontrol != null)//选中控件
            {
                // Download labels are recognised by their text alone. The label's Tag is the
                // client message id used to look up _FileList.
                if (selectcontrol.Text == "点击下载")
                {
                    // Uses the same single-transfer guard as toolFileSend_Click, so a download
                    // cannot start during an upload or another download.
                    if (!string.IsNullOrEmpty(this.sendFilePath) || panelFileSend.Visible)
                    {
                        CommonUI.ShowNoticeMessageBox("正在发送文件中");
                        return;
                    }
                    //下载文件
                    try
                    {
                        // An unknown tag throws KeyNotFoundException, which the catch below logs.
                        string extention = this._FileList[Convert.ToString(selectcontrol.Tag)].FileExtension;
                        string title = this._FileList[Convert.ToString(selectcontrol.Tag)].DisplayName;
                        string filename = this._FileList[Convert.ToString(selectcontrol.Tag)].RemoteUrl;
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.Title = title;
                        sfd.FileName = title;
                        // Builds the filter from the stored extension. An extension of ".pdf"
                        // gives "文件~.pdf|*.pdf".
                        sfd.Filter = "文件~" + extention + "|*" + extention;
                        if (sfd.ShowDialog(this) == DialogResult.OK)
                        {
                            // The target path is stored before the download starts because
                            // OnDownLoadHandle reads it when the download finishes.
                            newFilePath = sfd.FileName;
                            panelFileSend_ShowForm(newFilePath,0);
                            // The remote URL goes to NosAPI.Download with callbacks for completion
                            // and progress.
                            NosAPI.Download(filename, new DownloadResultHandler(OnDownLoadHandle), new ProgressResultHandler(OnProgressHandle), "");
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Write("文件下载：" + ex.Message);
                    }
                    // Clears the selection so that the same click is not processed again.
                    chatBox_history.SelectControl = null;
                }
                else
                {
                    // Other clicks matter only on a GifBox whose image Tag is a key in _AudioList.
                    if(selectcontrol is GifBox)
                    {                        
                        var tag = ((GifBox)selectcontrol).Image.Tag as string;
                        if (!string.IsNullOrEmpty(tag) && _AudioList.ContainsKey(tag))
                        {
                            string audiopath = _AudioList[tag];

                            // The audio module must initialise before playback. On failure the
                            // method returns and the selection stays set.
                            if (!AudioAPI.InitModule(""))
                            {
                                return;
                            }
                            AudioAPI.PlayAudio(audiopath, "", "", NIMAudioType.NIM_AUDIO_DECODE_ONLY_SDK);
                            chatBox_history.SelectControl = null;
                        }
                    }
                }
            }            
        }

        //文件下载
        string newFilePath = "";
        /// <summary>
        /// Completion callback for NosAPI.Download. All work runs through Invoke so that controls
        /// are touched on the control's own thread.
        /// </summary>
        private void OnDownLoadHandle(int rescode,string filePath, string callId,String resId)
        {          
                try
                {
                    Action refresh =new Action(()=>{
                        if (rescode == 200)
                        {
                            // On code 200 the downloaded file is copied over the path chosen in
                            // the save dialog, overwriting any existing file.
                            File.Copy(filePath, newFilePath, true);
                            string fileName = System.IO.Path.GetFileNameWithoutExtension(this.newFilePath);
                            string ext = System.IO.Path.GetExtension(this.newFilePath);
                            ChatBoxContent chatboxcontetnt = new ChatBoxContent();
                            // The note ends with "<>" and is both echoed locally and sent to the
                            // peer as text.
                            chatboxcontetnt.Text = @"文件已保存："+fileName+ext+"<>";
                            chatboxcontetnt.Font = new Font(messageFont, FontStyle.Regular);
                            AppendChatBoxContent(_userme.DisplayName,null, chatboxcontetnt, System.Drawing.Color.SeaGreen, false,"", false);
                            SendMessage(chatboxcontetnt, NIMMessageType.TEXT);
                        }
                        else
                        {
                            CommonUI.ShowNoticeMessageBox("文件保存失败");
                        }
                        // Cleared on success and on failure alike, so the next download starts
                        // from an empty path.
                        this.newFilePath = "";
                    });
                    this.Invoke(refresh);
                }
                catch (Exception ex)
                {
                    Logger.Write("消息接受处理：" + ex.Message);
                }
           
        }

        /// <summary>
        /// Progress callback. It hands total and current sizes to the file panel on the control's
        /// thread.
        /// </summary>
        private void OnProgressHandle(ProgressData prgData)
        {
            try
            {
                Action refresh = new Action(() => {
                    panelFileSend.ShowProgress(prgData.TotalSize,prgData.CurrentSize, "");
                });
                this.Invoke(refresh);
            }
            catch (Exception ex)
            {
                Logger.Write("消息接受处理：" + ex.Message);
            }
        }
        /// <summary>
        /// 插入文件下载控件
        /// </summary>
        /// <param name="fileurl"></param>
        public void InsertFileLabel(string fileurl)
        {
            try
            {
                // Insertions into the history's controls share locklistRec with the read markers,
                // so they do not interleave.
                lock (locklistRec)
                {
                    LinkLabel filelinelabe = new LinkLabel();
                    filelinelabe.Width = 60;
                    filelinelabe.Height = 20;
                    filelinelabe.Text = "点击下载";
                    filelinelabe.Tag = fileurl;
                    // The label is inserted at the current end of the history text, right after
                    // the file message.
                    chatBox_history.InsertControl(filelinelabe, chatBox_history.Text.Length, 10000);
                }

            }
            catch (Exception ex)
            {
                Logger.Write("插入文件下载控件：" + ex.Message);
            }
        }

        /// <summary>
        /// Handler for panelFileSend's SetProgress event; it writes IsProgress under locklist.
        /// </summary>
        public void SetProgress(bool breturn)
        {
            lock (this.locklist)
            {
                this.IsProgress = breturn;
            }
        }

        /// <summary>
        /// 聊天已读标识
        /// </summary>
        /// <param name="breturn"></param>
        public void InsertHasRead(bool breturn)
        {
            try
            {
                // true adds an unread marker at the end of the history; false swaps all unread
                // markers for read ones.
                if (breturn)
                {
                    lock (locklistRec)
                    {
                        PictureBox fileprictrue = new PictureBox();
                        fileprictrue.BackgroundImage = Resources.noread;
                        fileprictrue.Width = 40;
                        fileprictrue.Height = 20;
                        fileprictrue.BackgroundImageLayout = ImageLayout.Stretch;
                        // Tag 11000 marks unread markers and 12000 marks read ones. The false
                        // branch finds unread markers by this value.
                        fileprictrue.Tag = 11000;//标识图片为未读消息
                        chatBox_history.InsertControl(fileprictrue, chatBox_history.Text.Length, 11000);
                        // Records the text length right after the insert, which later becomes the
                        // insert position of the read marker.
                        _listmsg.Add((chatBox_history.Text.Length));
                    }
                }
                else
                {
                    // Marshalled through Invoke so that the swap can be requested from any thread.
                    this.Invoke(new Action(
                        () =>
                        {

                            //更改缓存中的内容，消息已读                            
                            lock (locklistRec)
                            {
                                //清除未读标识
                                for (int i = chatBox_history.ListControl.Count - 1; i >= 0; i--)
                                {
                                    int number = 0;
                                    // Tags are compared through their string form, so the boxed
                                    // int 11000 matches and controls with other tags, such as
                                    // download labels, are skipped.
                                    if (int.TryParse(Convert.ToString(chatBox_history.ListControl[i].Tag), out number))
                                    {
                                        if (number == 11000)
                                        {
                                            chatBox_history.ListControl[i].Dispose();
                                        }
                                    }
                                }
                                // Adds k so that each recorded position moves by one for every
                                // read marker already inserted before it in this loop. With
                                // positions 10 and 25, markers go to 10 and 26.
                                for (int k = 0; k < _listmsg.Count; k++)
                                {
                                    PictureBox fileprictrue = new PictureBox();
                                    fileprictrue.BackgroundImage = Resources.read;
                                    fileprictrue.Width = 40;
                                    fileprictrue.Height = 20;
                                    fileprictrue.BackgroundImageLayout = ImageLayout.Stretch;
                                    fileprictrue.Tag = 12000;//标识图片为已读消息
                                    chatBox_history.InsertControl(fileprictrue, _listmsg[k] + k, 12000);
                                }
                                // After the swap no unread positions remain. New ones come only
                                // from later sends.
                                _listmsg.Clear();
                            }
                        }));
                }

            }
            catch (Exception ex)
            {
                Logger.Write("插入文件下载控件：" + ex.Message);
            }
        }

        #region 实时判断发送消息
        private void chatBox_history_MouseMove(object sender, MouseEventArgs e)
        {
            // Any handler receives the peer's UserID on every mouse move over the history box; the
            // three handlers below do the same for the other surfaces.
            if (this.SendReadMsg != null)
            {
                this.SendReadMsg(_user.UserID);
            }
        }

        private void chatBoxSend_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.SendReadMsg != null)
            {
                this.SendReadMsg(_user.UserID);
            }
        }

        private void panelchat_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.SendReadMsg != null)
            {
                this.SendReadMsg(_user.UserID);
            }
        }

        private void chatBoxSend_TextChanged(object sender, EventArgs e)
        {
            if (this.SendReadMsg != null)
            {
                this.SendReadMsg(_user.UserID);
            }
        }
        #endregion
        private void btnSendMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets StopState on the button while the menu is open; SendMenuStrip_Closing
                // restores it.
                btnSendMenu.StopState = CCWin.SkinControl.StopStates.StopMouse;
                SendMenuStrip.Show(btnSendMenu, new Point(0, btnSendMenu.Height + 5));
                // Sets the check marks from the shared setting each time the menu opens, so they
                // match changes made in other chat windows.
                if (ChatBaseSettings.Singleton.DefaultSendState == SendState.Enter)
                {
                    CtrlEnterToolStripMenuItem.Checked = false;
                    EnterToolStripMenuItem.Checked = true;
                }
                else
                {
                    CtrlEnterToolStripMenuItem.Checked = true;
                    EnterToolStripMenuItem.Checked = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("消息发送菜单：" + ex.Message);
            }
        }

        private void SendMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            try
            {
                this.btnSendMenu.StopState = CCWin.SkinControl.StopStates.StopLeave;
                btnSendMenu.ControlState = ControlState.Normal;
            }
            catch (Exception ex)
            {
                Logger.Write("消息发送菜单：" + ex.Message);
            }
        }

        private void EnterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CtrlEnterToolStripMenuItem.Checked = false;
                EnterToolStripMenuItem.Checked = true;
                // Changes the shared setting for every window and also writes it to the local
                // settings file through INIFileHelper.
                ChatBaseSettings.Singleton.DefaultSendState=SendState.Enter;
                INIFileHelper.IniWriteValue("SendSetting", "Settings", "Enter", ChatBaseSettings.Singleton.LocalSettingsPath);
                
            }
            catch (Exception ex)
            {
                Logger.Write("消息发送菜单：" + ex.Message);
            }
        }

        private void CtrlEnterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CtrlEnterToolStripMenuItem.Checked = true;
                EnterToolStripMenuItem.Checked = false;
                ChatBaseSettings.Singleton.DefaultSendState = SendState.CtrlEnter;
                // Same as the Enter item, but stores the CtrlEnter mode.
                INIFileHelper.IniWriteValue("SendSetting", "Settings", "CtrlEnter", ChatBaseSettings.Singleton.LocalSettingsPath);
            }
            catch (Exception ex)
            {
                Logger.Write("消息发送菜单：" + ex.Message);
            }
        }
        /// <summary>
        /// 发送键
        /// </summary>
        private void chatBoxSend_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                #region 发送短消息
                if (ChatBaseSettings.Singleton.DefaultSendState == SendState.Enter)
                {
                    // Exact match on KeyData, so Shift+Enter or Ctrl+Enter in this mode reach the
                    // box as plain line breaks.
                    if (e.KeyData == Keys.Enter)
                    {
                        btnSend_Click(sender, e);
                        // The Enter key is not marked handled, so a Backspace is queued to remove
                        // the line break that the keystroke leaves in the emptied box.
                        SendKeys.Send("{Backspace}");
                    }
                }
                else
                {
                    // In CtrlEnter mode only the Ctrl+Enter combination sends; a plain Enter
                    // inserts a line break.
                    if (e.KeyData == (Keys.Enter | Keys.Control))
                    {
                        btnSend_Click(sender, e);
                        SendKeys.Send("{Backspace}");
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Logger.Write("发送快捷键：" + ex.Message);
            }
        }

        private void ChatBox_history_DragEnter(object sender, DragEventArgs e)
        {
        }
        private void ChatBox_history_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void ChatBoxSend_DragEnter(object sender, DragEventArgs e)
        {

            try
            {
                // Only file drops show a drop cursor; text and other data are refused.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图片拖拽：" + ex.Message);
            }
        }

        private void ChatBoxSend_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // Only the first of several dropped files is used.
                    string path = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
                    string extension = Path.GetExtension(path);
                    // A substring test against the list, so ".jpg", ".gif", ".bmp" and ".jpeg"
                    // pass while ".png" does not. A file that fails to decode is logged.
                    if ((".bmp/.jpg/.gif/.jpeg").Contains(extension))//图片文件
                    {
                        try
                        {
                            byte[] imagebyte = null;
                            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                            {
                                int size = (int)fs.Length;
                                imagebyte = new byte[size];
                                fs.Read(imagebyte, 0, size);
                            }
                            MemoryStream memys = new MemoryStream(imagebyte);
                            {
                                Image img = Image.FromStream(memys);
                                // A dropped image is not registered in _ImageList, so on send
                                // InsertSplit saves it again as a JPEG.
                                chatBoxSend.InsertImage(img);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Write("图片拖拽：" + ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图片拖拽：" + ex.Message);
            }
            // Resets the drop effect after the drop has been handled, whether or not an image was
            // inserted.
            e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// 右键_有选中文本显示复制选项，否则显示粘贴选项
        /// </summary>
        private void chatBoxSend_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the right button switches menus; other clicks keep the current one.
                if (e.Button != System.Windows.Forms.MouseButtons.Right)
                {
                    return;
                }
                // Shows the copy menu when the selection holds non-blank text, and otherwise the
                // paste and insert-image menu.
                if (!string.IsNullOrEmpty(chatBoxSend.SelectedText.Trim()))//发送文本框有文本
                {
                    this.chatBoxSend.ContextMenuStrip = this.CopyMenuStip;
                }
                else
                {
                    this.chatBoxSend.ContextMenuStrip = this.PasteMenuStip;//无文字时

                }
            }
            catch (Exception ex)
            {
                Logger.Write("复制：" + ex.Message);
            }
        }
        /// <summary>
        /// 右键_有选中文本显示复制选项，选中图片显示复制、保存选项
        /// </summary>
        private void chatBox_history_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != System.Windows.Forms.MouseButtons.Right)
                {
                    return;
                }
                // A text selection gets the copy menu and a selected GifBox gets copy and save.
                // Otherwise the previous menu stays attached.
                if (!string.IsNullOrEmpty(chatBox_history.SelectedText.Trim()))//历史记录有选中文本
                {
                    this.chatBox_history.ContextMenuStrip = this.CopyHistoryMenuStip;
                }
                else if(this.chatBox_history.SelectControl is GifBox)//转为Image
                {
                    this.chatBox_history.ContextMenuStrip = this.CopyAndSaveHistoryMenuStrip;
                }                
            }
            catch (Exception ex)
            {
                Logger.Write("复制：" + ex.Message);
            }
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Clipboard.SetText throws on an empty string; this catch logs that case.
                Clipboard.SetText(chatBoxSend.SelectedText);
            }
            catch (Exception ex)
            {
                Logger.Write("复制：" + ex.Message);
            }
        }

        private void CopyHistoryStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(chatBox_history.SelectedText);
            }
            catch (Exception ex)
            {
                Logger.Write("复制：" + ex.Message);
            }
        }

        private void CopySaveStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // When nothing or a non-GifBox is selected, the cast gives null, and the resulting
                // exception is logged.
                Clipboard.SetImage((chatBox_history.SelectControl as GifBox).Image);
            }
            catch (Exception ex)
            {
                Logger.Write("复制：" + ex.Message);
            }
        }

        private void SaveStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GifBox gifbox = chatBox_history.SelectControl as GifBox;
                using (SaveFileDialog saveDlg = new SaveFileDialog() { Title = "点击下载" })
                {

                    saveDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    saveDlg.Filter = "JPG files (*.jpg)|*.jpg|PNG files (*.png)|*.png|GIF files (*.gif)|*.gif";
                    saveDlg.AddExtension = true;
                    if (saveDlg.ShowDialog() == DialogResult.OK)
                    {
                        //保存图像
                        using (MemoryStream mem = new MemoryStream())
                        {
                            // Copies the image into a new Bitmap before saving, so that formats
                            // such as GIF can be written from it.
                            using (Bitmap bmp = new Bitmap(gifbox.Image))
                            {
                                string saveExt = Path.GetExtension(saveDlg.FileName).ToLower();
                                // The format is chosen from the typed extension: ".jpg" or ".jpeg"
                                // give Jpeg, ".gif" gives Gif, and anything else gives Png.
                                ImageFormat saveFormat = (saveExt == ".jpg" || saveExt == ".jpeg") ? ImageFormat.Jpeg : (saveExt == ".gif" ? ImageFormat.Gif : ImageFormat.Png);
                                bmp.Save(saveDlg.FileName, saveFormat);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("保存：" + ex.Message);
            }
        }

        private void ClearStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the history box. _listmsg keeps its positions.
            chatBox_history.Clear();
        }

        private void PastetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // An image takes priority over a file list, which is ignored, and a file list over
                // text. Pasted images are not registered in _ImageList.
                if (Clipboard.ContainsImage())
                {
                    Image img = Clipboard.GetImage();
                    if (img != null)
                    { chatBoxSend.InsertImage(img); }
                }
                else if (Clipboard.ContainsFileDropList())
                {
                }
                else if (Clipboard.ContainsText())
                {
                    chatBoxSend.AppendText(Clipboard.GetText());
                }
            }
            catch (Exception ex)
            {
                Logger.Write("复制：" + ex.Message);
            }
        }

        private void InsertimageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the same image picker as the toolbar button.
            toolImgFile_Click(sender, e);
        }

        private void toollanguage_Click(object sender, EventArgs e)
        {
            try
            {
                // The phrase form is reused while it lives. Events are subscribed only when it is
                // created, so each handler is attached once.
                if (_lanform == null || _lanform.IsDisposed)
                {
                    _lanform = new LanguageForm();
                    _lanform.SelectLanguage += this.AppendUsedMsg;
                    _lanform.Settings += this.ShowLanguageSettings;
                    //显示在上面
                    Point topLeft = this.PointToScreen(new Point(this.skToolMenu.Left + 230 -_lanform.Width / 2, this.skToolMenu.Top -_lanform.Height));
                    // Places the form with its centre 230 px right of the toolbar's left edge and
                    // its bottom on the toolbar's top; the position is set only when the form is
                    // created.
                    _lanform.SetPoint(topLeft.X, topLeft.Y);
                }
                _lanform.Show();
            }
            catch (Exception ex)
            {
                Logger.Write("常用语生成器：" + ex.Message);
            }
        }

        public void ShowLanguageSettings()
        {
            try
            {
                if (_lansettingsform == null || _lansettingsform.IsDisposed)
                {
                    _lansettingsform = new LanguageSettingsForm();

                }
                // Briefly sets TopMost to raise the settings form above other windows, then clears
                // it so that the form does not stay on top.
                _lansettingsform.TopMost = true;
                _lansettingsform.BringToFront();
                _lansettingsform.Focus();
                _lansettingsform.Show();
                _lansettingsform.TopMost = false;
            }
            catch (Exception ex)
            {
                Logger.Write("常用语配置：" + ex.Message);
            }
        }

        /// <summary>
        /// 常用语生成
        /// </summary>
        /// <param name="msg"></param>
        public void AppendUsedMsg(string msg)
        {
            try
            {
                // Appends the chosen phrase plus a space to the draft; the existing text is kept.
                this.chatBoxSend.AppendText(msg + @" ");
                this.chatBoxSend.Focus();
            }
            catch (Exception ex)
            {
                Logger.Write("追加常用语：" + ex.Message);
            }
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelchat;
        private CCWin.SkinControl.SkinToolStrip skToolMenu;
        private System.Windows.Forms.ToolStripButton toolFont;
        private System.Windows.Forms.ToolStripButton toolCountenance;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripButton toolImgFile;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolScreen;
        private CCWin.SkinControl.SkinButton btnSendMenu;
        private CCWin.SkinControl.SkinButton btnSend;
        private CCWin.SkinControl.SkinButton btnClose;
        private CCWin.SkinControl.SkinPanel pnlTx;
        private CCWin.SkinControl.SkinPanel pnlImgTx;
        private CCWin.SkinControl.SkinLabel lblChatQm;
        private CCWin.SkinControl.SkinLabel lblChatName;
        /// <summary>
        /// Public, so code outside this control can reach the input box directly.
        /// </summary>
        public CCWin.SkinControl.SkinChatRichTextBox chatBoxSend;
        private CCWin.SkinControl.SkinChatRichTextBox chatBox_history;
        private System.Windows.Forms.FontDialog fontDialog;
        private CCWin.SkinControl.SkinContextMenuStrip SendMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem EnterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CtrlEnterToolStripMenuItem;
        private CCWin.SkinControl.SkinContextMenuStrip CopyMenuStip;
        private System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem;
        private CCWin.SkinControl.SkinContextMenuStrip CopyHistoryMenuStip;
        private System.Windows.Forms.ToolStripMenuItem CopyHistoryStripMenuItem;
        private CCWin.SkinControl.SkinContextMenuStrip ClearMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ClearStripMenuItem;
        private CCWin.SkinControl.SkinContextMenuStrip PasteMenuStip;
        private System.Windows.Forms.ToolStripMenuItem PastetoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem InsertimageToolStripMenuItem;
        private CCWin.SkinControl.SkinContextMenuStrip CopyAndSaveHistoryMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem CopySaveStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveStripMenuItem;
        private System.Windows.Forms.ToolStripButton toollanguage;
        private System.Windows.Forms.ToolStripButton toolFileSend;
        private ucFileSend panelFileSend;
        private ucTips panelTips;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's container is disposed with the control; the caches are not, which is
            // what OnDispose handles.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler used above. The toolbar's designer Top
        /// of 385 and Height of 30 are the values that the panel-stacking code measures from.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucChatForm));
            this.panelchat = new System.Windows.Forms.Panel();
            this.panelTips = new ucTips();
            this.panelFileSend = new ucFileSend();
            this.skToolMenu = new CCWin.SkinControl.SkinToolStrip();
            this.toolFont = new System.Windows.Forms.ToolStripButton();
            this.toolCountenance = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolImgFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolFileSend = new System.Windows.Forms.ToolStripButton();
            this.toolScreen = new System.Windows.Forms.ToolStripButton();
            this.toollanguage = new System.Windows.Forms.ToolStripButton();
            this.btnSendMenu = new CCWin.SkinControl.SkinButton();
            this.btnSend = new CCWin.SkinControl.SkinButton();
            this.btnClose = new CCWin.SkinControl.SkinButton();
            this.pnlTx = new CCWin.SkinControl.SkinPanel();
            this.pnlImgTx = new CCWin.SkinControl.SkinPanel();
            this.lblChatQm = new CCWin.SkinControl.SkinLabel();
            this.lblChatName = new CCWin.SkinControl.SkinLabel();
            this.chatBoxSend = new CCWin.SkinControl.SkinChatRichTextBox();
            this.chatBox_history = new CCWin.SkinControl.SkinChatRichTextBox();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.SendMenuStrip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.EnterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlEnterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyMenuStip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyHistoryMenuStip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.CopyHistoryStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearMenuStrip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.ClearStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteMenuStip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.PastetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertimageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyAndSaveHistoryMenuStrip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.CopySaveStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelchat.SuspendLayout();
            this.skToolMenu.SuspendLayout();
            this.pnlTx.SuspendLayout();
            this.SendMenuStrip.SuspendLayout();
            this.CopyMenuStip.SuspendLayout();
            this.CopyHistoryMenuStip.SuspendLayout();
            this.ClearMenuStrip.SuspendLayout();
            this.PasteMenuStip.SuspendLayout();
            this.CopyAndSaveHistoryMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelchat
            // 
            this.panelchat.Controls.Add(this.panelTips);
            this.panelchat.Controls.Add(this.panelFileSend);
            this.panelchat.Controls.Add(this.skToolMenu);
            this.panelchat.Controls.Add(this.btnSendMenu);
            this.panelchat.Controls.Add(this.btnSend);
            this.panelchat.Controls.Add(this.btnClose);
            this.panelchat.Controls.Add(this.pnlTx);
            this.panelchat.Controls.Add(this.lblChatQm);
            this.panelchat.Controls.Add(this.lblChatName);
            this.panelchat.Controls.Add(this.chatBoxSend);
            this.panelchat.Controls.Add(this.chatBox_history);
            this.panelchat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelchat.Location = new System.Drawing.Point(0, 0);
            this.panelchat.Name = "panelchat";
            this.panelchat.Size = new System.Drawing.Size(628, 539);
            this.panelchat.TabIndex = 0;
            this.panelchat.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelchat_MouseMove);
            // 
            // panelTips
            // 
            this.panelTips.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelTips.Location = new System.Drawing.Point(2, 320);
            this.panelTips.Name = "panelTips";
            this.panelTips.Size = new System.Drawing.Size(151, 32);
            this.panelTips.TabIndex = 168;
            // 
            // panelFileSend
            // 
            this.panelFileSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelFileSend.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelFileSend.Location = new System.Drawing.Point(2, 353);
            this.panelFileSend.Name = "panelFileSend";
            this.panelFileSend.Size = new System.Drawing.Size(361, 32);
            this.panelFileSend.TabIndex = 167;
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
            this.toolFileSend,
            this.toolScreen,
            this.toollanguage});
            this.skToolMenu.Location = new System.Drawing.Point(2, 385);
            this.skToolMenu.Name = "skToolMenu";
            this.skToolMenu.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skToolMenu.Size = new System.Drawing.Size(623, 30);
            this.skToolMenu.SkinAllColor = true;
            this.skToolMenu.TabIndex = 159;
            this.skToolMenu.TitleAnamorphosis = false;
            this.skToolMenu.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.skToolMenu.TitleRadius = 4;
            this.skToolMenu.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // toolFont
            // 
            this.toolFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolFont.Image = Resources.aio_quickbar_font;
            this.toolFont.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFont.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.toolFont.Name = "toolFont";
            this.toolFont.Size = new System.Drawing.Size(23, 27);
            this.toolFont.Text = "toolStripButton1";
            this.toolFont.Click += new System.EventHandler(this.toolFont_Click);
            // 
            // toolCountenance
            // 
            this.toolCountenance.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolCountenance.Image = Resources.aio_quickbar_face;
            this.toolCountenance.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolCountenance.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCountenance.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.toolCountenance.Name = "toolCountenance";
            this.toolCountenance.Size = new System.Drawing.Size(24, 27);
            this.toolCountenance.Click += new System.EventHandler(this.toolCountenance_Click);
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
            // 
            // toolImgFile
            // 
            this.toolImgFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolImgFile.Image = Resources.aio_quickbar_sendpic;
            this.toolImgFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolImgFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolImgFile.Name = "toolImgFile";
            this.toolImgFile.Size = new System.Drawing.Size(24, 27);
            this.toolImgFile.Click += new System.EventHandler(this.toolImgFile_Click);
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
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolFileSend
            // 
            this.toolFileSend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolFileSend.Image = Resources.aio_quickbar_more;
            this.toolFileSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFileSend.Name = "toolFileSend";
            this.toolFileSend.Size = new System.Drawing.Size(23, 27);
            this.toolFileSend.Text = " ";
            this.toolFileSend.Click += new System.EventHandler(this.toolFileSend_Click);
            // 
            // toolScreen
            // 
            this.toolScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolScreen.Image = Resources.aio_quickbar_cut;
            this.toolScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolScreen.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolScreen.Name = "toolScreen";
            this.toolScreen.Size = new System.Drawing.Size(23, 27);
            this.toolScreen.Text = "toolScreen";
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
            this.toollanguage.Size = new System.Drawing.Size(24, 29);
            this.toollanguage.Text = "toollanguage";
            this.toollanguage.Click += new System.EventHandler(this.toollanguage_Click);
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
            this.btnSendMenu.Location = new System.Drawing.Point(591, 512);
            this.btnSendMenu.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnSendMenu.MouseBack")));
            this.btnSendMenu.Name = "btnSendMenu";
            this.btnSendMenu.NormlBack = Resources.spin_normal_down;
            this.btnSendMenu.Size = new System.Drawing.Size(25, 24);
            this.btnSendMenu.TabIndex = 166;
            this.btnSendMenu.UseVisualStyleBackColor = false;
            this.btnSendMenu.Click += new System.EventHandler(this.btnSendMenu_Click);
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
            this.btnSend.Location = new System.Drawing.Point(523, 512);
            this.btnSend.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnSend.MouseBack")));
            this.btnSend.Name = "btnSend";
            this.btnSend.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnSend.NormlBack")));
            this.btnSend.Size = new System.Drawing.Size(69, 24);
            this.btnSend.TabIndex = 165;
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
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
            this.btnClose.Location = new System.Drawing.Point(448, 512);
            this.btnClose.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnClose.MouseBack")));
            this.btnClose.Name = "btnClose";
            this.btnClose.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnClose.NormlBack")));
            this.btnClose.Size = new System.Drawing.Size(69, 24);
            this.btnClose.TabIndex = 164;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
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
            this.pnlTx.TabIndex = 163;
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
            this.lblChatQm.Location = new System.Drawing.Point(54, 28);
            this.lblChatQm.Name = "lblChatQm";
            this.lblChatQm.Size = new System.Drawing.Size(80, 17);
            this.lblChatQm.TabIndex = 162;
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
            this.lblChatName.TabIndex = 161;
            // 
            // chatBoxSend
            // 
            this.chatBoxSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chatBoxSend.BackColor = System.Drawing.Color.White;
            this.chatBoxSend.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chatBoxSend.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chatBoxSend.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.chatBoxSend.Location = new System.Drawing.Point(2, 416);
            this.chatBoxSend.Name = "chatBoxSend";
            this.chatBoxSend.SelectControl = null;
            this.chatBoxSend.SelectControlIndex = 0;
            this.chatBoxSend.SelectControlPoint = new System.Drawing.Point(0, 0);
            this.chatBoxSend.Size = new System.Drawing.Size(623, 92);
            this.chatBoxSend.TabIndex = 160;
            this.chatBoxSend.Text = "";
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
            this.chatBox_history.ContextMenuMode = CCWin.SkinControl.ChatBoxContextMenuMode.ForOutput;
            this.chatBox_history.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chatBox_history.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.chatBox_history.Location = new System.Drawing.Point(2, 52);
            this.chatBox_history.Name = "chatBox_history";
            this.chatBox_history.PopoutImageWhenDoubleClick = false;
            this.chatBox_history.ReadOnly = true;
            this.chatBox_history.SelectControl = null;
            this.chatBox_history.SelectControlIndex = 0;
            this.chatBox_history.SelectControlPoint = new System.Drawing.Point(0, 0);
            this.chatBox_history.Size = new System.Drawing.Size(623, 332);
            this.chatBox_history.TabIndex = 158;
            this.chatBox_history.Text = "";
            this.chatBox_history.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chatBox_history_MouseClick);
            this.chatBox_history.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chatBox_history_MouseDown);
            this.chatBox_history.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chatBox_history_MouseMove);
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
            this.EnterToolStripMenuItem.Click += new System.EventHandler(this.EnterToolStripMenuItem_Click);
            // 
            // CtrlEnterToolStripMenuItem
            // 
            this.CtrlEnterToolStripMenuItem.Name = "CtrlEnterToolStripMenuItem";
            this.CtrlEnterToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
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
            this.CopyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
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
            this.CopyHistoryStripMenuItem.Click += new System.EventHandler(this.CopyHistoryStripMenuItem_Click);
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
            this.ClearStripMenuItem.Click += new System.EventHandler(this.ClearStripMenuItem_Click);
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
            this.PastetoolStripMenuItem.Click += new System.EventHandler(this.PastetoolStripMenuItem_Click);
            // 
            // InsertimageToolStripMenuItem
            // 
            this.InsertimageToolStripMenuItem.Name = "InsertimageToolStripMenuItem";
            this.InsertimageToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.InsertimageToolStripMenuItem.Click += new System.EventHandler(this.InsertimageToolStripMenuItem_Click);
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
            this.CopySaveStripMenuItem.Click += new System.EventHandler(this.CopySaveStripMenuItem_Click);
            // 
            // SaveStripMenuItem
            // 
            this.SaveStripMenuItem.Name = "SaveStripMenuItem";
            this.SaveStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.SaveStripMenuItem.Text = "点击下载";
            this.SaveStripMenuItem.Click += new System.EventHandler(this.SaveStripMenuItem_Click);
            // 
            // ucChatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelchat);
            this.Name = "ucChatForm";
            this.Size = new System.Drawing.Size(628, 539);
            this.Load += new System.EventHandler(this.ucChatForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucChatForm_Paint);
            this.panelchat.ResumeLayout(false);
            this.panelchat.PerformLayout();
            this.skToolMenu.ResumeLayout(false);
            this.skToolMenu.PerformLayout();
            this.pnlTx.ResumeLayout(false);
            this.SendMenuStrip.ResumeLayout(false);
            this.CopyMenuStip.ResumeLayout(false);
            this.CopyHistoryMenuStip.ResumeLayout(false);
            this.ClearMenuStrip.ResumeLayout(false);
            this.PasteMenuStip.ResumeLayout(false);
            this.CopyAndSaveHistoryMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
