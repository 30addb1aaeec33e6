/*
 * Hosts a Chromium browser in a borderless form that has no taskbar entry, and wires the page to
 * desktop code. The constructor only stores the url and the payload. The Load handler builds the
 * browser, registers the attribute-marked bridge objects, hooks the new-window and load-end
 * events, and moves the form to the bottom-right corner of the primary working area. Each finished
 * frame load pushes the stored payload into the page as JSON. A new-window request for about:blank
 * closes the form on its own thread, and the mouse handlers move the form by the pointer's
 * distance from where the left button went down.
 */
using CefSharp;
using NORRAREL.Framework.Cef.Core.Handlers;
using CefSharp.WinForms;
using DevExpress.Utils;
using Newtonsoft.Json;
using NORRAREL.Framework.Cef.Core.RequestEventHandler;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using NORRAREL.Framework.Cef.Core.RequestEventHandler.EventArgs;
using KeyboardHandler = NORRAREL.Framework.Cef.Core.Handlers.KeyboardHandler;

namespace NORRAREL.Framework.Cef.Core
{
    public partial class FrmCefSharpNoborder : FrmBase
    {
        /// <summary>
        /// 底色
        /// </summary>
        public static Color StyleCheckColor = Color.FromArgb(22, 129, 210);

        public static Color StyleBackColor = Color.FromArgb(24, 146, 237);
        /// <summary>
        /// Created in the Load handler, so it is null until the form loads; RegisterJsObject and
        /// the load-end handler both depend on it.
        /// </summary>
        private ExtChromiumBrowser chromiumWebBrowser;
        string address;
        /// <summary>
        /// Payload that is serialized and handed to the page's InitHtml after each frame load.
        /// </summary>
        object _htmlinfo = null;
        /// <summary>
        /// Static, so all instances share it and the most recently constructed form's context wins;
        /// it is null when the constructing thread has no context installed.
        /// </summary>
        static SynchronizationContext syncContext;

