/*
 * Turns a type code and an organization code into display text. DisplyInfo dispatches on typeid,
 * and only "7" yields text, which OrgManagerInfo builds from the organization's first contact row
 * fetched through OrgDataService.
 */
using System;
using NORRAREL.Framework.Core;
using C5.Mdm.Client.Service;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 聊天详情页单号详情信息显示
    /// </summary>
    public class WaybillDetailHtmlTag
    {
        private static void WorkerInfo(string value)
        {

        }

        private static void MaterialInfo(string value)
        {

        }

        /// <summary>
        /// 查询网点联系人信息
        /// </summary>
        /// <param name="value"></param>
        public static string OrgManagerInfo(string value)
        {
            try
            {
                string reslut = "";
                var contacts = OrgDataService.FindContactByCode(value);
                if (contacts != null && contacts.Rows.Count > 0)
                {
                    // Only the first row is used; name, tel, mobile and idcard are joined with
                    // single spaces, and a DBNull column becomes an empty string, leaving two
                    // adjacent spaces.
                    reslut = contacts.Rows[0]["name"] + " " + contacts.Rows[0]["tel"] + " " + contacts.Rows[0]["mobile"] + " " + contacts.Rows[0]["idcard"];
                    return reslut;
                }
                return "";
            }
            catch (System.Exception ex)
            {
                // A failed lookup is logged and treated like having no contact, returning "".
                Logger.Write("查询区代信息异常CommonBusiness"+ex);
                return "";
            }
        }


  

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="value"></param>
        /// <param name="typeid">5:质保、6:出力,7:质检</param>
        /// <returns>7:网点联系人信息；其余为空</returns>
        public static string DisplyInfo(string value, string typeid)
        {
            // The match is on the exact string, so " 7" or "07" returns "" like every unlisted
            // code.
            switch (typeid)
            {
                // 5:质保
                case "5":
                    WorkerInfo(value);
                    break;
                case "6":
                    // 6:出力
                    MaterialInfo(value);
                    break;
                case "7":
                    // 7:质检
                    return OrgManagerInfo(value);
            }
            return "";
        }
    }
}
