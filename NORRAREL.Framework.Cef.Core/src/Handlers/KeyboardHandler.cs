/*
 * The key handler of the browser forms of this part. The hot keys of a form (F5, F12 ...) are
 * registered on the form itself, so the browser is handed this handler with nothing of its own.
 */
using CefSharp;

namespace NORRAREL.Framework.Cef.Core.Handlers
{
    /// <summary>
    /// 浏览器键盘事件处理
    /// </summary>
    public class KeyboardHandler : IKeyboardHandler
    {
    }
}
