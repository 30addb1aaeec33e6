/*
 * Writes voucher records chosen by the caller to a tab-separated, GB2312-encoded text file saved
 * under an .xls filter, so a spreadsheet program can open it. Each of the three export methods
 * follows the same path. A save dialog picks the target, a header row of column names is written,
 * then one line is written per record. Coded status and source values become labels, and text
 * values pass through strReplace to strip tabs and line breaks. After writing, the user is asked
 * whether to open the file. The methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using C5.ET.Service.ElectronicTicket.Contract.Model;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

namespace C5.ET.Client.ElectronicTicket.BaseData
{
    /// <summary>
    /// Static helpers only; the class holds no fields, so each call builds its own dialog, writer
    /// and labels.
    /// </summary>
    public class DataExport
    {
        /// <summary>
        /// 电子券发放记录数据导出
        /// </summary>
        /// <param name="dataSource"></param>
        public static void TicketSendBillDataToExcel(IList<TicketCustomerDetailInfo> dataSource, string filename)
        {
            // The suggested file name is the caller's name followed directly by today's date in
            // yyyy-MM-dd form, with no separator between them; the .xls extension comes from the
            // filter.
            SaveFileDialog myDialog = new SaveFileDialog();
            myDialog.Filter = "Microsoft Excel|*.xls";
            myDialog.FileName = filename + DateTime.Now.ToString("yyyy-MM-dd");
            myDialog.RestoreDirectory = true;
            // CreatePrompt makes the dialog ask before creating a file that does not exist yet;
            // RestoreDirectory puts the process working directory back after the dialog closes.
            myDialog.CreatePrompt = true;
            myDialog.Title = "导出到Excel";
            // Cancelling the dialog skips everything, including the open-file prompt and the
            // collection at the end.
            if (myDialog.ShowDialog() == DialogResult.OK)
            { 
                // OpenFile opens the chosen path for writing and replaces any content already in
                // that file.
                using (Stream myStream = myDialog.OpenFile())
                {
                    // GB2312 is used for both headers and data, so characters outside that code
                    // page cannot be stored as they are.
                    StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding("gb2312"));
                    string sb = "";
                    string[] vals = new string[] { "状态", "运单号", "网点代码", "网点名称", "省份代码", "省份名称", "金额", "创建时间", "来源" };
                    // Aggregate appends each header followed by a tab, so nine names give nine
                    // tabs and the header line ends with a tab, matching the data lines, which
                    // also end with a tab.
                    sb = vals.Aggregate(sb, (current, s) => current + (s + '\t'));
                    try
                    {
                        // Both labels are declared outside the loop; a status other than "0",
                        // "1" or "2" writes an empty label.
                        string ticketStatus = "";
                        string ticketSourceId = "";
                        sw.WriteLine(sb);
                        foreach (TicketCustomerDetailInfo info in dataSource)
                        {
                            switch (info.Status)
                            {
                                case "0":
                                    ticketStatus = "未处理";
                                    break;
                                case "1":
                                    ticketStatus = "已处理";
                                    break;
                                case "2":
                                    ticketStatus = "重复未发送";
                                    break;
                                default:
                                    ticketStatus = "";
                                    break;
                            }

                            // Only "781" has its own label here; every other source value,
                            // including null, falls to the default label.
                            switch (info.TicketSourceId)
                            {
                                case "781":
                                    ticketSourceId = "仲裁系统";
                                    break;
                                default:
                                    ticketSourceId = "其他系统";
                                    break;
                            }
                            // Column order must match the vals header array; adding or moving a
                            // column means changing both.
                            sw.Write(strReplace(ticketStatus) + '\t');
                            // The apostrophe is added before strReplace runs, so a null waybill
                            // number still writes a lone apostrophe rather than an empty cell.
                            sw.Write(strReplace("'" + info.RewardWaybillNo) + '\t');    //运单号
                            sw.Write(strReplace(info.RewardStationCode) + '\t');
                            sw.Write(strReplace(info.RewardStationName) + '\t');
                            sw.Write(strReplace("'" + info.CustomerProvince) + '\t');
                            sw.Write(strReplace(info.CustomerProvinceName) + '\t');
                            // Amount and CreateTime are formatted with ToString under the current
                            // culture, so number and date layout follow the machine's regional
                            // settings.
                            sw.Write(strReplace(info.Amount.ToString()) + '\t');
                            sw.Write(strReplace(info.CreateTime.ToString()) + '\t');
                            sw.Write(strReplace(ticketSourceId) + '\t');

                            // Each record ends with a trailing tab and then the writer's newline.
                            sw.Write(sw.NewLine);
                        }
                        sw.Flush();
                    }
                    finally
                    {
                        sw.Close();
                        myStream.Close();
                        // The caller's list is emptied here even when writing threw, so the caller
                        // cannot reuse the records after this export.
                        dataSource.Clear();                        //释放内存
                    }
                }

                // The prompt appears only after the writer block completes; an exception during
                // writing leaves the method before this point.
                if (NORRAREL.Framework.Client.CoreManager.CommonUI.ShowMessageBox("您想打开文件吗？", "打开文件", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    try
                    {
                        // With default shell execution in .NET Framework, starting the saved path
                        // with the Open verb launches whatever program is associated with .xls
                        // files.
                        System.Diagnostics.Process fileopen = new System.Diagnostics.Process();
                        fileopen.StartInfo.FileName = myDialog.FileName;
                        fileopen.StartInfo.Verb = "Open";
                        fileopen.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                        fileopen.Start();
                    }
                    catch (Exception ex)
                    {
                        // A failed launch, for example when no program is associated, is reported
                        // to the user and the method still returns normally.
                        NORRAREL.Framework.Client.CoreManager.CommonUI.ShowErrorMessageBox(ex.Message);
                    }
                }

                // Forces a full garbage collection after every export that was not cancelled.
                GC.Collect();
            }
        }
    
        /// <summary>
        /// 电子券使用记录数据导出
        /// </summary>
        /// <param name="dataSource"></param>
        public static void TicketUseBillDataToExcel(IList<TicketDetailInfo> dataSource, string filename)
        {
            // Same dialog setup as the issued-voucher export: suggested name plus date, .xls
            // filter and create prompt.
            SaveFileDialog myDialog = new SaveFileDialog();
            myDialog.Filter = "Microsoft Excel|*.xls";
            myDialog.FileName = filename + DateTime.Now.ToString("yyyy-MM-dd");
            myDialog.RestoreDirectory = true;
            myDialog.CreatePrompt = true;
            myDialog.Title = "导出到Excel";
            if (myDialog.ShowDialog() == DialogResult.OK)
            {
                using (Stream myStream = myDialog.OpenFile())
                {
                    StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding("gb2312"));
                    string sb = "";
                    // Fourteen columns; unlike the issued-voucher export, the status column is not
                    // taken from the record.
                    string[] vals = new string[] { "状态","订单号", "运单号", "收件人", "揽收网点代码", "揽收网点名称", "结算网点代码", "结算网点名称", "省份代码", "省份名称", "券号", "金额", "揽收时间", "来源" };
                    try
                    {
                         sb = vals.Aggregate(sb, (current, s) => current + (s + '\t'));
                         sw.WriteLine(sb);
                         string ticketSourceId = "";

                        foreach (TicketDetailInfo info in dataSource)
                        {

                            // Two source codes, "781" and "1225", have their own labels; every
                            // other value maps to the default label, so each row always gets a
                            // source label.
                            switch (info.TicketSourceID)
                            {
                                case "781":
                                    ticketSourceId = "仲裁系统";
                                    break;
                                case "1225":
                                    ticketSourceId = "会员系统";
                                    break;
                                default:
                                    ticketSourceId = "其他系统";
                                    break;
                            }
                            // Every row gets the same fixed status label, whatever the record's
                            // fields hold.
                            sw.Write(strReplace("已揽收") + '\t');
                            sw.Write(strReplace(info.OrderNo) + '\t');
                            // Waybill number, province code and voucher code get a leading
                            // apostrophe before cleaning, so even null values write a non-empty
                            // cell.
                            sw.Write(strReplace("'"+info.TakingWaybillNo) + '\t');
                            sw.Write(strReplace(info.TakingUserName) + '\t');
                            sw.Write(strReplace(info.TakingStationCode) + '\t');
                            sw.Write(strReplace(info.TakingStationName) + '\t');
                            sw.Write(strReplace(info.CountStationCode) + '\t');
                            sw.Write(strReplace(info.CountStationName) + '\t');
                            sw.Write(strReplace("'" + info.TakingProvCode) + '\t');
                            sw.Write(strReplace(info.TakingProvName) + '\t');
                            sw.Write(strReplace("'"+info.TicketCode) + '\t');
                            sw.Write(strReplace(info.Amount.ToString()) + '\t');
                            sw.Write(strReplace(info.TakingTime.ToString()) + '\t');
                            sw.Write(strReplace(ticketSourceId) + '\t');


                            sw.Write(sw.NewLine);
                        }
                        sw.Flush();
                    }
                    finally
                    {
                        // Unlike the issued-voucher export, the caller's list is left intact after
                        // writing.
                        sw.Close();
                        myStream.Close();
                    }
                }

                // Same open prompt and error handling as the issued-voucher export.
                if (NORRAREL.Framework.Client.CoreManager.CommonUI.ShowMessageBox("您想打开文件吗？", "打开文件", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    try
                    {
                        System.Diagnostics.Process fileopen = new System.Diagnostics.Process();
                        fileopen.StartInfo.FileName = myDialog.FileName;
                        fileopen.StartInfo.Verb = "Open";
                        fileopen.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                        fileopen.Start();
                    }
                    catch (Exception ex)
                    {
                        NORRAREL.Framework.Client.CoreManager.CommonUI.ShowErrorMessageBox(ex.Message);
                    }
                }

                GC.Collect();
            }
        }
    
        /// <summary>
        /// 查询明细数据导出
        /// </summary>
        /// <param name="dataSource"></param>
        public static void TicketDetailDataToExcel(IList<TicketDetailInfo> dataSource, string filename)
        {
            SaveFileDialog myDialog = new SaveFileDialog();
            myDialog.Filter = "Microsoft Excel|*.xls";
            myDialog.FileName = filename + DateTime.Now.ToString("yyyy-MM-dd");
            myDialog.RestoreDirectory = true;
            myDialog.CreatePrompt = true;
            myDialog.Title = "导出到Excel";
            if (myDialog.ShowDialog() == DialogResult.OK)
            {
                using (Stream myStream = myDialog.OpenFile())
                {
                    StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding("gb2312"));
                    string sb = "";
                    // Fourteen columns ending with the current and original order and waybill
                    // numbers; the write order below must match.
                    string[] vals = new string[] { "状态","寄件人","联系电话","券号", "金额", "发放人", "发放时间", "有效截止日期", "使用时间","来源","订单号","运单号","原始订单号","原始运单号"};
                    try
                    {
                        string ticketStatus = "";
                        string ticketSourceId = "";
                        sb = vals.Aggregate(sb, (current, s) => current + (s + '\t'));
                        sw.WriteLine(sb);
                        foreach (TicketDetailInfo info in dataSource)
                        {
                            // Status codes "0" to "6" each map to a label; any other code writes
                            // an empty label.
                            switch (info.TicketStatus)
                            {
                                case "0":
                                    ticketStatus = "未激活";
                                    break;
                                case "1":
                                    ticketStatus = "未使用";
                                    break;
                                case "2":
                                    ticketStatus = "已使用";
                                    break;
                                case "3":
                                    ticketStatus = "已过期";
                                    break;
                                case "4":
                                    ticketStatus = "已撤销";
                                    break;
                                case "5":
                                    ticketStatus = "已揽收";
                                    break;
                                case "6":
                                    ticketStatus = "作废";
                                    break;
                                default:
                                    ticketStatus = "";
                                    break;
                            }
                            switch (info.TicketSourceID)
                            {
                                case "781":
                                    ticketSourceId = "仲裁系统";
                                    break;
                                case "1225":
                                    ticketSourceId = "会员系统";
                                    break;
                                default:
                                    ticketSourceId = "其他系统";
                                    break;
                            }

                            sw.Write(strReplace(ticketStatus) + '\t');
                            sw.Write(strReplace(info.CustomerName) + '\t');
                            sw.Write(strReplace(info.CustomerMobilePhone) + '\t');
                            sw.Write(strReplace("'" + info.TicketCode) + '\t');
                            sw.Write(strReplace(info.Amount.ToString()) + '\t');
                            sw.Write(strReplace(info.TicketCreateUserName) + '\t');
                            sw.Write(strReplace(info.TicketCreateTime.ToString()) + '\t');
                            sw.Write(strReplace(info.TicketExpireTime.ToString()) + '\t');
                            // An empty ToString result yields an empty cell; otherwise the text is
                            // cleaned like the other fields.
                            sw.Write((string.IsNullOrEmpty(info.TicketUseTime.ToString()) ? "" : strReplace(info.TicketUseTime.ToString())) + '\t');
                            // The source label comes from the fixed set above and contains no tabs
                            // or line breaks, so it is written without strReplace.
                            sw.Write(ticketSourceId + '\t');
                            // A null or empty order number gives an empty cell, while the three
                            // numbers below always get an apostrophe.
                            sw.Write((string.IsNullOrEmpty(info.OrderNo) ? "" : strReplace(info.OrderNo)) + '\t');
                            sw.Write(strReplace("'" + info.RewardWaybill) + '\t');
                            sw.Write(strReplace("'" + info.OldOrderNo) + '\t');
                            sw.Write(strReplace("'" + info.OldWaybillNo) + '\t');

                            sw.Write(sw.NewLine);
                        }
                        sw.Flush();
                    }
                    finally
                    {
                        sw.Close();
                        myStream.Close();
                    }
                }

                if (NORRAREL.Framework.Client.CoreManager.CommonUI.ShowMessageBox("您想打开文件吗？", "打开文件", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    try
                    {
                        System.Diagnostics.Process fileopen = new System.Diagnostics.Process();
                        fileopen.StartInfo.FileName = myDialog.FileName;
                        fileopen.StartInfo.Verb = "Open";
                        fileopen.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                        fileopen.Start();
                    }
                    catch (Exception ex)
                    {
                        NORRAREL.Framework.Client.CoreManager.CommonUI.ShowErrorMessageBox(ex.Message);
                    }
                }

                GC.Collect();
            }
        }
        /// <summary>
        /// 替换字符串内回车，换行符，制表符
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string strReplace(string content)
        {
            // Null and empty strings are returned unchanged; callers append a tab, and
            // concatenating null with a char yields just the tab, so a null field becomes an empty
            // cell.
            if (!string.IsNullOrEmpty(content))
            {
                
                // Removes every carriage return, line feed and tab rather than replacing them with
                // spaces, so "a\r\nb" becomes "ab"; this keeps each record on one line with its
                // columns aligned to the header.
                return Regex.Replace(content, @"[\n\r\t]", "");
            }
            return content;
        }

    }
}
