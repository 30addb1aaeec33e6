/*
 * Loads an HTML string into a WinForms WebBrowser at a fixed position and font, and marks script
 * errors as handled so they raise no dialogs.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public static class WebBrowseHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowHtml(WebBrowser webBrowse, string html)
        {
            // While the control is still busy, the call does nothing at all, so the new HTML is
            // dropped rather than queued.
            if (!webBrowse.IsBusy)
            {
                if (webBrowse.Document != null)
                {
                    //判断页面是否加载成功
                    if (webBrowse.Document.Window != null)
                    {
                        // The handler is attached to the window of the document that is loaded
                        // before the new text is set.
                        webBrowse.Document.Window.Error += new HtmlElementErrorEventHandler(Window_Error);
                    }
                }

                webBrowse.ScriptErrorsSuppressed = true;  //是否隐藏脚本错误            
                webBrowse.Left = 10;
                webBrowse.Top = 10;
                webBrowse.Font = new System.Drawing.Font("微软雅黑", 9);  //显示字体
                webBrowse.DocumentText = html;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Window_Error(object sender, HtmlElementErrorEventArgs e)
        {
            e.Handled = true; //若为真，则脚本错误不弹出提示框
        }
    }
}
