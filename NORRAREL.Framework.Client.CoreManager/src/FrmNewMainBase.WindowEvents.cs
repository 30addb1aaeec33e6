/*
 * Runs the main window's lifecycle and its custom title bar. Closing goes through one of three
 * paths, chosen by the _cancelCloseNotify and _needCloseNotify flags: cancel once, close without
 * asking, or ask and then do a full teardown. Both closing paths end in the FrmMainClosing hook.
 * Tab selection keeps base._frmBase pointed at the active child form, and tab closing picks a
 * neighbour tab to select. The title-bar handlers share the mPoint grab offset for dragging, use
 * the height and width fields for maximize and restore, and call ChangeSize to lay the title bar
 * out again after the window size changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraTabbedMdi;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using System.Diagnostics;
using System.Resources;

namespace NORRAREL.Framework.Client.CoreManager
{
    public partial class FrmNewMainBase : FrmMainBase
    {
        #region 内嵌窗口部分

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmMainBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // _cancelCloseNotify is a one-shot veto: the flag is cleared as it cancels, so the
            // next close request is handled normally.
            if (_cancelCloseNotify)
            {
                _cancelCloseNotify = false;
                e.Cancel = true;
                return;
            }
            // When no confirmation is wanted, only the instant-message form and the station login
            // are closed; tabs and the embedded browser are left to normal form teardown.
            if (!_needCloseNotify)
            {
             
                #region 关闭软件时，消失即时通讯

                try
                {
                    if (_imform != null)
                    {
                        _imform.Close();
                    }
                    if (ChooseSystem.SystemName == ChooseSystem.C5System)
                    {
                        FrmStationLogin.Close();
                    }
                    else
                    {
                        FrmStationLogin.Close();
                    }
                     
                }
                catch (Exception ex)
                {
                    // A failure while closing is only shown to the user; it does not cancel the
                    // close, and FrmMainClosing still runs.
                    CommonUI.ShowMessageBox("关闭主页面出错：" + ex);
                }
                #endregion

                FrmMainClosing();
                return;
            }
            // Answering No falls through to e.Cancel at the end, so the window stays open.
            if (CommonUI.ShowQuestionMessageBox("您确定要退出该系统？") == DialogResult.Yes)
            {
                #region 关闭软件时，消失即时通讯

                try
                {
                    if (_imform != null)
                    {
                        _imform.Close();
                    }
                    if (mdiManager.Pages?.Count > 0)
                    {
                        // The pages are copied to a list first, because removing pages from the
                        // collection it is looping over would break the enumeration.
                        var pageList = mdiManager.Pages.ToList();
                        foreach (var page in pageList)
                        {
                            mdiManager.Pages.Remove(page);
                            (page.MdiChild as FrmBase)?.Close();
                        }
                    }

                    // The browser control is taken off its panel and disposed before the CEF
                    // shutdown callback runs. CefSharp expects every browser to be disposed before
                    // the runtime shuts down.
                    panelWebcontrol.Controls.Remove(Webrowser);
                    Webrowser.Dispose();
                    if (FrmBase.IsCefInitialized)
                    {
                        FrmBase.CefShutDown?.Invoke();
                    }

                    if (ChooseSystem.SystemName == ChooseSystem.C5System)
                    {
                        FrmStationLogin.Close();
                    }
                    else
                    {
                        FrmStationLogin.Close();
                    }
                }
                catch (Exception ex)
                {
                    CommonUI.ShowMessageBox("关闭主页面出错：" + ex);
                }

                #endregion

                // Derived forms get their FrmMainClosing hook only after the teardown above has
                // run.
                FrmMainClosing();
                return;
            }
            e.Cancel = true;
        }
        /// <summary>
        /// An empty virtual hook. Overrides run at the end of both accepted closing paths, after
        /// child forms and the browser have been released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void FrmMainClosing()
        { }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mdiManager_SelectedPageChanged(object sender, EventArgs e)
        {
            try
            {

                // Each part of the chain is checked because the selected page can be null while
                // pages are being added or removed. If the child is not a FrmBase, the 'as' cast
                // stores null.
                if (mdiManager != null && mdiManager.SelectedPage != null && mdiManager.SelectedPage.MdiChild != null)
                {
                    base._frmBase = mdiManager.SelectedPage.MdiChild as FrmBase;

                }
            }
            catch (Exception )
            {
                CommonUI.ShowMessageBox ("切换页签出错!");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmMainBase_Activated(object sender, EventArgs e)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmMainBase_Deactivate(object sender, EventArgs e)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void InitMdiFormPreview(XtraMdiTabPage page, Image previewImage)
        {
            if (page == null) return;
            Image img = null;
            // A zero height is skipped so that the ratio below cannot divide by zero.
            if (previewImage != null && previewImage.Height > 0)
            {
                //目标宽度=14*原始宽度/原始高度
                int toWidth = 14 * previewImage.Width / previewImage.Height;
                // This fits the preview to a 14-pixel-high tab icon and caps its width at 20,
                // using integer division. For example, 32x16 gives 14*32/16=28, capped to 20x14. A
                // 10x40 image gives 140/40=3, so 3x14. A 1x100 image gives 0, and the tab image is
                // cleared.
                if (toWidth > 0)
                {
                    if (toWidth > 20)
                        toWidth = 20;
                    img = new Bitmap(previewImage, toWidth, 14);
                }
            }
            page.Image = img;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void InitMdiFormPreview(FrmBase frmBase, string code, Image previewImage)
        {
            foreach (XtraMdiTabPage page in mdiManager.Pages)
            {
                // A page matches only if the child's form name, the tab caption equal to code, and
                // the child's type name all agree. Only the first match is updated. A page whose
                // MdiChild is null would throw here.
                if (page != null && page.MdiChild.Name == frmBase.Name && page.Text == code && page.MdiChild.GetType().Name == frmBase.GetType().Name)
                {
                    InitMdiFormPreview(page, previewImage);
                    break;
                }
            }
        }

        #region xtraTabbedMdiManager 标签关闭处理

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MdiFormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes started by the user, with a page selected, are handled. Closes started
            // by code, such as the teardown loop during exit, do not move the selection.
            if (mdiManager.SelectedPage != null && e.CloseReason == CloseReason.UserClosing)
            {
                Form form = (Form)sender;
                try
                {
                    // The rest runs only when the closing form is the active tab, which is found
                    // by comparing captions. Closing a background tab leaves the current selection
                    // as it is.
                    if (form.Text != mdiManager.SelectedPage.MdiChild.Text)
                    {
                        return;
                    }
                    XtraMdiTabPage closePage = mdiManager.Pages[(sender as Form)];

                    // The tab to the left is selected. If the closing tab is first, the one to its
                    // right is selected instead. For example, with three pages, closing index 2
                    // selects index 1, and closing index 0 selects index 1.
                    int index = mdiManager.Pages.IndexOf(closePage);
                    if (mdiManager.Pages.Count > 1)
                    {
                        if (index > 0)
                        {
                            mdiManager.SelectedPage = mdiManager.Pages[--index];
                        }
                        else if (++index < mdiManager.Pages.Count + 1)
                        {
                            mdiManager.SelectedPage = mdiManager.Pages[index];
                        }

                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(string.Format("标签{0}关闭出错！{1}",form.Text,ex));
                }
            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bBtnFeedRequest_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The feedback form is loaded by reflection from the assembly file in the
                // application base directory. CreateInstance returns null for an unknown type
                // name, and then nothing is shown.
                FrmBase frm = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "NORRAREL.Framework.Client.CoreManager.dll").CreateInstance("NORRAREL.Framework.Client.CoreManager.FrmHelpFeedback") as FrmBase;
                if (frm != null) frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.Write(ex.Message);
            }
        }
        #endregion 标签关闭处理

        #endregion 内嵌窗口部分

        #region 标签栏
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picBtnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (CommonUI.ShowQuestionMessageBox("您确定要退出该系统？") == DialogResult.Yes)
                {
                    // The re-login form is closed first so that it does not stay open once the
                    // main window's resources are released.
                    if (FrmMainParent.GetFormReLogin != null)
                        FrmMainParent.GetFormReLogin.Close();
                    #region 关闭软件时，消失即时通讯

                    if (_imform != null)
                    {
                        _imform.Close();
                    }


                    // This repeats the confirmed-close teardown: the instant-message form, every
                    // tab, the browser, then the CEF shutdown.
                    var pageList = mdiManager.Pages.ToList();
                    foreach (var page in pageList)
                    {
                        mdiManager.Pages.Remove(page);
                        (page.MdiChild as FrmBase)?.Close();
                    }


                    panelWebcontrol.Controls.Remove(Webrowser);
                    Webrowser.Dispose();
                    if (FrmBase.IsCefInitialized)
                    {
                        FrmBase.CefShutDown?.Invoke();
                    }
                    #endregion

                    FrmMainClosing();
                    FrmStationLogin.Close();

                    // The process ends directly with exit code 0 instead of closing this form.
                    Environment.Exit(0);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("关闭系统出错！"+ex);
            }
        }

        /// <summary>
        /// A hover highlight shared by all title-bar picture buttons. BtnMouseLeaveColorControl
        /// restores the normal background.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BtnMouseMoveColorControl(PictureEdit pic)
        {
            pic.BackColor = StyleCheckColor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BtnMouseLeaveColorControl(PictureEdit pic)
        {
            pic.BackColor = StyleBackColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picBtnClose_MouseLeave(object sender, EventArgs e)
        {
            BtnMouseLeaveColorControl(picBtnClose);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picBtnClose_MouseMove(object sender, MouseEventArgs e)
        {
            BtnMouseMoveColorControl(picBtnClose);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picBtnHidden_MouseLeave(object sender, EventArgs e)
        {
            BtnMouseLeaveColorControl(picBtnHidden);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picBtnHidden_MouseMove(object sender, MouseEventArgs e)
        {
            BtnMouseMoveColorControl(picBtnHidden);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picShrink_MouseLeave(object sender, EventArgs e)
        {
            BtnMouseLeaveColorControl(picShrink);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picShrink_MouseMove(object sender, MouseEventArgs e)
        {
            BtnMouseMoveColorControl(picShrink);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picBtnHidden_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picYJ_MouseMove(object sender, MouseEventArgs e)
        {
            BtnMouseMoveColorControl(picYJ);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picYJ_MouseLeave(object sender, EventArgs e)
        {
            BtnMouseLeaveColorControl(picYJ);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picEmail_MouseMove(object sender, MouseEventArgs e)
        {
            BtnMouseMoveColorControl(picEmail);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picEmail_MouseLeave(object sender, EventArgs e)
        {
            BtnMouseLeaveColorControl(picEmail);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picShrink_Click(object sender, EventArgs e)
        {
            // The maximize/restore icons are loaded by name from this assembly's resources, and
            // each click swaps between the two.
            ResourceManager rm = new ResourceManager("NORRAREL.Framework.Client.CoreManager.Properties.Resources", typeof(Properties.Resources).Assembly);
            if (WindowState == FormWindowState.Maximized)
            {
                // The maximized size is recorded before restoring the window to normal.
                height = this.Height;
                width = this.Width;
                picShrink.Image = (Bitmap)rm.GetObject("Button_Center");
                WindowState = FormWindowState.Normal;
            }
            else
            {
                picShrink.Image = (Bitmap)rm.GetObject("btnCenter");
                // The window is made borderless and capped at the primary screen's working area,
                // so maximizing fills the screen without covering the taskbar area.
                this.FormBorderStyle = FormBorderStyle.None;
                this.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                this.WindowState = FormWindowState.Maximized;
                height = this.Height;
                width = this.Width;
            }
            // The title bar is laid out again for the new width.
            ChangeSize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picLogo_MouseMove(object sender, MouseEventArgs e)
        {
            // The form is dragged while the left button is held. Its top-left corner is placed at
            // the cursor minus the grab offset from MouseDown. For example, a grab at (30,12) with
            // the cursor at (500,200) puts the form at (470,188).
            if (e.Button == MouseButtons.Left)
            {
                Point newLocation = Control.MousePosition;
                newLocation.Offset(-mPoint.X, -mPoint.Y);
                this.Location = newLocation;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picLogo_MouseDown(object sender, MouseEventArgs e)
        {
            // mPoint is stored relative to the control that was pressed. This works for dragging
            // only when that control sits at the form's top-left corner.
            mPoint.X = e.X;
            mPoint.Y = e.Y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void panelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // 190 is added to X, which keeps the form the same distance from the cursor as if the
            // grab point were 190 pixels further right. The drag code then places the form 190
            // pixels further left.
            mPoint.X = e.X + 190;
            mPoint.Y = e.Y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void panelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point newLocation = Control.MousePosition;
                newLocation.Offset(-mPoint.X, -mPoint.Y);
                this.Location = newLocation;
            }
        }

        /// <summary>
        /// Nothing is recorded here, so dragging by this control reuses whatever offset the last
        /// MouseDown on another control stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picBtn_MouseDown(object sender, MouseEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point newLocation = Control.MousePosition;
                newLocation.Offset(-mPoint.X, -mPoint.Y);
                this.Location = newLocation;
            }
        }
        protected override CreateParams CreateParams
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                CreateParams cp = base.CreateParams;
                // One extra window-style bit is ORed into the base creation parameters. It applies
                // to every window handle created for this form.
                cp.Style |= 0x20000;
                return cp;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeSize()
        {
            //右侧控件
            this.picYJ.Location = new Point(panelTitle.Size.Width - this.picBtn.Size.Width - 45, 10);
            this.picEmail.Location = new Point(this.picYJ.Location.X - 40, 10);
            this.picHead.Location = new Point(this.picEmail.Location.X - 40, 10);

            // Each label is right-aligned 20 pixels left of its neighbour, using its own current
            // width. A station label 80 wide next to picHead at 975 starts at 875.
            this.lblStation.Location = new Point(this.picHead.Location.X - 20 - lblStation.Size.Width, 18);
            this.lblEmp.Location = new Point(this.lblStation.Location.X - 20 - lblEmp.Size.Width, 18);

            //左侧控件
            this.lblVersion.Location = new Point(0, 25);

            this.txtSearch.Location = new Point(this.lblEmp.Location.X - 20 - txtSearch.Size.Width, 10);

            // If the search box would overlap the version label or the employee label, it is moved
            // far outside the visible area instead of being drawn over them.
            if (this.txtSearch.Location.X < (this.lblVersion.Location.X + this.lblVersion.Size.Width) || (this.txtSearch.Location.X + this.txtSearch.Size.Width) > this.lblEmp.Location.X)
            {
                this.txtSearch.Location = new Point(-32000, -32000);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picEmail_Click(object sender, EventArgs e)
        {
            // When GetEmailUrl returns nothing, a fixed mail address is opened instead.
            // Process.Start hands the address to the shell, which opens it in the default browser.
            var emailUrl = GetEmailUrl();
            if (emailUrl != null)
            {
                Process.Start(emailUrl);
            }
            else
            {
                Process.Start("http://mail.norrarel.net.cn/coremail/index.jsp");
            }
        }

        #endregion
    }
}
