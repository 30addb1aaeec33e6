/*
 * Central place for the client's message boxes and alerts. Each message-box Show method goes
 * through one static flag: the first call sets it, pumps pending messages, shows a modal box,
 * pumps again and clears it. Any call made while the flag is set returns DialogResult.Abort
 * without showing anything. ShowMsgBox also keeps the open FrmMsgBox in a field so FocusMsgBox and
 * CloseMsgBox can reach it. The Create methods only build MsgBoxInfo descriptions for ShowMsgBox,
 * and ShowAlertSurcess shows a success alert that closes by itself.
 */
using System;
using System.Windows.Forms;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 统一UI风格在此类设置
    /// </summary>
    public static class CommonUI
    {
        /// <summary>
        /// The flag is set before the first DoEvents, so handlers run by DoEvents that try to show
        /// another box get Abort instead of opening a second modal box.
        /// </summary>
        private static bool _isShowMessageBox;

        /// <summary>
        /// Only ShowMsgBox sets this field. While an XtraMessageBox is showing it stays null, so
        /// FocusMsgBox and CloseMsgBox do nothing for those boxes.
        /// </summary>
        private static FrmMsgBox frmmsg;

        public static void HandleUIException(Exception ex)
        {
            // This forwards to the shared ExceptionHelper; nothing is shown here directly.
            ExceptionHelper.HandleException(ex);
        }

        /// <summary>
        /// Lets callers check whether a box is open, since any box call made then returns Abort.
        /// </summary>
        public static bool IsShowMessageBox
        {
            get { return _isShowMessageBox; }
        }

        /// <summary>
        /// 创建默认带2个按钮的确认信息
        /// </summary>
        /// <param name="msginfo"></param>
        /// <param name="btnOKName"></param>
        /// <param name="btnCancelName"></param>
        /// <returns></returns>
        public static MsgBoxInfo CreateCommonMsgBox(string msginfo, string btnOKName, string btnCancelName)
        {
            // This builds two visible buttons, OK on the left and cancel on the right. Title
            // closing is left at MsgBoxInfo's default.
            MsgBoxInfo info = new MsgBoxInfo();
            info.msgInfo = msginfo;

            MsgBoxButtonInfo btnok = new MsgBoxButtonInfo();
            btnok.buttonVisible = true;
            btnok.buttonName = btnOKName;
            btnok.buttonlocation = "left";

            info.buttonOk = btnok;

            MsgBoxButtonInfo btncancel = new MsgBoxButtonInfo();
            btncancel.buttonVisible = true;
            btncancel.buttonName = btnCancelName;
            btncancel.buttonlocation = "right";

            info.buttonCancel = btncancel;

            return info;
        }

        /// <summary>
        /// 创建强制提示框
        /// </summary>
        /// <param name="msginfo"></param>
        /// <param name="btnOKName"></param>
        /// <returns></returns>
        public static MsgBoxInfo CreateForceMsgBox(string msginfo, string btnOKName)
        {
            MsgBoxInfo info = new MsgBoxInfo();
            info.msgInfo = msginfo;
            // Title closing is turned off and the cancel button hidden, leaving the centred OK
            // button as the only button shown.
            info.titleClose = false;

            MsgBoxButtonInfo btnok = new MsgBoxButtonInfo();
            btnok.buttonVisible = true;
            btnok.buttonName = btnOKName;
            btnok.buttonlocation = "center";

            info.buttonOk = btnok;

            MsgBoxButtonInfo btncancel = new MsgBoxButtonInfo();
            btncancel.buttonVisible = false;

            info.buttonCancel = btncancel;

            return info;
        }

        public static DialogResult ShowMsgBox(MsgBoxInfo info)
        {
            if (!_isShowMessageBox)
            {
                _isShowMessageBox = true;
                Application.DoEvents();
                frmmsg = new FrmMsgBox(info);
                // dlg keeps the form reference because CloseMsgBox may null frmmsg while
                // ShowDialog is blocking, and the form still has to be disposed afterwards.
                var dlg = frmmsg;
                var result = dlg.ShowDialog();
                Application.DoEvents();
                _isShowMessageBox = false;
                frmmsg = null;
                dlg.Dispose();
                return result;
            }
            return DialogResult.Abort;
        }
        /// <summary>
        /// 将showmsgbox窗体置于前端
        /// </summary>
        public static void FocusMsgBox()
        {
            // This does nothing unless a FrmMsgBox from ShowMsgBox is open and not disposed.
            if (_isShowMessageBox)
            {
                if (frmmsg != null && !frmmsg.IsDisposed)
                {
                    frmmsg.BringToFront();
                }
            }
        }

        /// <summary>
        /// 要主动关闭showmsgbox的调用
        /// </summary>
        public static void CloseMsgBox()
        {
            if (_isShowMessageBox && frmmsg != null)
            {
                // Closing ends the ShowDialog call in ShowMsgBox, which then disposes the form.
                // The flag is also cleared here, so a new box can open right away.
                frmmsg.Close();
                frmmsg = null;
                _isShowMessageBox = false;
            }
        }

        public static DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            if (!_isShowMessageBox)
            {
                _isShowMessageBox = true;
                Application.DoEvents();
                var result = DevExpress.XtraEditors.XtraMessageBox.Show(text, caption, buttons, icon, defaultButton);
                Application.DoEvents();
                _isShowMessageBox = false;
                return result;
            }
            return DialogResult.Abort;
        }

        public static DialogResult ShowNoticeMessageBox(string text)
        {
            if (!_isShowMessageBox)
            {
                _isShowMessageBox = true;
                Application.DoEvents();
                // Notice boxes use the information icon, a single OK button and a fixed caption.
                var result = DevExpress.XtraEditors.XtraMessageBox.Show(text, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                Application.DoEvents();
                _isShowMessageBox = false;
                return result;
            }
            return DialogResult.Abort;
        }

        public static DialogResult ShowNoticeMessageBox(string text, TextBox textBox)
        {
            // Focus and selection move to the editor before the flag is checked, so they change
            // even when the box is refused with Abort.
            textBox.Focus();
            textBox.SelectAll();
            return ShowNoticeMessageBox(text);
        }

        public static DialogResult ShowNoticeMessageBox(string text, DevExpress.XtraEditors.BaseEdit textBox)
        {
            textBox.Focus();
            textBox.SelectAll();
            return ShowNoticeMessageBox(text);
        }

        /// <summary>
        /// Unlike the notice overloads above, this only focuses the editor; the text is not
        /// selected.
        /// </summary>
        public static DialogResult ShowNoticeMessageBoxFoucs(string text, TextBox textBox)
        {
            textBox.Focus();
            return ShowNoticeMessageBox(text);
        }

        public static DialogResult ShowNoticeMessageBoxFoucs(string text, DevExpress.XtraEditors.BaseEdit textBox)
        {
            textBox.Focus();
            return ShowNoticeMessageBox(text);
        }

        /// <summary>
        /// flag decides whether the editor's text is also selected.
        /// </summary>
        public static DialogResult ShowNoticeMessageBoxFoucs(string text, TextBox textBox, bool flag)
        {
            textBox.Focus();
            if (flag)
            {
                textBox.SelectAll();
            }
            return ShowNoticeMessageBox(text);
        }

        public static DialogResult ShowNoticeMessageBoxFoucs(string text, DevExpress.XtraEditors.BaseEdit textBox, bool flag)
        {
            textBox.Focus();
            if (flag)
            {
                textBox.SelectAll();
            }
            return ShowNoticeMessageBox(text);
        }
        /// <summary>
        /// 显示到对话框
        /// </summary>
        /// <returns></returns>
        public static DialogResult ShowErrorMessageBox(string text)
        {
            if (!_isShowMessageBox)
            {
                _isShowMessageBox = true;
                Application.DoEvents();
                // Error boxes differ from notice boxes only in using the exclamation icon.
                var result = DevExpress.XtraEditors.XtraMessageBox.Show(text, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                Application.DoEvents();
                _isShowMessageBox = false;
                return result;
            }
            return DialogResult.Abort;
        }

        public static DialogResult ShowErrorMessageBox(string text, TextBox textBox)
        {
            textBox.Focus();
            textBox.SelectAll();
            return ShowErrorMessageBox(text);
        }

        public static DialogResult ShowErrorMessageBox(string text, DevExpress.XtraEditors.BaseEdit textBox)
        {
            textBox.Focus();
            textBox.SelectAll();
            return ShowErrorMessageBox(text);
        }

        public static DialogResult ShowMessageBox(string text)
        {
            if (!_isShowMessageBox)
            {
                _isShowMessageBox = true;
                Application.DoEvents();
                var result = DevExpress.XtraEditors.XtraMessageBox.Show(text);
                Application.DoEvents();
                _isShowMessageBox = false;
                return result;
            }
            return DialogResult.Abort;
        }

        public static DialogResult ShowQuestionMessageBox(string text)
        {
            if (!_isShowMessageBox)
            {
                _isShowMessageBox = true;
                Application.DoEvents();
                // Returns Yes or No from the box, with Yes as the default button. If another box
                // is already open it returns Abort without asking.
                var result = DevExpress.XtraEditors.XtraMessageBox.Show(text, "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                Application.DoEvents();
                _isShowMessageBox = false;
                return result;
            }
            return DialogResult.Abort;
        }

        public static DialogResult ShowMessageBox(string text, string caption)
        {
            if (!_isShowMessageBox)
            {
                _isShowMessageBox = true;
                Application.DoEvents();
                var result = DevExpress.XtraEditors.XtraMessageBox.Show(text, caption);
                Application.DoEvents();
                _isShowMessageBox = false;
                return result;
            }
            return DialogResult.Abort;
        }

        /// <summary>
        /// 显示操作成功提示信息
        /// </summary>
        /// <param name="ownForm">附加到哪个窗体</param>
        /// <returns></returns>
        public static DevExpress.XtraBars.Alerter.AlertControl ShowAlertSurcess(Form ownForm)
        {
            // Passing null makes the overload use its default success text.
            return ShowAlertSurcess(ownForm, null);
        }

        public static DevExpress.XtraBars.Alerter.AlertControl ShowAlertSurcess(Form ownForm, string noticeContent)
        {
            // A new AlertControl is made on each call and returned; the alert hides itself after
            // 3000 ms.
            var alt = new DevExpress.XtraBars.Alerter.AlertControl()
            {
                FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.SlideVertical,
                AutoFormDelay = 3000,
                AllowHtmlText = true,
                FormLocation = DevExpress.XtraBars.Alerter.AlertFormLocation.TopRight
            };

            if (string.IsNullOrEmpty(noticeContent))
            {
                noticeContent = "保存成功!";
            }
            // HTML text is enabled, so markup inside noticeContent is rendered as part of the
            // green bold message.
            var info = new DevExpress.XtraBars.Alerter.AlertInfo("<size=11><b>系统通知<b></size>", "<br><size=12><b><color=green>" + noticeContent + "</color><b></size><br>");
            info.Image = Properties.Resources.icon_success;
            // The handler overrides the TopRight placement just before the alert appears.
            alt.BeforeFormShow += Alt_BeforeFormShow;
            alt.Show(ownForm, info);
            return alt;
        }

        private static void Alt_BeforeFormShow(object sender, DevExpress.XtraBars.Alerter.AlertFormEventArgs e)
        {
            // Places the alert 320 pixels left of the primary screen's working-area width and 120
            // pixels down, for example x = 1600 on a working area 1920 wide. Other monitors are
            // not considered.
            int Width = Screen.PrimaryScreen.WorkingArea.Width;
            System.Drawing.Point point = new System.Drawing.Point(Width - 320, 120);
            e.Location = point;
        }
    }
}
