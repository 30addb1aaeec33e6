/*
 * Shows one notice in a form. Either OnNotify overload fetches the notice detail with
 * NoticeSearchHelper.GetNoticeInfoView, keeps it in DetailInfo and calls InitForm. InitForm then
 * builds a fresh WebBrowser in panelControl1 and shows the body that SetHTMLTitle returns, with
 * the title and a publisher line above it. It also shows up to three attachment buttons, depending
 * on how many FileInf entries there are. Each button opens the matching entry's fileUrl through
 * Process.Start. The buttons only do something after an OnNotify call has filled DetailInfo.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;

namespace CRM.Client.NoticeSearch
{
    [View("/NoticeSearch/FrmNoticeView")]
    public class FrmNoticeView : FrmBase
    {
        /// <summary>
        /// Replaced on every InitForm call: the old instance is disposed and a new one is docked
        /// into panelControl1.
        /// </summary>
        private WebBrowser mainWebBrowser;
        /// <summary>
        /// Set only when a query returns non-null, so a later empty result keeps the earlier notice
        /// and its attachments.
        /// </summary>
        private NoticeDetailResp DetailInfo;
        public FrmNoticeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// jobNo is converted to the Int64 noticeId; non-numeric text makes Convert.ToInt64 throw,
        /// and this overload has no catch, unlike the other one.
        /// </summary>
        public override void OnNotify(string jobNo)
        {
            NoticeDetailResp result = NoticeSearchHelper.GetNoticeInfoView(new NoticeDetailReqs { noticeId = Convert.ToInt64(jobNo) });
            if (result == null)
            {
                CommonUI.ShowMessageBox("系统查询为空，请核实操作是否正确");
                return;
            }
            DetailInfo = result;
            InitForm();
        }

        /// <summary>
        /// append[0] must hold JSON for NoticeDetailReqs; msgtype is not read. A bad index, bad
        /// JSON or a query failure all go to HandleUIException.
        /// </summary>
        public override void OnNotify(object[] append, string msgtype)
        {
            try
            {
                NoticeDetailResp result = NoticeSearchHelper.GetNoticeInfoView(
                    DataConvert.JsonToType<NoticeDetailReqs>(append[0].ToString()));
                if (result == null)
                {
                    CommonUI.ShowMessageBox("系统查询为空，请核实操作是否正确");
                    return;
                }
                DetailInfo = result;
                InitForm();
            }
            catch (Exception e)
            {
                CommonUI.HandleUIException(e);
            }
        }

        /// <summary>
        /// Rebuilds the display from DetailInfo; safe to call repeatedly because it clears the
        /// panel first.
        /// </summary>
        private void InitForm()
        {
            if (DetailInfo == null)
            {
                CommonUI.ShowMessageBox("系统查询为空，请核实操作是否正确");
                return;
            }
            try
            {
                // The old browser is disposed before the panel is cleared, so browsers do not pile
                // up across repeated notifications.
                if (mainWebBrowser != null)
                {
                    mainWebBrowser.Dispose();
                }
                panelControl1.Controls.Clear();
                // The CRLF separators sit inside an HTML div, so the browser shows them as spaces
                // and the three facts appear on one wrapped line.
                string info = "信息发布人：" + DetailInfo.userInf + "\r\n" +
                    "信息发布单位：" + DetailInfo.stationInf + "\r\n" +
                    "信息发布时间：" + DetailInfo.sendTime;
                mainWebBrowser = new WebBrowser { Dock = DockStyle.Fill };

                panelControl1.Controls.Add(mainWebBrowser);

                if (mainWebBrowser.IsBusy == false)
                {
                    mainWebBrowser.ScriptErrorsSuppressed = true;
                    mainWebBrowser.Left = 0;
                    mainWebBrowser.Top = 0;
                    mainWebBrowser.BackColor = System.Drawing.Color.Gainsboro;
                    // The notice body is rebuilt by SetHTMLTitle, which adds the title and the
                    // info line above it, before it is assigned as DocumentText.
                    var contet = SetHTMLTitle(DetailInfo.content, DetailInfo.title, info);
                    mainWebBrowser.DocumentText = contet;
                }

                // Shows the first n buttons for n attachments. For example, 2 files show buttons 1
                // and 2 and hide button 3. Any count above 3 shows all three buttons, and files
                // after the third get no button.
                switch (DetailInfo.FileInf.Count)
                {
                    case 0:
                        this.btnDownLoad1.Visible = false; this.btnDownLoad2.Visible = false; this.btnDownLoad3.Visible = false;//按钮是否可视
                        break;
                    case 1:
                        this.btnDownLoad1.Visible = true; this.btnDownLoad2.Visible = false; this.btnDownLoad3.Visible = false;//按钮是否可视
                        break;
                    case 2:
                        this.btnDownLoad1.Visible = true; this.btnDownLoad2.Visible = true; this.btnDownLoad3.Visible = false;//按钮是否可视
                        break;
                    case 3:
                        this.btnDownLoad1.Visible = true; this.btnDownLoad2.Visible = true; this.btnDownLoad3.Visible = true;//按钮是否可视
                        break;
                    default:
                        this.btnDownLoad1.Visible = true; this.btnDownLoad2.Visible = true; this.btnDownLoad3.Visible = true;//按钮是否可视
                        break;
                }
            }
            catch (Exception e)
            {
                // Any failure here, such as a null FileInf list, is only logged; the browser may
                // already show content while the buttons keep their earlier visibility.
                Logger.Write("文件名获取失败" + e.Message);
            }
        }

        /// <summary>
        /// 设置显示
        /// </summary>
        private string SetHTMLTitle(string content, string title, string memo)
        {
            // Loads content into an offscreen WebBrowser and reads body.innerHTML, so a full HTML
            // document is cut down to its body markup. The title div and the memo div are then put
            // before it.
            string contentStr = "";
            try
            { 
                using (WebBrowser myWebBrowser = new WebBrowser())
                {
                    // Navigating to about:blank first gives the control a Document to write into.
                    myWebBrowser.Navigate("about:blank");
                    myWebBrowser.Document.Write(content);

                    // The DOM is reached through the mshtml IHTMLDocument2 interface to read the
                    // parsed body markup.
                    contentStr = ((mshtml.IHTMLDocument2)myWebBrowser.Document.DomDocument).body.innerHTML;
                }
                var htmlContext = new StringBuilder();
                htmlContext.Append("<div style='margin: 0 auto;text-align: center;'>" + title + "</div></br>");
                htmlContext.Append("<div style='margin: 0 auto;text-align: center;'>" + memo + "</div></br>");
                htmlContext.Append("<style type='text/css'>");
                htmlContext.Append("</style>");

                // Example: title "T", memo "M" and body "<p>x</p>" give the two centered divs,
                // then the empty style block, then "<p>x</p>".
                contentStr = htmlContext.ToString() + contentStr;
                return contentStr;
            }
            catch (Exception e)
            {
                Logger.Write("正文信息转换失败" + e.Message);
                // If parsing fails, the raw content is returned without the title or memo header.
                return content;
            }
        }


        /// <summary>
        /// Wired to Load; content comes through OnNotify instead.
        /// </summary>
        private void FrmNoticeView_Load(object sender, EventArgs e)
        {


        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmNoticeView_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the response at url into the file at path, overwriting any file already there.
        /// Returns false on any exception instead of throwing.
        /// </summary>
        public bool HttpDownload(string url, string path)
        {
            try
            {   //创建本地文件写入流
                using (HttpWebResponse response = (WebRequest.Create(url) as HttpWebRequest).GetResponse() as HttpWebResponse)
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                using (Stream stream = response.GetResponseStream())
                {
                    // Copies in chunks of 1024 bytes until Read returns 0 at the end of the
                    // stream.
                    byte[] bArr = new byte[1024];
                    int size = stream.Read(bArr, 0, bArr.Length);
                    while (size > 0)
                    {
                        fs.Write(bArr, 0, size);
                        size = stream.Read(bArr, 0, bArr.Length);
                    }
                    fs.Close();
                    stream.Close();
                }
                File.Move(path, path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Opens the first attachment. The count guard means index 0 exists before fileUrl is
        /// passed to Process.Start; launch failures are only logged.
        /// </summary>
        private void btnDownLoad_Click(object sender, EventArgs e)
        {
            if (DetailInfo == null)
            {
                CommonUI.ShowMessageBox("系统查询为空，请核实操作是否正确");
                return;
            }
            if (DetailInfo.FileInf.Count <= 0)
            {
                CommonUI.ShowMessageBox("系统暂未检索到信息附件");
                return;
            }
            try
            {
                System.Diagnostics.Process.Start(DetailInfo.FileInf[0].fileUrl);
            }
            catch (Exception ex)
            {
                Logger.Write("附件信息下载失败：" + ex.Message);
            }
        }

        /// <summary>
        /// A count of at least 2 is needed so that index 1 exists.
        /// </summary>
        private void btnDownLoad2_Click(object sender, EventArgs e)
        {
            if (DetailInfo == null)
            {
                CommonUI.ShowMessageBox("系统查询为空，请核实操作是否正确");
                return;
            }
            if (DetailInfo.FileInf.Count <= 1)
            {
                CommonUI.ShowMessageBox("系统暂未检索到信息附件");
                return;
            }
            try
            {
                System.Diagnostics.Process.Start(DetailInfo.FileInf[1].fileUrl);
            }
            catch (Exception ex)
            {
                Logger.Write("附件信息下载失败：" + ex.Message);
            }
        }

        /// <summary>
        /// A count of at least 3 is needed so that index 2 exists.
        /// </summary>
        private void btnDownLoad3_Click(object sender, EventArgs e)
        {
            if (DetailInfo == null)
            {
                CommonUI.ShowMessageBox("系统查询为空，请核实操作是否正确");
                return;
            }
            if (DetailInfo.FileInf.Count <= 2)
            {
                CommonUI.ShowMessageBox("系统暂未检索到信息附件");
                return;
            }
            try
            {
                System.Diagnostics.Process.Start(DetailInfo.FileInf[2].fileUrl);
            }
            catch (Exception ex)
            {
                Logger.Write("附件信息下载失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Holds designer components for Dispose; InitializeComponent adds nothing to it.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the buttons are anchored bottom-right in panelControl2, with Close on
        /// the right, then attachments 1, 2 and 3 going left. panelControl1 fills the rest of the
        /// form and hosts the browser.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnDownLoad3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnDownLoad2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnDownLoad1 = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnDownLoad3);
            this.panelControl2.Controls.Add(this.btnClose);
            this.panelControl2.Controls.Add(this.btnDownLoad2);
            this.panelControl2.Controls.Add(this.btnDownLoad1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 521);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(666, 33);
            this.panelControl2.TabIndex = 2;
            // 
            // btnDownLoad3
            // 
            this.btnDownLoad3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownLoad3.Location = new System.Drawing.Point(323, 5);
            this.btnDownLoad3.Name = "btnDownLoad3";
            this.btnDownLoad3.Size = new System.Drawing.Size(75, 23);
            this.btnDownLoad3.TabIndex = 2;
            this.btnDownLoad3.Text = "附件3";
            this.btnDownLoad3.Click += new System.EventHandler(this.btnDownLoad3_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(566, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDownLoad2
            // 
            this.btnDownLoad2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownLoad2.Location = new System.Drawing.Point(404, 5);
            this.btnDownLoad2.Name = "btnDownLoad2";
            this.btnDownLoad2.Size = new System.Drawing.Size(75, 23);
            this.btnDownLoad2.TabIndex = 0;
            this.btnDownLoad2.Text = "附件2";
            this.btnDownLoad2.Click += new System.EventHandler(this.btnDownLoad2_Click);
            // 
            // btnDownLoad1
            // 
            this.btnDownLoad1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownLoad1.Location = new System.Drawing.Point(485, 5);
            this.btnDownLoad1.Name = "btnDownLoad1";
            this.btnDownLoad1.Size = new System.Drawing.Size(75, 23);
            this.btnDownLoad1.TabIndex = 0;
            this.btnDownLoad1.Text = "附件1";
            this.btnDownLoad1.Click += new System.EventHandler(this.btnDownLoad_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(666, 521);
            this.panelControl1.TabIndex = 5;
            // 
            // FrmNoticeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 554);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl2);
            this.Name = "FrmNoticeView";
            this.Text = "信息查看";
            this.Load += new System.EventHandler(this.FrmNoticeView_Load);
            this.Resize += new System.EventHandler(this.FrmNoticeView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);
        }

        private PanelControl panelControl2;
        private SimpleButton btnClose;
        private SimpleButton btnDownLoad1;
        private PanelControl panelControl1;
        private SimpleButton btnDownLoad3;
        private SimpleButton btnDownLoad2;
    }
}
