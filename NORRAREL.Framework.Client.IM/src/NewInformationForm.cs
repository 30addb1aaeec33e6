/*
 * Shows a borderless pop-up notification for one message, sliding it up into the lower right
 * corner of the primary screen's working area without taking focus. The constructor stores the
 * message info, a count, a read-receipt request and per-type settings; Load then lays out and
 * fills the labels from the info, picks the close behaviour and timer, and applies the skin
 * colours. The buttons either raise ReturnNotify for the host to open a target, or open a web link
 * in the browser; View first sends the read receipt. Title bar drag, close button hover colours
 * and the timer all end by moving or closing this form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using CCWin.SkinControl;
using ESBasic.ObjectManagement.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Client.Notification;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.IM.Properties;
using NORRAREL.SecurityCenter.Core;
using DevExpress.XtraEditors;



namespace NORRAREL.Framework.Client.IM
{
    public partial class NewInformationForm : XtraForm, IManagedForm<string>
    {
        #region  变量

        /// <summary>
        /// Supplied by the constructor and read by InitForm and the click handlers; InitForm
        /// overwrites its Title and DetailTitle with truncated text, so other holders of this
        /// object see the shortened values.
        /// </summary>
        private NewNorrarelInformation _info;
        /// <summary>
        /// Read receipt sent by MsgHasRead each time View is clicked (or the memo label, which
        /// calls the same handler).
        /// </summary>
        private InformationHasRead _needRequest;

        /// <summary>
        /// Drag state: set by a left button press on the title panel or logo, cleared on release;
        /// FormLocation and mouseOffset hold the form position and the screen cursor position at
        /// the press.
        /// </summary>
        private bool isMouseDown = false;
        private Point FormLocation;     //form的location 
        private Point mouseOffset;

        private int ItemCount = 1;
        /// <summary>
        /// Static, so ChangeSkins on any instance changes the hover and back colours for every
        /// instance of this form.
        /// </summary>
        public static Color StyleCheckColor = Color.FromArgb(22, 129, 210);
        public static Color StyleBackColor = Color.FromArgb(24, 146, 237);
        private List<MessageSettingsInfo> settings;

        /// <summary>
        /// AnimateWindow flags: slide, moving from bottom to top; combined in the Load handler.
        /// </summary>
        private const int AW_SLIDE = 0x40000;
        private const int AW_VER_NEGATIVE = 0x8;

        #endregion

        #region  委托

        /// <summary>
        /// Raised with the message's Append data, its type, a target string, an assembly name, a
        /// further name and a close flag; the form passes false for the flag and closes itself
        /// after raising.
        /// </summary>
        public event Action<object[], string, string, string, string, bool> ReturnNotify;

        protected void OnReturnNotify(object[] append,string msgtype,
                                      string url, string dllname, string txtname,
                                      bool bClose)
        {
            // With no subscribers the call does nothing, and the callers still close the form.
            if (this.ReturnNotify != null)
            {
                this.ReturnNotify(append, msgtype, url, dllname, txtname, bClose);
            }
        }

        #endregion
        /// <summary>
        /// 窗口ID
        /// </summary>
        public string FormID
        {
            // Reads the FormId of the info passed to the constructor, so it is valid from
            // construction onward.
            get { return this._info.FormId; }
        }

        public NewInformationForm(NewNorrarelInformation info, int iCount, InformationHasRead readrequest, List<MessageSettingsInfo> listsettings)
        {
            InitializeComponent();
            this._info = info;
            this.ItemCount = iCount;
            this._needRequest = readrequest;
            this.settings = listsettings;
        }

        private void NewInformationForm_Load(object sender, EventArgs e)
        {
            try
            {
                InitForm();
                InitFormColor();

                // Right and bottom edges of the form meet the working area's; e.g. a 1920x1040
                // working area and a 340x190 form give (1580, 850).
                Point startPoint = new Point(Screen.PrimaryScreen.WorkingArea.Width - this.Width,
                                             Screen.PrimaryScreen.WorkingArea.Height - this.Height);
                this.PointToScreen(startPoint);
                this.Location = startPoint;

                //重用user32api AnimateWindow 实现窗体动画
                CCWin.Win32.NativeMethods.AnimateWindow(this.Handle, 130,
                                                        AW_SLIDE | AW_VER_NEGATIVE);
            }
            catch (Exception ex)
            {
                // Any failure here is only logged, so the form can still appear without animation
                // or at its designer position.
                Logger.Write("弹框窗口事件加载报错" + ex.Message);
            }
        }

        /// <summary>
        /// 绘制窗体外观
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewInformationForm_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                System.Drawing.Graphics graphics = e.Graphics;
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(100, 255, 255, 255)))
                {
                    // Draws a translucent white band (alpha 100) across the form; at the designer
                    // size 340x190 it starts at (1, 87) and is 338x80, covering y 87 to 167.
                    graphics.FillRectangle(brush, new Rectangle(new Point(1, this.Height - 103), new Size(this.Width - 2, 80)));
                }
            }
            catch (Exception ex)
            {
                Logger.Write("弹框窗口绘制窗体外观报错" + ex.Message);
            }
        }

        #region     界面处理

        /// <summary>
        /// 初始化窗体界面
        /// </summary>
        public void InitForm()
        {
            try
            {
                //控件坐标
                this.lbTitle.Location = new Point(16, 7);
                // These positions and sizes differ slightly from the designer values and are
                // reapplied every time InitForm runs.
                this.lblDetailTitle.Location = new Point(16,35);
                this.lblMemo.Location = new Point(16, 65);
                //控件大小
                this.lbTitle.Size = new Size(320, 16);
                this.lblDetailTitle.Size = new Size(320, 14);
                this.lblMemo.Size = new Size(320, 48);
                //按钮
                this.btnView.Location = new Point(264, 4);
                this.btnInformationCenter.Location = new Point(189, 4);
                this.btnView.Size = new Size(70, 28);
                this.btnInformationCenter.Size = new Size(70, 28);
                //控件内容
                this.lbTitle.Text = "";
                this.lblDetailTitle.Text = "";
                this.lblMemo.Text = "";
                // NotAuto hides the close button and never closes by itself; AutoWithX shows the
                // button with no timer; any other value shows the button and closes after
                // CloseTime.
                if (_info.NeedClose == EnumCloseSigns.NotAuto)
                {
                    timer1.Enabled = false;
                    //不自动关闭
                    this.picBtnClose.Visible = false;
                }
                else if (_info.NeedClose == EnumCloseSigns.AutoWithX)
                {
                    timer1.Enabled = false;
                    //不自动关闭，显示关闭按钮
                    this.picBtnClose.Visible = true;
                }
                else
                {
                    timer1.Enabled = true;
                    // Timer interval is in milliseconds, so CloseTime is read as milliseconds
                    // until timer1_Tick closes the form.
                    timer1.Interval = _info.CloseTime;
                    //自动关闭
                    this.picBtnClose.Visible = true;
                }
                if (!String.IsNullOrEmpty(_info.Title))
                {
                    if (_info.Title.Length > 20)
                    {
                        // Cuts to 20 characters plus an ellipsis, e.g. a 25-character title
                        // becomes its first 20 characters and then three dots, before the
                        // placeholder check below.
                        _info.Title = _info.Title.Substring(0, 20) + @"...";
                    }
                    if (_info.Title.Contains("{0}"))
                    {
                  
                        // The item count replaces the placeholder, e.g. a title containing {0}
                        // with ItemCount 3 shows the 3 in its place.
                        lbTitle.Text = String.Format(_info.Title, ItemCount);

                    }
                    else
                    {
                        lbTitle.Text = _info.Title;

                    }

                }
                if (!String.IsNullOrEmpty(_info.DetailTitle))
                {
                    if (_info.DetailTitle.Length > 20)
                    {
                        _info.DetailTitle = _info.DetailTitle.Substring(0, 20) + @"...";
                    }
                    if (_info.DetailTitle.Contains("{0}"))
                    {

                        lblDetailTitle.Text = String.Format(_info.DetailTitle, ItemCount);

                    }
                    else
                    {
                        lblDetailTitle.Text = _info.DetailTitle;

                    }
                }
                else
                {
                    // With no detail line, the memo moves up from y 65 to 45 to close the gap.
                    lblDetailTitle.Visible = false;
                    lblMemo.Location = new Point(16, 45);
                }
                if (!String.IsNullOrEmpty(_info.Memo))
                {
                    if (_info.Memo.Contains("{0}"))
                    {

                        lblMemo.Text = String.Format(_info.Memo, ItemCount);

                    }
                    else
                    {
                        lblMemo.Text = _info.Memo;

                    }
                }
              
                // Forces a repaint so the Paint handler redraws the translucent band over the new
                // layout.
                this.Invalidate();
            }
            catch (Exception ex)
            {
                Logger.Write("弹框窗口界面初始化报错" + ex.Message);
            }
        }

        #endregion
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                //  WS_EX_NOACTIVATE (0x8000000)显示时不抢占焦点
                createParams.ExStyle |= 0x8000000;

     
                return createParams;
            }
        }

        #region   消息处理
        public void MsgHasRead(InformationHasRead request)
        {
            try
            {
                // Chooses the endpoint from the first entry's message type: one type goes to the
                // service element GetMessageFromIS, all others to GetMsgAndNewsUrl; an empty list
                // throws and is logged.
                if (request.list[0].msgtype == "6792")
                {
                    var response =
                        EncryptHttpHelper.OpenHttpRequest<SysNotify, InformationHasRead>(
                            ServiceConfigs.GetServiceElement("GetMessageFromIS").ServiceAddress + @"/ESWebApi/ReadRole",
                            request);
                    // A null response is ignored silently; a response whose status is not "1"
                    // throws its message, which the catch below only logs.
                    if ((response == null) || ((response != null) && (response.status != "1")))
                    {
                        if (response != null) throw (new Exception(response.message));
                    }
                }
                else
                {
                    var response =
                        EncryptHttpHelper.OpenHttpRequest<SysNotify, InformationHasRead>(
                            ServiceConfigs.GetServiceElement("GetMsgAndNewsUrl").ServiceAddress + @"/newmessapi/ReadMessage",
                            request);
                    if ((response == null) || ((response != null) && (response.status != "1")))
                    {
                        if (response != null) throw (new Exception(response.message));
                    }
                }
              
            }

            catch (Exception ex)
            {
                Logger.Write("消息已读异常" + ex.Message);
            }
        }

        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnInformationCenter_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands the host the message data with the fixed target string and assembly name,
                // then closes; it does not send the read receipt.
                OnReturnNotify(_info.Append, _info.MsgType, "http://com.dll/norrarel.framwork.client.im/UserCenterForm.UserCenterForm//", "im.dll", "", false);
                this.Close();
            }
            catch (Exception ex)
            {
                Logger.Write("弹框信息面板加载报错" + ex.Message);
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {


                // The read receipt goes out before any branching, so it is sent even when
                // forwardType matches none of the cases and the form stays open.
                MsgHasRead(_needRequest);
                // forwardType 2 means forwardValue is a web address opened in the default browser;
                // the form closes whether or not the address is valid.
                if (_info.forwardType == 2)
                {
                    Uri link;
                    if (TryGetWebLink(_info.forwardValue, out link))
                    {
                        Process.Start(link.AbsoluteUri);
                    }
                    else
                    {
                        Logger.Write("查看按钮链接地址无效" + _info.forwardValue);
                    }
                    this.Close();
                }
                else if (_info.forwardType == 0)
                {
                    OnReturnNotify(_info.Append, _info.MsgType, "http://com.dll/norrarel.framwork.client.im/UserCenterForm.UserCenterForm//", "im.dll", "", false);
                    this.Close();
                }
                else if (_info.forwardType == 1 || _info.forwardType == 4)
                {
                    try
                    {
                        // Expects three '|' parts: target, assembly name and the third name; fewer
                        // parts throw IndexOutOfRangeException and fall to the settings lookup
                        // below.
                        string[] urldllname = _info.forwardValue.Split('|');
                        OnReturnNotify(_info.Append, _info.MsgType, urldllname[0], urldllname[1], urldllname[2],false);
                        this.Close();
                    }
                    catch (Exception)
                    {
                        // Fallback takes forwardValue from the first setting whose msgType equals
                        // the message type as an integer; if none matches or it also has too few
                        // parts, the exception reaches the outer catch and the form stays open.
                        string[] urldllname = settings.Where(x => x.msgType == Convert.ToInt32(_info.MsgType)).ToList()[0].forwardValue.Split('|');
                        OnReturnNotify(_info.Append, _info.MsgType, urldllname[0], urldllname[1], urldllname[2], false);
                        this.Close();
                    }
                    
                }
                else if (_info.forwardType == 3 || _info.forwardType == 5)
                {
                    try
                    {
                        // Expects two '|' parts, target and name, and passes an empty assembly
                        // name; fewer parts use the same settings fallback as above.
                        string[] urldllname = _info.forwardValue.Split('|');
                        OnReturnNotify(_info.Append, _info.MsgType, urldllname[0], "", urldllname[1],false);
                        this.Close();
                    }
                    catch (Exception)
                    {
                        string[] urldllname = settings.Where(x=>x.msgType==Convert.ToInt32(_info.MsgType)).ToList()[0].forwardValue.Split('|');
                        OnReturnNotify(_info.Append, _info.MsgType, urldllname[0], "", urldllname[1], false);
                        this.Close();
                    }
                    
                }
               
            }
            catch(Exception ex)
            {
                Logger.Write("查看按钮事件报错" + ex.Message);   
            }
        }

        /// <summary>
        /// 解析网页链接地址（仅限 http/https）
        /// </summary>
        private static bool TryGetWebLink(string value, out Uri link)
        {
            link = null;
            // Null, empty or whitespace-only input returns false with link null.
            if (String.IsNullOrWhiteSpace(value)) return false;
            Uri parsed;
            if (!Uri.TryCreate(value.Trim(), UriKind.Absolute, out parsed)) return false;
            // Only absolute http or https URIs pass; relative paths and other schemes such as file
            // return false.
            if (parsed.Scheme != Uri.UriSchemeHttp && parsed.Scheme != Uri.UriSchemeHttps) return false;
            link = parsed;
            return true;
        }

        #region 关闭
        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picBtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Wired to the memo label's click, so clicking the memo text does the same as the View
        /// button, including the read receipt.
        /// </summary>
        private void lbTitle_MouseClick(object sender, MouseEventArgs e)
        {
            this.btnView_Click(sender, e);
        }

        #region 可移动区域 图片框移动
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
                // Both points are in screen coordinates, so MouseMove can compare them with
                // Control.MousePosition regardless of which control raised the event.
                FormLocation = this.Location;               //记录form的Location  
                mouseOffset = Control.MousePosition;        //记录光标的位置
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int _x = 0;
                int _y = 0;
                if (isMouseDown)
                {
                    Point pt = Control.MousePosition;
                    _x = mouseOffset.X - pt.X;      //当前鼠标位置和按下位置的横坐标差值  
                    _y = mouseOffset.Y - pt.Y;
                    // Moves the form by the cursor's travel since the press: form at (1000,700),
                    // press at (1100,710), cursor now at (1120,700) gives _x -20, _y 10 and a new
                    // location of (1020,690).
                    this.Location = new Point(FormLocation.X - _x, FormLocation.Y - _y);     //让form移动量和鼠标移动量相同  
                }
            }
            catch (Exception ex)
            {
                Logger.Write("弹框窗口事件异常" + ex.Message);
            }
        }
        #endregion


        #region 皮肤颜色
        /// <summary>
        /// 初始化皮肤颜色
        /// </summary>
        private void InitFormColor()
        {
            try
            {
                // Loads the config assembly from the working directory by file name and calls its
                // ReadToolsIni with "UI" via reflection; a missing file, type, method or null
                // result throws and leaves the current static colours.
                object obj = Assembly.LoadFrom("ClientConfig.dll").CreateInstance("NORRAREL.Framework.Client.Config.ClientConfig");
                string colorstyle = obj.GetType().GetMethod("ReadToolsIni").Invoke(obj, new object[] { "UI" }).ToString();
                // Only "blue" gets its own palette; "white" and any other value use the same
                // second palette.
                switch (colorstyle)
                {
                    case "blue":

                        //现在的在主窗体皮肤蓝
                        int[,] blue = new int[2, 3] { { 24, 146, 237 }, { 22, 129, 210 } };
                        ChangeSkins(blue);
                        break;
                    case "white":
                        int[,] white = new int[2, 3] { { 79, 121, 168 }, { 70, 107, 149 } };
                        ChangeSkins(white);
                        break;
                    default:
                        int[,] _default = new int[2, 3] { { 79, 121, 168 }, { 70, 107, 149 } };
                        ChangeSkins(_default);
                        break;
                }


            }
            catch (Exception ex)
            {
                Logger.Write("加载皮肤报错" + ex.Message);
            }
        }

        /// <summary>
        /// 改变颜色
        /// </summary>
        /// <param name="rgb">背景色与选中色的RGB值</param>
        public void ChangeSkins(int[,] rgb)
        {
            try
            {
                // Components above 255 make Color.FromArgb throw; the catch logs it and the
                // remaining skin steps are skipped.
                StyleBackColor = Color.FromArgb(rgb[0, 0], rgb[0, 1], rgb[0, 2]);
                StyleCheckColor = Color.FromArgb(rgb[1, 0], rgb[1, 1], rgb[1, 2]);
                // Resets the close button to the new background so it matches the title panel
                // until hovered.
                BtnMouseLeaveColorControl(this.picBtnClose);
                this.panelTitle.Appearance.BackColor = StyleBackColor;
                // The logo image depends on the selected system; its background is set to the skin
                // colour so it blends with the title panel.
                if (ChooseSystem.SystemName == ChooseSystem.C5System)
                {
                    pictureBox1.Image = Resources.logoC5;
                }
                else
                {
                    pictureBox1.Image = Resources.logo;
                }
                pictureBox1.BackColor = StyleBackColor;
            }
            catch (Exception ex)
            {
                Logger.Write("初始化皮肤图片颜色报错" + ex.Message);
            }
        }

        #endregion

        #region 关闭
        private void picBtnClose_MouseLeave(object sender, EventArgs e)
        {
            BtnMouseLeaveColorControl(this.picBtnClose);
        }

        /// <summary>
        /// 移出按钮
        /// </summary>
        /// <param name="pic"></param>
        public void BtnMouseLeaveColorControl(PictureEdit pic)
        {
            // The close button returns to the shared background colour when the pointer leaves.
            pic.BackColor = StyleBackColor;
        }

        private void picBtnClose_MouseMove(object sender, MouseEventArgs e)
        {
            BtnMouseMoveColorControl(this.picBtnClose);
        }

        /// <summary>
        /// 移上按钮
        /// </summary>
        /// <param name="pic"></param>
        public void BtnMouseMoveColorControl(PictureEdit pic)
        {
            // Hover shows the shared check colour; MouseMove sets it again on every move while
            // over the button.
            pic.BackColor = StyleCheckColor;
        }
        #endregion
    }
}
