/*
 * Builds the opening and closing HTML for pages shown in an embedded browser. GetHtmlHead writes
 * the doctype, charset and IE=edge meta tags, then a tag for each stylesheet and script as a file
 * URI under Resource in the application directory. It leaves head open, and GetHtmlEnd closes body
 * and html.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace C5.CRM.Client.Common
{
    /// <summary>
    /// 浏览器页面的头尾：引用程序目录 Resource 下的脚本与样式
    /// </summary>
    public static class WebBrowseStyleHelper
    {
        /// <summary>
        /// 页面开头（html、head 与所引用的脚本、样式；head 与 body 由调用方接着写）
        /// </summary>
        public static string GetHtmlHead(List<string> jsList, List<string> cssList = null)
        {
            StringBuilder head = new StringBuilder();
            head.Append("<!DOCTYPE html><html><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8'/>");
            head.Append("<meta http-equiv='X-UA-Compatible' content='IE=edge'/>");
            // Stylesheets are always written before scripts, and a null list writes nothing.
            foreach (string css in cssList ?? new List<string>())
            {
                head.Append("<link rel='stylesheet' type='text/css' href='" + ResourceUrl("css", css, ".css") + "'/>");
            }
            foreach (string js in jsList ?? new List<string>())
            {
                head.Append("<script type='text/javascript' src='" + ResourceUrl("js", js, ".js") + "'></script>");
            }
            return head.ToString();
        }

        /// <summary>
        /// 页面结尾
        /// </summary>
        public static string GetHtmlEnd()
        {
            return "</body></html>";
        }

        private static string ResourceUrl(string folder, string name, string extension)
        {
            // The extension is added only when it is missing, compared case-insensitively: "main"
            // becomes main.css, while "main.CSS" stays as it is.
            string file = name.EndsWith(extension, StringComparison.OrdinalIgnoreCase) ? name : name + extension;
            return new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource", folder, file)).AbsoluteUri;
        }
    }
}