        public static SynchronizationContext UIThreadContext
        {
            get { return syncContext; }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public FrmCefSharpNoborder(object url, object htmlinfo)
        {
            try
            {
                InitializeComponent();
                // A null url throws here, is caught and logged, and leaves address null for the
                // Load handler.
                address = url.ToString();
                _htmlinfo = htmlinfo;
                IsCefInitialized = true;
                syncContext = SynchronizationContext.Current;
                // bind comes from a field initializer, so it already exists here; turning off
                // camel-casing keeps bridge member names in script exactly as declared in C#.
                bind.CamelCaseJavascriptNames = false;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmCefSharpNoborder构造错误：" + ex.Message);
            }
        }
        /// <summary>
        /// 响应回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChromiumWebBrowser_StartNewWindow(object sender, NewWindowEventArgs e)
        {
            // The close is queued onto the form's thread with BeginInvoke, which returns at once
            // and does not require the caller to be on that thread.
            Action act = new Action(delegate ()
            {
                try
                {
                    // Only a request for exactly about:blank closes the popup; for any other url
                    // this handler does nothing.
                    if (e.url == "about:blank")
                    {
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("ChromiumWebBrowser_StartNewWindow错误：" + ex.Message);
                }
            });
            this.BeginInvoke(act);

        }

        /// <summary>
        /// chromiumWebBrowser初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCefSharpNoborder_Load(object sender, EventArgs e)
        {
            try
            {
                // The browser is built here, not in the constructor, from the address stored
                // there; every step below needs this instance.
                chromiumWebBrowser = new ExtChromiumBrowser(address);
                RequestEventHandler.RequestEventHandler reqHandler = new RequestEventHandler.RequestEventHandler();
                // The handlers and bridge objects are all attached before the control joins the
                // form at Controls.Add, so they are in place before it starts loading the address.
                chromiumWebBrowser.RequestHandler = reqHandler;
                //注册js全局的与C#交互dll
                RegisterJsObject();

                chromiumWebBrowser.KeyboardHandler = new KeyboardHandler();
                //响应回调
                chromiumWebBrowser.StartNewWindow += ChromiumWebBrowser_StartNewWindow;
                chromiumWebBrowser.FrameLoadEnd += ChromiumWebBrowser_FrameLoadEnd;
                this.Controls.Add(chromiumWebBrowser);
                // Cef.Shutdown is attached only when CefShutDown has no subscribers yet, so
                // opening several popups adds it once.
                if (CefShutDown == null)
                {
                    CefShutDown += CefSharp.Cef.Shutdown;
                }
                // Puts the form flush with the right and bottom edges of the working area; for
                // example, a 1920x1040 area and the 362x303 size give Location (1558, 737).
                Point bottomRightLocation = new Point(Screen.PrimaryScreen.WorkingArea.Right - this.Width, Screen.PrimaryScreen.WorkingArea.Bottom - this.Height);
                this.PointToScreen(bottomRightLocation);
                this.Location = bottomRightLocation;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmCefSharpNoborder_Load错误:" + ex.Message);
            }

        }

        private void ChromiumWebBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            try
            {
                // Null properties are dropped, so the page sees them as absent; for example, Title
                // "A" with Body null becomes {"Title":"A"}.
                var winJsonSetContxt = JsonConvert.SerializeObject(_htmlinfo, Newtonsoft.Json.Formatting.None,
                                               new JsonSerializerSettings
                                               {
                                                   NullValueHandling = NullValueHandling.Ignore
                                               });
                // JsonConvert.ToString wraps the JSON text as an escaped string literal, so
                // InitHtml receives a string to parse. FrameLoadEnd fires for every frame that
                // finishes loading, so InitHtml can run more than once.
                chromiumWebBrowser.ExecuteScriptAsync("InitHtml(" + JsonConvert.ToString(winJsonSetContxt) + ")");
            }
            catch (Exception ex)
            {
                Logger.Write("ChromiumWebBrowser_FrameLoadEnd错误:" + ex.Message);
            }
        }
        CefSharp.BindingOptions bind = new CefSharp.BindingOptions();
        /// <summary>
        /// 全局注册声明js event，即与前端js通信类库，在Event文件中，使用GlobalJsEvent声明
        /// </summary>
        public  void RegisterJsObject()
        {
            try
            {
                // If the assembly or any of its types fails to load, the exception is logged and
                // nothing is registered.
                Assembly assembly = Assembly.Load("C5.CRM.Cefsharp.MyJsEvent");
                Type[] types = assembly.GetTypes();
                foreach (Type classType in types)
                {
                    // Attributes on base classes count too, so a class that derives from a marked
                    // class is picked up as well.
                    object[] attributes = classType.GetCustomAttributes(typeof(GlobalJsEventAttribute), true);
                    if (attributes.Length != 0)
                    {
                        GlobalJsEventAttribute jsEvent = attributes[0] as GlobalJsEventAttribute;
                        if (jsEvent != null)
                        {
                            // Each read of Instance constructs a new object, so every registration
                            // gets its own instance.
                            chromiumWebBrowser.RegisterJsObject(jsEvent.JsEventName, jsEvent.Instance, bind);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("RegisterJsObject错误:" + ex.Message);
            }
        }

        private void FrmCefSharpNoborder_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                // With the 362x303 size, the band starts at (1, 200) and is 360 by 80: one pixel
                // in from each side and 23 pixels above the bottom.
                using (SolidBrush solidBrush = new SolidBrush(Color.FromArgb(100, 255, 255, 255)))//设置背景,透明度为100  
                g.FillRectangle(solidBrush, new Rectangle(new Point(1, this.Height - 103), new Size(this.Width - 2, 80)));
            }
            catch (Exception ex)
            {
                Logger.Write("FrmCefSharpNoborder_Paint错误:" + ex.Message);
            }

        }
        /// <summary>
        /// These hold the form and pointer positions captured at button-down; every move is
        /// measured against them, not against the previous move.
        /// </summary>
        Point FormLocation;     //form的location       
        Point mouseOffset;      //鼠标的按下位置 
        private bool isMouseDown = false;

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag; other buttons leave isMouseDown unchanged.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)       //你可以在这里任意指定你想要的鼠标按键  
            {
                isMouseDown = true;
                FormLocation = this.Location;                               //记住鼠标按下的起始位置和Form的起始位置  
                mouseOffset = Control.MousePosition;
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any button ends the drag.
            isMouseDown = false;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int xOffset = 0;
                int yOffset = 0;
                if (isMouseDown)
                {
                    Point pt = Control.MousePosition;
                    // Example: a form at (500, 400) pressed at (100, 100), with the pointer now at
                    // (130, 90), gives offsets (-30, 10) and moves the form to (530, 390).
                    xOffset = mouseOffset.X - pt.X;
                    yOffset = mouseOffset.Y - pt.Y;
                    this.Location = new Point(FormLocation.X - xOffset, FormLocation.Y - yOffset);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("内部通讯pictureBox1_MouseMove错误:" + ex.Message);
            }
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmCefSharpNoborder
            // 
            this.Appearance.BackColor = SystemColors.Control;
            this.Appearance.ForeColor = Color.Black;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(362, 303);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCefSharpNoborder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "网点管家通知";
            this.Load += new EventHandler(this.FrmCefSharpNoborder_Load);
            this.Paint += new PaintEventHandler(this.FrmCefSharpNoborder_Paint);
            this.ResumeLayout(false);

        }
    }
}
