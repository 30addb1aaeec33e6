/*
 * The context-menu handler of the browser forms: the page gets no browser menu of its own.
 */
using CefSharp;

namespace NORRAREL.Framework.Cef.Core.Handlers
{
    /// <summary>
    /// 浏览器右键菜单处理
    /// </summary>
    public class MenuHandler : IContextMenuHandler
    {
    }
}
