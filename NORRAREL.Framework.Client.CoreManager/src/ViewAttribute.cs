/*
 * Marks a screen with its route ("/Part/Screen"). The main window scans the assembly that a menu
 * names for these marks and opens the screen whose route the menu's Url gives; Type is filled in
 * by that scan.
 */
using System;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 视图路由标记
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ViewAttribute : Attribute
    {
        public ViewAttribute(string url)
        {
            this.Url = url;
        }

        /// <summary>
        /// 路由地址
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 标记的窗体类型
        /// </summary>
        public Type Type { get; set; }
    }
}
