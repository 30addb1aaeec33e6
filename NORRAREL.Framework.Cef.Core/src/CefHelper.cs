/*
 * Addresses of the web pages that other parts show in a browser: GetPostionDetailsUrl gives the page
 * of a station's staff and their posts (岗位), for the station or user code and the waybill at hand;
 * its address is the setting "PostionDetailsAddress".
 */
using System;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Cef.Core
{
    /// <summary>
    /// 浏览器页面地址
    /// </summary>
    public static class CefHelper
    {
        /// <summary>
        /// 岗位详情页面地址
        /// </summary>
        public static string GetPostionDetailsUrl(string code, string waybillNo)
        {
            return ServiceConfigs.GetServiceElement("PostionDetailsAddress").ServiceAddress
                   + "?code=" + Uri.EscapeDataString(code ?? "") + "&waybillNo=" + Uri.EscapeDataString(waybillNo ?? "");
        }
    }
}
