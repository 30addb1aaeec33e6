/*
 * Attached to the host form's handle while the popup is open, and watches that form's messages to
 * close the popup. For the listed message codes, LParam is read as a point relative to the form
 * and mapped to screen coordinates; if it falls outside the text box, HideList runs. Two other
 * codes close the popup unconditionally. Code 528 applies the same point test when its WParam is
 * one of the listed codes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 鼠标点击捕获
    /// </summary>
    public class WinHookRich : NativeWindow
    {
        private readonly AutoCompleteRichTextBox _tb;//文本框

        public WinHookRich(AutoCompleteRichTextBox tbox)
        {
            _tb = tbox;
        }

        /// <summary>
        /// 消息窗口
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case Messages.WM_NCLBUTTONDOWN:
                case Messages.WM_NCRBUTTONDOWN:
                case Messages.WM_NCMBUTTONDOWN:
                case Messages.WM_LBUTTONDOWN:
                case Messages.WM_LBUTTONDBLCLK:
                case Messages.WM_RBUTTONDOWN:
                case Messages.WM_RBUTTONDBLCLK:
                case Messages.WM_MBUTTONDOWN:
                case Messages.WM_MBUTTONDBLCLK:
                    // The form can be null once the control is detached, and then nothing is
                    // hidden.
                    Form f = _tb.FindForm(); //查出直接包含私有控件的窗体
                    if (f != null)
                    {
                         //p：窗口上的坐标点
                        Point p = (m.Msg == Messages.WM_NCLBUTTONDOWN || m.Msg == Messages.WM_NCRBUTTONDOWN || m.Msg == Messages.WM_NCMBUTTONDOWN) ? new Point((int)m.LParam) : f.PointToScreen(new Point((int)m.LParam));//窗体的左上角作为0,0计算 LParam表示消息附加信息:鼠标位置
                        //ctrlp：文本框相对于当前窗口的相对坐标点
                        Point ctrlp = _tb.PointToScreen(new Point(0, 0));
                        // Hit-testing against the text box's own screen rectangle means clicks
                        // inside the text box keep the popup open.
                        Rectangle ctrlr = new Rectangle(ctrlp, _tb.Size);
                        if (!ctrlr.Contains(p)) //如果当鼠标位置已不在text范围内则列表消失
                        {
                            _tb.HideList();
                        }
                    }

                    break;
                // These codes always close the popup, without any position check.
                case Messages.WM_MOVE:
                case Messages.WM_SIZE:
                    _tb.HideList();
                    break;
                // Here the code to test comes from WParam, while LParam still supplies the point.
                case Messages.WM_PARENTNOTIFY:
                    switch ((int)m.WParam)
                    {
                        case Messages.WM_NCLBUTTONDOWN:
                        case Messages.WM_NCRBUTTONDOWN:
                        case Messages.WM_NCMBUTTONDOWN:
                        case Messages.WM_LBUTTONDOWN:
                        case Messages.WM_LBUTTONDBLCLK:
                        case Messages.WM_RBUTTONDOWN:
                        case Messages.WM_RBUTTONDBLCLK:
                        case Messages.WM_MBUTTONDOWN:
                        case Messages.WM_MBUTTONDBLCLK:
                            Form form = _tb.FindForm();

                            if (form != null)
                            {
                                Point point = form.PointToScreen(new Point((int)(m.LParam)));
                                Point ctrlPoint = _tb.PointToScreen(new Point(0, 0));
                                Rectangle ctrlRect = new Rectangle(ctrlPoint, _tb.Size);

                                if (!ctrlRect.Contains(point))
                                {
                                    _tb.HideList();
                                }
                            }

                            break;
                    }
                    break;
            }
            // Messages are always passed on, so the form handles them as usual whether or not the
            // popup was closed.
            base.WndProc(ref m);
        }
    }
}
