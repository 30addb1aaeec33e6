/*
 * Builds a fixed-width HTML table that summarizes one waybill's sender and receiver. It uses the
 * digest record in billInfo whose WaybillNo equals jobNo. When no record matches, it writes the
 * same six rows with empty value cells. Otherwise it HTML-encodes the sender, receiver and address
 * fields into those rows and fills the delivery-employee out-parameters. The last row can also get
 * a suffix with the job number, the user's station and the arrival-scan org code. That suffix
 * depends on the logged-in station read from AuthManager.AuthUserInfo.
 */
using System.Net;
using System.Text;
using C5.CRM.Service.Contract.Model;
using C5.Mdm.Service.Contract;
using C5.Common;
using NORRAREL.SecurityCenter.Core;
namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public partial class WaybillNoBiz
    {

        /// <summary>
        /// 快递单摘要显示
        /// </summary>
        /// <param name="billInfo">运单信息</param>
        /// <returns>快递单摘要显示字符串</returns>
        public string SimpleExpWaybillDigestDisplay(JgWaybillAllInfo billInfo, string jobNo, out string deliveryEmpName, out string deliveryEmpCode)
        {
            // Both out-parameters start empty. Callers get empty strings when no digest matches or
            // when the matched record has no DeliveryEmpName.
            deliveryEmpName = string.Empty;
            deliveryEmpCode = string.Empty;
            StringBuilder sb = new StringBuilder();
            JgExpWaybillDigestDisplayInfo tempExpWaybillDigestDisplayInfo = null;
            // billInfo must be non-null, but a null or empty digest list just leaves no match. The
            // loop never breaks, so when several records share jobNo, the last one wins.
            if (billInfo.ExpWaybillDigestDisplayInfo != null && billInfo.ExpWaybillDigestDisplayInfo.Count > 0)
            {
                foreach (JgExpWaybillDigestDisplayInfo jgExpWaybillDigestDisplayInfo in billInfo.ExpWaybillDigestDisplayInfo)
                {
                    if (jgExpWaybillDigestDisplayInfo.WaybillNo == jobNo)
                    {
                        tempExpWaybillDigestDisplayInfo = jgExpWaybillDigestDisplayInfo;
                    }
                }
            }
            string FONT_FAMILY = "宋体";
            // SPLIT is the full-width slash that begins every receiver-row value cell, in both
            // branches.
            string SPLIT = "／";
            string DIRECTION = "▼";
            // Every branch appends its rows inside this one table element, and the final append
            // closes it.
            sb.Append("<table style=\"FONT-SIZE: 12px; WIDTH: 445px; COLOR: black; FONT-FAMILY: " + FONT_FAMILY + "; BORDER-COLLAPSE: collapse\" height=\"206\" cellspacing=\"0\" bordercolordark=\"#ffffff\" cellpadding=\"3\" width=\"470\" align=\"left\" bordercolorlight=\"#000000\" border=\"1\">");
            // No matching digest: the row layout and labels stay identical, but the sender cells
            // are empty and the receiver cells hold only the SPLIT marker.
            if (null == tempExpWaybillDigestDisplayInfo)
            {
                sb.Append("<tr style=\"FONT-WEIGHT:bold;font-size:14px;font-family:微软雅黑;color:#000000;background-color:#EEB422;\"><td width=\"5%\">寄</td>");
                sb.Append(GetTdStyle(12d) + "</font></td></tr>");
                sb.Append("<tr style=\"FONT-WEIGHT:bold;font-size:14px;font-family:微软雅黑;color:#000000;background-color:#EEB422;\"><td>递</td>");
                sb.Append(GetTdStyle(10d) + "</font></td></tr>");
                sb.Append("<tr style=\"FONT-WEIGHT:bold;font-size:14px;font-family:微软雅黑;color:#000000;background-color:#EEB422;\"><td></td>");
                sb.Append(GetTdStyle(52d) + "</font></td></tr>");
                sb.Append("<tr style=\"FONT-WEIGHT:bold;font-size:12px;font-family:微软雅黑;background-color:#EEB422;\">");
                sb.Append("<td>到</td><td colspan=\"3\">" + SPLIT + "</font></td></tr>");
                sb.Append("<tr style=\"FONT-WEIGHT:bold;font-size:12px;font-family:微软雅黑;color:#000000;background-color:#EEB422;\"><td>达</td><td colspan=\"3\">" + SPLIT + "</font></td></tr>");
                sb.Append("<tr style=\"FONT-WEIGHT:bold;font-size:12px;font-family:微软雅黑;color:#000000;background-color:#EEB422;\"><td>件</td><td colspan=\"3\">" + SPLIT + "</font></td></tr>");
            }
            else
            {
                // Mobile and landline are joined with "/" before encoding. If both are null or
                // empty, the cell shows just "/", because concatenating null strings yields empty
                // text.
                string senderMobTel = WebUtility.HtmlEncode(tempExpWaybillDigestDisplayInfo.SenderMobilePhone + "/" + tempExpWaybillDigestDisplayInfo.SenderTel);
                string senderDetailAddress = WebUtility.HtmlEncode(tempExpWaybillDigestDisplayInfo.SenderDetailAddress);
                string receiverMobTel = WebUtility.HtmlEncode(tempExpWaybillDigestDisplayInfo.ReceiverMobilePhone + "/" + tempExpWaybillDigestDisplayInfo.ReceiverTel);
                // Destination province, city, country and detail address are joined with "/" and
                // encoded as one string. For example, "P", "C", "D", "12 Road" gives "P/C/D/12
                // Road".
                string receiverProvCityCounDetailAddress = WebUtility.HtmlEncode(tempExpWaybillDigestDisplayInfo.DesProvName + "/" + tempExpWaybillDigestDisplayInfo.DesCityName + "/" + tempExpWaybillDigestDisplayInfo.DesCountryName + "/" + tempExpWaybillDigestDisplayInfo.ReceiverDetailAddress);
                string airDesc = "▼";
                if (tempExpWaybillDigestDisplayInfo.AirForbidden == "2")
                {
                    airDesc = "▽";
                }
                // The employee code is copied only together with a non-empty name, even if the
                // code itself is empty.
                if (!string.IsNullOrEmpty(tempExpWaybillDigestDisplayInfo.DeliveryEmpName))
                {
                    deliveryEmpName = tempExpWaybillDigestDisplayInfo.DeliveryEmpName;
                    deliveryEmpCode = tempExpWaybillDigestDisplayInfo.DeliveryEmpCode;
                }
                sb.Append("<tr style=\"FONT-WEIGHT:bold;font-size:14px;font-family:微软雅黑;color:#000000;background-color:#EEB422;\"><td width=\"5%\">寄</td>");
                // With a customer code, the cell reads "code-name", for example "C01" and "A"
                // gives "C01-A". Without one, it shows only the encoded sender name.
                if (!string.IsNullOrEmpty(tempExpWaybillDigestDisplayInfo.SenderCustomerCode))
                    sb.Append(GetTdStyle(12d) + WebUtility.HtmlEncode(tempExpWaybillDigestDisplayInfo.SenderCustomerCode) + "-" + WebUtility.HtmlEncode(tempExpWaybillDigestDisplayInfo.SenderName) + "</font></td></tr>");
                else
                    sb.Append(GetTdStyle(12d) + WebUtility.HtmlEncode(tempExpWaybillDigestDisplayInfo.SenderName) + "</font></td></tr>");
                sb.Append("<tr style=\"FONT-WEIGHT:bold;font-size:14px;font-family:微软雅黑;color:#000000;background-color:#EEB422;\"><td>递</td>");
                sb.Append(GetTdStyle(10d) + senderMobTel + "</font></td></tr>");
                sb.Append("<tr style=\"FONT-WEIGHT:bold;font-size:14px;font-family:微软雅黑;color:#000000;background-color:#EEB422;\"><td></td>");
                sb.Append(GetTdStyle(52d) + senderDetailAddress + "</font></td></tr>");
                sb.Append("<tr style=\"FONT-WEIGHT:bold;font-size:12px;font-family:微软雅黑;background-color:#EEB422;\">");
                // The receiver customer follows the same code-name rule, placed after the SPLIT
                // marker.
                if (!string.IsNullOrEmpty(tempExpWaybillDigestDisplayInfo.ReceiverCustomerCode))
                    sb.Append("<td>到</td><td colspan=\"3\">" + SPLIT + WebUtility.HtmlEncode(tempExpWaybillDigestDisplayInfo.ReceiverCustomerCode) + "-" + WebUtility.HtmlEncode(tempExpWaybillDigestDisplayInfo.ReceiverCustomerName) + "</font></td></tr>");
                else
                    sb.Append("<td>到</td><td colspan=\"3\">" + SPLIT + WebUtility.HtmlEncode(tempExpWaybillDigestDisplayInfo.ReceiverCustomerName) + "</font></td></tr>");
                sb.Append("<tr style=\"FONT-WEIGHT:bold;font-size:12px;font-family:微软雅黑;color:#000000;background-color:#EEB422;\"><td>达</td><td colspan=\"3\">" + SPLIT + receiverMobTel + "</font></td></tr>");
                // This row is left open so the optional suffix below can join the address cell
                // before the append that closes it.
                sb.Append("<tr style=\"FONT-WEIGHT:bold;font-size:12px;font-family:微软雅黑;color:#000000;background-color:#EEB422;\"><td>件</td><td colspan=\"3\">" + SPLIT + receiverProvCityCounDetailAddress);
                string orgCode = "";
                // The last trace record with the ARRIVED_SCAN opcode for jobNo sets orgCode.
                // orgCode stays empty if there is none. The opcode is matched as the text of
                // OpCode.ARRIVED_SCAN's hash code.
                foreach (JgServiceTraceResponceInfo jgServiceTraceResponceInfo in billInfo.WaybillTraceQueryInfos)
                {
                    if (jgServiceTraceResponceInfo.OpCode == ((OpCode.ARRIVED_SCAN).GetHashCode()).ToString() && jgServiceTraceResponceInfo.WaybillNo == jobNo)
                    {
                        orgCode = jgServiceTraceResponceInfo.OpOrgCode;
                    }

                }
                // The suffix is added when the user's station equals the arrival-scan org or the
                // waybill's source org, or when the station type is HEAD.
                if ((AuthManager.AuthUserInfo.StationId == orgCode) || (AuthManager.AuthUserInfo.StationId == tempExpWaybillDigestDisplayInfo.SourceOrgCode) || AuthManager.AuthUserInfo.StationType == StationType.HEAD)
                {
                    sb.Append(" 内容／单号" + WebUtility.HtmlEncode(jobNo) + "/" + WebUtility.HtmlEncode(AuthManager.AuthUserInfo.StationId) + "/" + WebUtility.HtmlEncode(orgCode) + "/收派员");
                }
                sb.Append("</font></td></tr>");
            }
            sb.Append("</table>");
            return sb.ToString();
        }


    } 
}
