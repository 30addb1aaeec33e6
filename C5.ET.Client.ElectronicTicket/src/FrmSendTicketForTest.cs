/*
 * Issues vouchers to customers listed in a paged grid, either for the rows checked by the user or
 * as a background batch over all rows matching the current criterion. A single send works through
 * each checked customer on the UI thread. For each one it checks how many tickets that phone
 * already holds against a limit, creates a unique 8-digit code, inserts the ticket and then
 * updates the customer's status. A batch send opens FrmBatchSendTicektDialog and runs a
 * BackgroundWorker that hands customers to BatchProcessTicket in groups of 50. The counters
 * totality, trueTicketCount and repeatUnsend are shared by the dialog click, the worker and its
 * progress and completion handlers, and they are reset only when the worker finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Data.Model;
using NORRAREL.SecurityCenter.Core;
using C5.ET.Service.ElectronicTicket.Contract.IService;
using C5.ET.Service.ElectronicTicket.Contract.Model;
using NORRAREL.Framework.Client.FileHelper;
using C5.ET.Service.ElectronicTicket.Contract.Criterion;
using C5.ET.Client.ElectronicTicket.BaseData;
using C5.Common.Client;
using C5.ET.Client.ElectronicTicket.Common;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using C5.ET.Client.ElectronicTicket.UserControl;

namespace C5.ET.Client.ElectronicTicket
{
    [NORRAREL.Framework.Client.CoreManager.View("/ElectronicTicket/FrmSendTicketForTest")]
    public partial class FrmSendTicketForTest : FrmBase
    {
        /// <summary>
        /// Assigned in Load and assigned again at the start of each batch run in
        /// bgWorkerSendTicket_DoWork.
        /// </summary>
        private ITiketSourceService tiketSourceService;
        //发送成功标记，用于批量发送被终端
        private bool flag = false;
        //统计总量
        private int totality;
        //统计实际发出量（去除重复）
        private int trueTicketCount;
        //记录重复数量
        private int repeatUnsend = 0;

        /// <summary>
        /// Controls owned by the batch dialog, looked up by the keys "progressBar", "lbPercentage"
        /// and "FrmBatchSendTicektDialog". The worker handlers update that dialog through these and
        /// close it through the form entry.
        /// </summary>
        Dictionary<string, Control> dicControls;

        public FrmSendTicketForTest()
        {
            this.InitializeComponent();
        }

        private void FrmSendTicketForTest_Load(object sender, EventArgs e)
        {
            this.tiketSourceService = ServiceProxyFactory.Create<ITiketSourceService>("CRM");
            this.ucSendTicket1.btnQueryClick += new Action<object, EventArgs>(this.btnQueryClick);
            this.ucSendTicket1.PagerControl.LoadData += new NewPagerControl.LoadDataEventHandler(this.PagerControl_LoadData);
            this.ucSendTicket1.btnSendTicketClick += new Action<object, EventArgs>(this.btnSendTicketClick);
            this.ucSendTicket1.btnBatchSendTicketClick += new Action<object, EventArgs>(this.btnBatchSendTicketClick);
            this.ucSendTicket1.GridView.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(this.GridViewOnCustomDrawRowIndicator);
            this.ucSendTicket1.GridView.CustomDrawCell += new RowCellCustomDrawEventHandler(this.GridView_CustomDrawCell);
            this.bgWorkerSendTicket.ProgressChanged += new ProgressChangedEventHandler(this.bgWorkerSendTicket_ProgressChanged);
            this.bgWorkerSendTicket.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgWorkerSendTicket_RunWorkerCompleted);
            this.bgWorkerSendTicket.DoWork += new DoWorkEventHandler(this.bgWorkerSendTicket_DoWork);
            // Progress reporting must be enabled, because DoWork calls ReportProgress.
            this.bgWorkerSendTicket.WorkerReportsProgress = true;
        }

        private void btnQueryClick(object sender, EventArgs e)
        {
            this.ShowProgress();
            this.ucSendTicket1.PagerControl.ReLoadData();
            this.HideProgress();
        }
        /// <summary>
        /// 生成数字验证码
        /// </summary>
        /// <param name="codeCount">验证码长度</param>
        /// <returns>数字验证码</returns>
        private string GenerateCheckCodeNum(int codeCount)
        {
            char[] chArray = { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0' };
            List<char> list = new List<char>();
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[1];
                for (int i = 0; i < codeCount; i++)
                {
                    do
                    {
                        random.GetBytes(buffer);
                    }
                    while (buffer[0] >= 250);
                    // The array starts at '1', so index 9 is the character '0'.
                    int index = buffer[0] % 10;
                    list.Add(chArray[index]);
                }
            }
            return new string(list.ToArray());
        }
        private void btnSendTicketClick(object sender, EventArgs e)
        {
            try
            {
                //获取选中客户
                IList<TicketCustomerDetailInfo> customlist = this.ucSendTicket1.SelectCheckbox();
                // Nothing is sent when no row is checked.
                if (customlist.Count == 0)
                {
                    CommonUI.ShowMessageBox("发送短信的数据不能为空，请确认后再发送！", "提示");
                    return;
                }
                if (CommonUI.ShowQuestionMessageBox(string.Format(@"已选中{0}条数据,是否发送？", customlist.Count)) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                string code;
                int existingCount;
                bool hasError = false;
                TicketDetailInfo customerDetail;
                this.ShowProgress();
                foreach (TicketCustomerDetailInfo tcd in customlist)
                {
                    // Set to true again for each customer, so a failure for one customer does not
                    // stop the next.
                    flag = true;
                    //1.查询满足限制的手机号列表
                    TicketDetailCriterion criterion = ucSendTicket1.TicketDetailCriterion;

                    // The same TicketDetailCriterion object from the user control is reused, with
                    // only the phone number replaced for each customer.
                    criterion.CustomerMobilePhone = tcd.CustomerMobilePhone;
                    tiketSourceService.FindCountByMobiePhone(criterion);
                    //2.发送短信
                    if (tiketSourceService.FindCountByMobiePhone(criterion) < SystemData.GetIntValue("TicketPhoneCount", 10))
                    {
                        //校验短信序列号是否已经存在 
                        do
                        {
                            // Draws new codes until the service reports that no existing ticket
                            // uses the code.
                            code = GenerateCheckCodeNum(8);
                            existingCount = tiketSourceService.FindCountByTicketCode(code);
                        }
                        while (existingCount > 0);
                        customerDetail = new TicketDetailInfo
                        {
                            Id = Guid.NewGuid().ToString(),
                            CustomerId = tcd.Id,
                            TicketAmountId = this.ucSendTicket1.RadioGroup.Properties.Items[ucSendTicket1.RadioGroup.SelectedIndex].Value.ToString(),
                            Amount = Convert.ToDouble(this.ucSendTicket1.RadioGroup.Properties.Items[ucSendTicket1.RadioGroup.SelectedIndex].Description.Replace("元", "").Trim()),
                            TicketCode = code,
                            TicketCodeEncrypt = SecurityHelper.EncryptMd5Utf8(code),
                            TicketStatus = Convert.ToString((int)ExcuteStatus.Waitting),
                            TicketCreateUserCode = AuthManager.AuthUserInfo.LoginName,
                            TicketCreateUserName = AuthManager.AuthUserInfo.UserName,
                            TicketCreateStationCode = AuthManager.AuthUserInfo.StationId,
                            TicketCreateStationName = AuthManager.AuthUserInfo.StationName,
                            CustomerMobilePhone = tcd.CustomerMobilePhone,
                            TicketSourceID = this.ucSendTicket1.LookUpEdit.EditValue.ToString(),
                            TicketSmsType = Convert.ToString((int)TicketSmsType.TicketIssued),
                            MessageStatus = Convert.ToString((int)SendMessageStatus.UnSend)
                        };
                        {
                            // Formatting the time to seconds and parsing it back drops the
                            // fractional seconds. The expiry is three months after creation.
                            customerDetail.TicketCreateTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            customerDetail.TicketExpireTime = Convert.ToDateTime(DateTime.Now.AddMonths(3).ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                        try
                        {
                            this.tiketSourceService.InsertTicketDetail(customerDetail);
                            // The customer is marked Completed only when the insert did not throw,
                            // because an exception skips straight to the catch.
                            if (flag)
                            {
                                TicketCustomerDetailInfo customer2 = new TicketCustomerDetailInfo { Id = tcd.Id, Status = ((int)ExcuteStatus.Completed).ToString(), ProcessTime = DateTime.Now };
                                this.tiketSourceService.UpdateCustomerDetail(customer2);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The error is shown and the loop goes on with the next customer.
                            // hasError then suppresses the final success message.
                            flag = false;
                            hasError = true;
                            CommonUI.HandleUIException(ex);
                        }
                    }
                    else
                    {
                        try
                        {
                            // When the phone already holds the limit or more, no ticket is created
                            // and the customer is marked Filter instead.
                            TicketCustomerDetailInfo customer = new TicketCustomerDetailInfo { Id = tcd.Id, Status = ((int)ExcuteStatus.Filter).ToString(), ProcessTime = DateTime.Now };
                            this.tiketSourceService.UpdateCustomerDetail(customer);
                        }
                        catch (Exception ex)
                        {
                            flag = false;
                            hasError = true;
                            CommonUI.HandleUIException(ex);
                        }
                    }
                }
                this.HideProgress();
                if (!hasError)
                {
                    CommonUI.ShowMessageBox("发送成功!");
                }
                // The grid is reloaded whether or not any customer failed.
                this.btnQueryClick(null, null);
            }
            catch (Exception ex)
            {
                this.HideProgress();
                CommonUI.HandleUIException(ex);
            }
        }
        private void btnBatchSendTicketClick(object sender, EventArgs e)
        {
            try
            {
                // The number of matching customers is shown in the dialog. If counting fails, no
                // dialog opens.
                totality = tiketSourceService.CustomerDetailCount(ucSendTicket1.TicketCustomerCriterion);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return;
            }

            // ShowDialog blocks until the dialog closes. The completion handler closes it through
            // dicControls once the worker finishes.
            using (FrmBatchSendTicektDialog dialog = new FrmBatchSendTicektDialog(totality, this.ucSendTicket1.TicketSource.EditValue.ToString()))
            {
                dialog.btnSubmitClick += new Action<object, EventArgs, int, string, double>(this.btnSubmitClick);
                this.dicControls = dialog.DicControls;
                dialog.ShowDialog();
            }
        }
        private void btnSubmitClick(object sender, EventArgs e, int number, string amountid, double amountvalue)
        {
            // A click while a batch is running is ignored. Otherwise totality becomes the number
            // chosen in the dialog, and the amount id and value travel to DoWork as a two-element
            // object array.
            if (!this.bgWorkerSendTicket.IsBusy)
            {
                totality = number;
                bgWorkerSendTicket.RunWorkerAsync(new object[] { amountid, amountvalue });
            }
        }

        /// <summary>
        /// e.ProgressPercentage carries trueTicketCount, a count rather than a percent. For
        /// example, with totality 200, repeatUnsend 10 and 150 sent, the bar shows 160, the
        /// remainder is 200-150-10 = 40 and the progress is 160/200*100 = 80.00%.
        /// </summary>
        private void bgWorkerSendTicket_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //进度条赋值
            ((ProgressBar)this.dicControls["progressBar"]).Value = e.ProgressPercentage + repeatUnsend;
            //显示文本赋值
            this.dicControls["lbPercentage"].Text = string.Format(
                @"总数为{0}，重复未发送{1}条，已完成{2}条，还剩{3}条，完成进度{4:0.00}%",
                totality, repeatUnsend, e.ProgressPercentage, totality - e.ProgressPercentage - repeatUnsend, (double)(repeatUnsend + e.ProgressPercentage) / totality * 100);
        }

        private void bgWorkerSendTicket_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error, the processed and unprocessed counts come from the shared counters. The
            // dialog is closed and all three counters are reset, so the next batch starts from
            // zero.
            if (e.Error != null)
            {
                CommonUI.ShowMessageBox(string.Format(@"发送失败，已处理{0}条，未处理{1}条", trueTicketCount + repeatUnsend, totality - trueTicketCount - repeatUnsend));
                ((Form)this.dicControls["FrmBatchSendTicektDialog"]).Close();
                totality = 0;
                trueTicketCount = 0;
                repeatUnsend = 0;
                return;
            }
            // Neither branch runs for a cancelled run, so in that case the counters are left as
            // they are and the dialog stays open.
            if (!e.Cancelled)
            {
                CommonUI.ShowMessageBox("发送成功!");
                this.btnQueryClick(null, null);
                ((Form)this.dicControls["FrmBatchSendTicektDialog"]).Close();
                totality = 0;
                trueTicketCount = 0;
                repeatUnsend = 0;
            }
        }
        /// <summary>
        /// Runs on the worker thread. SelectCreateTicket fetches the customers to process, and the
        /// loop reads the first totality entries, so that list must hold at least totality items.
        /// Any exception, rethrown as it is, reaches the completion handler as e.Error.
        /// </summary>
        private void bgWorkerSendTicket_DoWork(object sender, DoWorkEventArgs e)
        {
            this.tiketSourceService = ServiceProxyFactory.Create<ITiketSourceService>("CRM");
            IList<TicketCustomerDetailInfo> wcuslist = this.tiketSourceService.SelectCreateTicket(totality, this.ucSendTicket1.TicketCustomerCriterion);
            IList<TicketCustomerDetailInfo> ucTolist = new List<TicketCustomerDetailInfo>();
            bool isLess = false;
            //获取登陆用户信息
            try
            {
                IList<string> userList = new string[] { AuthManager.AuthUserInfo.LoginName, AuthManager.AuthUserInfo.UserName, AuthManager.AuthUserInfo.StationId, AuthManager.AuthUserInfo.StationName };
                IList<string> statusList = new string[] { ((int)ExcuteStatus.Waitting).ToString(), ((int)SendMessageStatus.UnSend).ToString(), ((int)TicketSmsType.TicketIssued).ToString(), ((int)ExcuteStatus.Completed).ToString(), ((int)ExcuteStatus.Filter).ToString() };
                for (int i = 0; i < totality; i++)
                {
                    isLess = false;
                    ucTolist.Add(wcuslist[i]);
                    //每满50条批量处理一次
                    if ((i + 1) % 50 == 0)
                    {
                        // trueTicketCount and repeatUnsend are passed by ref, so the service call
                        // advances the counters that the progress and completion handlers read.
                        tiketSourceService.BatchProcessTicket(ref trueTicketCount, ref repeatUnsend, ucSendTicket1.TicketDetailCriterion, ((object[])e.Argument)[0].ToString(), Convert.ToDouble(((object[])e.Argument)[1].ToString()), ucSendTicket1.LookUpEdit.EditValue.ToString(), ucTolist, userList, statusList);
                        isLess = true;
                        ucTolist = new List<TicketCustomerDetailInfo>();
                        bgWorkerSendTicket.ReportProgress(trueTicketCount);
                    }
                }
                // Sends the partial group left over after the last full 50. When totality is 0,
                // this call receives an empty list.
                if (!isLess)
                {
                    tiketSourceService.BatchProcessTicket(ref trueTicketCount, ref repeatUnsend, ucSendTicket1.TicketDetailCriterion, ((object[])e.Argument)[0].ToString(), Convert.ToDouble(((object[])e.Argument)[1].ToString()), ucSendTicket1.LookUpEdit.EditValue.ToString(), ucTolist, userList, statusList);
                    isLess = true;
                    ucTolist = new List<TicketCustomerDetailInfo>();
                }
                // A final report, so that the dialog shows the last totals before completion.
                bgWorkerSendTicket.ReportProgress(trueTicketCount);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Colours the colStatus cell by its value: 0 is green, 1 is blue, and any other number is
        /// red. DBNull cells and other columns keep their default look.
        /// </summary>
        private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            AppearanceDefault red = new AppearanceDefault(Color.Red, Color.Empty, Color.Empty);
            AppearanceDefault blue = new AppearanceDefault(Color.Blue, Color.Empty, Color.Empty);
            AppearanceDefault green = new AppearanceDefault(Color.Green, Color.Empty, Color.Empty);
            //2.对某一字段生效
            if (e.Column.Name == "colStatus")
            {
                if (e.CellValue != System.DBNull.Value)
                {
                    switch (Convert.ToInt32(e.CellValue))
                    {
                        case 0:
                            AppearanceHelper.Apply(e.Appearance, green);//这个函数会参考当前border
                            break;
                        case 1:
                            AppearanceHelper.Apply(e.Appearance, blue);//这个函数会参考当前border
                            break;
                        default:
                            AppearanceHelper.Apply(e.Appearance, red);//这个函数会参考当前border
                            break;
                    }
                }
            }
        }

        private void GridViewOnCustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            //自动生成行号GridView 代码
            GridViewHelper.AddRowNumber(this.ucSendTicket1.GridView, e);
        }

        /// <summary>
        /// Checked rows are cleared before each page load, so a selection never carries over to
        /// rows from another page or query. Results are ordered by CONFIRM_DATE with the newest
        /// first. On error the exception is shown and an empty page with a total of 0 is returned.
        /// </summary>
        private object PagerControl_LoadData(int pageIndex, int pageSize, out int totalRecords)
        {
            try
            {
                //获取查询条件
                ucSendTicket1.GridCheckMarksSelection.ClearSelection();
                TicketCustomerDetailCriterion criterion = ucSendTicket1.TicketCustomerCriterion;
                //分页查询
                PageCriterion<TicketCustomerDetailCriterion> pc = new PageCriterion<TicketCustomerDetailCriterion>
                {
                    PageSize = pageSize,
                    PageIndex = pageIndex,
                    Criterion = criterion,
                    OrderField = "CONFIRM_DATE",
                    OrderType = OrderType.Desc
                };
                NORRAREL.Framework.Data.Model.PageData<TicketCustomerDetailInfo> pd = this.tiketSourceService.TicketCustomerFindPage(pc);
                totalRecords = pd.TotalRecords;
                return pd.DataBody;
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
            totalRecords = 0;
            return null;
        }
    }
}
