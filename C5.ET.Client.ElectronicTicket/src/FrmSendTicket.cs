/*
 * Issues vouchers with 8-digit numeric codes to customer rows, either to rows checked in a paged
 * grid or in bulk through a dialog and a background worker. Both paths apply the same rule to each
 * customer. If the phone holds fewer tickets than the TicketPhoneCount setting, a code the service
 * does not yet know is generated, a ticket record is written and the customer row is marked
 * HadLeadOut; otherwise the row is marked ScreenOut. Load must run first, because it creates the
 * service proxy and wires every handler. The bulk path shares the totality, trueTicketCount and
 * repeatUnsend counters and the dialog's controls in dicControls between the dialog, the worker
 * and its progress and completion handlers.
 */
namespace C5.ET.Client.ElectronicTicket
{
    using Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using NORRAREL.Framework.Client.CoreManager;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.Utils;
    using C5.ET.Service.ElectronicTicket.Contract.Model;
    using C5.ET.Service.ElectronicTicket.Contract.Criterion;
    using C5.ET.Service.ElectronicTicket.Contract.IService;
    using NORRAREL.Framework.Data.Model;
    using NORRAREL.Framework.Client.Net;
    using NORRAREL.SecurityCenter.Core;
    using C5.Common.Client;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using System.Drawing;

    /// <summary>
    /// 发送抵用券
    /// </summary>

    [View("/ElectronicTicket/FrmSendTicket")]
    public partial class FrmSendTicket : FrmBase
    {
        #region 字段
        /// <summary>
        /// 标记抵用券批量发放成功信号
        /// </summary>
        private bool flag;
        /// <summary>
        /// 抵用券发放数据接口
        /// </summary>
        private ITiketSourceService tiketSourceService;
        /// <summary>
        /// 选中发放抵用券条数总数
        /// </summary>
        private int totality;
        /// <summary>
        /// 成功生成条数
        /// </summary>
        private int trueTicketCount;
        /// <summary>
        /// 手机重复未生成的条数
        /// </summary>
        private int repeatUnsend;
        /// <summary>
        /// 控件集合
        /// </summary>
        private Dictionary<string, Control> dicControls;

        private IContainer components;

        private C5.ET.Client.ElectronicTicket.UserControl.UcSendTicket ucSendTicket1;

        /// <summary>
        /// Runs the bulk send off the UI thread; its handlers are attached in Load.
        /// </summary>
        private BackgroundWorker bgWorkerSendTicket;
        #endregion
        #region 构造函数

        public FrmSendTicket()
        {
            InitializeComponent();
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSendTicket_Load(object sender, EventArgs e)
        {
            // Proxy for the query, paging and single-send handlers; DoWork later builds its own
            // proxy and stores it in this same field.
            tiketSourceService = ServiceProxyFactory.Create<ITiketSourceService>("CRM");

            //事件订阅注册
            ucSendTicket1.btnQueryClick += btnQueryClick;
            ucSendTicket1.PagerControl.LoadData += PagerControl_LoadData;
            ucSendTicket1.btnSendTicketClick += btnSendTicketClick;
            ucSendTicket1.btnBatchSendTicketClick += btnBatchSendTicketClick;
            ucSendTicket1.GridView.CustomDrawRowIndicator += GridViewOnCustomDrawRowIndicator;
            ucSendTicket1.GridView.CustomDrawCell += GridView_CustomDrawCell;

            bgWorkerSendTicket.ProgressChanged += bgWorkerSendTicket_ProgressChanged;
            bgWorkerSendTicket.RunWorkerCompleted += bgWorkerSendTicket_RunWorkerCompleted;
            bgWorkerSendTicket.DoWork += bgWorkerSendTicket_DoWork;
            // ReportProgress in DoWork throws unless this is true; it is set here, before any
            // dialog submit can start the worker.
            bgWorkerSendTicket.WorkerReportsProgress = true;
        }

        #endregion

        #region 按钮单击事件

        /// <summary>
        /// 查询按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQueryClick(object sender, EventArgs e)
        {
            ShowProgress();
            // The reload goes through the pager's LoadData event into PagerControl_LoadData, which
            // also clears the grid's check marks.
            ucSendTicket1.PagerControl.ReLoadData();
            HideProgress();
        }

        #endregion

        #region 阅读？

        /// <summary>
        /// 随机生成指定位数的数字激活码
        /// </summary>
        /// <param name="codeCount"></param>
        /// <returns></returns>
        private string GenerateCheckCodeNum(int codeCount)
        {
            //验证码的数目
            char[] allchar = new[] {'1','2','3','4','5','6','7','8','9','0'};
            var randomCode = new List<char>();

            var checkNumber = string.Empty;
            // Draws codeCount digits from a cryptographic generator, one accepted byte per digit;
            // codeCount 0 yields an empty string, and callers here always pass 8.
            using (var rng = new RNGCryptoServiceProvider())
            {
                var buffer = new byte[1];
                for (int i = 0; i < codeCount; i++)
                {
                    //产生一个0到9的随机数
                    do
                    {
                        // Bytes 250 to 255 are drawn again, so only 0 to 249 remain, 25 values for
                        // each last digit, which makes byte % 10 uniform; without the redraw,
                        // digits 0 to 5 would come up slightly more often.
                        rng.GetBytes(buffer);
                    } while (buffer[0] >= 250);
                    // Example: byte 137 gives index 7, which picks '8' from allchar; index 9 picks
                    // '0'.
                    var index = buffer[0] % 10;
                    //从数组中取出数组中的元素
                    randomCode.Add(allchar[index]);
                }
            }

            checkNumber = new string(randomCode.ToArray());
            return checkNumber;
        }

        #endregion

        #region 单个发送短息？

        /// <summary>
        /// 短信发送事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendTicketClick(object sender, EventArgs e)
        {
            try
            {
                // An empty selection stops here with a notice, before the confirmation and any
                // service call.
                var customerDetail = ucSendTicket1.SelectCheckbox();
                if (customerDetail.Count == 0)
                {
                    CommonUI.ShowMessageBox("发送短信的数据不能为空，请确认后再发送！", "提示");
                    return;
                }
                if (CommonUI.ShowQuestionMessageBox(string.Format("已选中{0}条数据,是否发送？", customerDetail.Count)) == DialogResult.No)
                {
                    return;
                }
                ShowProgress();
                var allSent = true;
                // Each row has its own try/catch, so a failure on one customer is reported and the
                // loop moves on to the next.
                foreach (var t in customerDetail)
                {
                    flag = true;
                    // The control's detail criterion is reused with only the phone changed, so the
                    // count below is for this customer's phone under whatever else that criterion
                    // holds.
                    var detailCriterion = ucSendTicket1.TicketDetailCriterion;
                    detailCriterion.CustomerMobilePhone = t.CustomerMobilePhone;
                    tiketSourceService.FindCountByMobiePhone(detailCriterion);
                    // A ticket is issued only while the phone's ticket count is below
                    // TicketPhoneCount, with 10 passed as the default. Example: with a limit of
                    // 10, 9 existing tickets issue one more, and 10 existing tickets screen the
                    // row out.
                    if (tiketSourceService.FindCountByMobiePhone(detailCriterion) < SystemData.GetIntValue("TicketPhoneCount", 10))
                    {
                        int data;
                        string bb;
                        // Generates a new 8-digit code until the service finds no ticket with it.
                        do
                        {
                            //获取激活码
                            bb = GenerateCheckCodeNum(8);
                            //检测激活码是否重复
                            data = tiketSourceService.FindCountByTicketCode(bb);
                        } while (data > 0);

                        // The amount id is the selected radio item's value, and the amount is its
                        // text with 元 removed, e.g. "50元" gives 50. Both times pass through a
                        // seconds-only string, so sub-second parts are dropped, and expiry is
                        // three months after creation. Enum fields are stored as their numeric
                        // value in text.
                        var ticketDetail = new TicketDetailInfo
                        {
                            Id = Guid.NewGuid().ToString(),
                            CustomerId = t.Id,
                            TicketAmountId = ucSendTicket1.RadioGroup.Properties.Items[ucSendTicket1.RadioGroup.
                                SelectedIndex].
                                    Value.ToString(),
                            Amount =
                                Convert.ToDouble(
                                    ucSendTicket1.RadioGroup.Properties.Items[ucSendTicket1.RadioGroup.SelectedIndex].Description.
                                        Replace("元", "").Trim()),
                            TicketCode = bb,
                            TicketCodeEncrypt = SecurityHelper.EncryptMd5Utf8(bb),
                            TicketStatus = TicketStatusEnum.NeverUsed.GetHashCode().ToString(),
                            MessageStatus = MessageSendStatusEnum.NeverSend.GetHashCode().ToString(),
                            TicketCreateTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                            TicketCreateUserCode = AuthManager.AuthUserInfo.LoginName,
                            TicketCreateUserName = AuthManager.AuthUserInfo.UserName,
                            TicketCreateStationCode = AuthManager.AuthUserInfo.StationId,
                            TicketCreateStationName = AuthManager.AuthUserInfo.StationName,
                            TicketExpireTime = Convert.ToDateTime(DateTime.Now.AddMonths(3).ToString("yyyy-MM-dd HH:mm:ss")),
                            CustomerMobilePhone = t.CustomerMobilePhone,
                            TicketSourceID = ucSendTicket1.LookUpEdit.EditValue.ToString(),
                            TicketSmsType = SmsTypeEnum.SendTicket.GetHashCode().ToString()
    };
                        try
                        {
                            // The ticket is inserted first; if the insert throws, the customer
                            // status update is skipped and that row keeps its old status.
                            tiketSourceService.InsertTicketDetail(ticketDetail);
                            if (flag)
                            {
                                var updateCustomerDetailinfo = new TicketCustomerDetailInfo
                                {
                                    Id = t.Id,
                                    Status = TicketSourceStatusEnum.HadLeadOut.GetHashCode().ToString(),
                                    ProcessTime = DateTime.Now
                                };
                                tiketSourceService.UpdateCustomerDetail(updateCustomerDetailinfo);
                            }

                        }
                        catch (Exception ex)
                        {
                            flag = false;
                            // Any failure clears allSent, which suppresses the success message,
                            // but the loop and the grid reload still run.
                            allSent = false;
                            CommonUI.HandleUIException(ex);
                        }

                    }
                    else
                    {
                        try
                        {
                            var customerDetailInfo = new TicketCustomerDetailInfo
                            {
                                Id = t.Id,
                                Status = TicketSourceStatusEnum.ScreenOut.GetHashCode().ToString(),
                                ProcessTime = DateTime.Now
                            };
                            tiketSourceService.UpdateCustomerDetail(customerDetailInfo);
                        }
                        catch (Exception ex)
                        {
                            flag = false;
                            allSent = false;
                            CommonUI.HandleUIException(ex);
                        }
                    }

                }
                HideProgress();
                if (allSent)
                {
                    CommonUI.ShowMessageBox("发送成功!");
                }
                // Reloads even after a partial failure, so rows already updated show their new
                // status.
                btnQueryClick(null, null);
            }
            catch (Exception ex)
            {
                HideProgress();
                CommonUI.HandleUIException(ex);
            }
        }

        #endregion

        #region 批量发送短信

        private void btnBatchSendTicketClick(object sender, EventArgs e)
        {
            try
            {
                // Counts all customer rows that match the current criterion. The dialog starts
                // from this figure, and its submit supplies the number actually sent.
                totality = tiketSourceService.CustomerDetailCount(ucSendTicket1.TicketCustomerCriterion);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return;
            }
            // The dialog gets that count and the selected ticket source. ShowDialog blocks until
            // the dialog closes, and the using block then disposes it.
            using (FrmBatchSendTicektDialog dialog = new FrmBatchSendTicektDialog(totality, ucSendTicket1.TicketSource.EditValue.ToString()))
            {
                //订阅事件提交
                dialog.btnSubmitClick += btnSubmitClick;
                // Keeps the dialog's controls so the progress and completion handlers can update
                // and close the dialog while it is open.
                dicControls = dialog.DicControls;
            dialog.ShowDialog();
            }
        }

        private void btnSubmitClick(object sender, EventArgs e, int number, string amountid, double amountvalue)
        {
            // A submit during a run is ignored, since RunWorkerAsync on a busy worker would throw.
            if (!bgWorkerSendTicket.IsBusy)
            {
                // From here, totality is the number chosen in the dialog, used as DoWork's loop
                // bound and as the total in the progress text.
                totality = number;
                // The amount id and value travel as an object array in e.Argument and are unpacked
                // by position in DoWork.
                bgWorkerSendTicket.RunWorkerAsync(new object[] { amountid, amountvalue });
            }
        }


        #endregion

        #region 线程发送抵用券
        /// <summary>
        /// //进度条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorkerSendTicket_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ((ProgressBar)dicControls["progressBar"]).Value = e.ProgressPercentage + repeatUnsend;
            // ProgressPercentage carries the count of tickets issued so far, not a percentage. The
            // bar shows issued plus screened-out rows, and the label derives the rest. Example:
            // totality 200, 30 issued and 10 repeated give 160 remaining and 20.00%. The division
            // is done in double so the fraction is not cut to 0.
            dicControls["lbPercentage"].Text = string.Format("总数为{0}，重复未发送{1}条，已完成{2}条，还剩{3}条，完成进度{4:0.00}%", totality, repeatUnsend, e.ProgressPercentage, totality - e.ProgressPercentage - repeatUnsend, ((repeatUnsend + e.ProgressPercentage) / (double)totality) * 100);
        }

        /// <summary>
        /// 发送进度完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorkerSendTicket_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error, rows issued plus screened out are reported as processed and the rest as
            // unprocessed; then the dialog closes and all three counters are reset.
            if (e.Error != null)
            {
                CommonUI.ShowMessageBox(string.Format("发送失败，已处理{0}条，未处理{1}条", trueTicketCount + repeatUnsend, totality - trueTicketCount - repeatUnsend));
                ((Form)dicControls["FrmBatchSendTicektDialog"]).Close();
                totality = 0;
                trueTicketCount = 0;
                repeatUnsend = 0;
            }
            else
            {
                //完成
                if (!e.Cancelled)
                {
                    // A cancelled run matches neither branch, so the dialog stays open and the
                    // counters keep their values.
                    CommonUI.ShowMessageBox("发送成功!");
                    btnQueryClick(null, null);
                    ((Form)dicControls["FrmBatchSendTicektDialog"]).Close();
                    // Reset so the next batch counts from zero; trueTicketCount and repeatUnsend
                    // are raised only in DoWork.
                    totality = 0;
                    trueTicketCount = 0;
                    repeatUnsend = 0;
                }
            }

        }

        /// <summary>
        /// 后台线程发送抵用券
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorkerSendTicket_DoWork(object sender, DoWorkEventArgs e)
        {
            // A new proxy is built on the worker thread and assigned to the shared field.
            tiketSourceService = ServiceProxyFactory.Create<ITiketSourceService>("CRM");

            // Fetches the customer rows to process for totality under the control's current
            // customer criterion.
            var customerDetail = tiketSourceService.SelectCreateTicket(totality, ucSendTicket1.TicketCustomerCriterion);
            TicketCustomerDetailInfo customerDetailInfo = null;
            TicketDetailInfo ticketDetailInfo = null;
            try
            {
                // Reads the first totality entries of the fetched list. Any exception, whether
                // from indexing or a service call, ends the run and reaches RunWorkerCompleted as
                // e.Error, with the counters as they stood.
                for (int i = 0; i < totality; i++)
                {
                    // Same phone-limit rule as the single send: below TicketPhoneCount a ticket is
                    // issued, otherwise the row becomes ScreenOut.
                    var detailCriterion = ucSendTicket1.TicketDetailCriterion;
                    detailCriterion.CustomerMobilePhone = customerDetail[i].CustomerMobilePhone;

                    //判定覆盖次数，不得超过配置次数
                    if (tiketSourceService.FindCountByMobiePhone(detailCriterion) < SystemData.GetIntValue("TicketPhoneCount", 10))
                    {
                        int data;
                        string bb;
                        // Tries new 8-digit codes until the service reports no ticket with that
                        // code.
                        do
                        {
                            //获取激活码
                            bb = GenerateCheckCodeNum(8);
                            //检测激活码是否重复
                            data = tiketSourceService.FindCountByTicketCode(bb);
                        } while (data > 0);

                        // The amount id and value come from the dialog via e.Argument, and the
                        // value must be a boxed double or the cast throws. Times and enum fields
                        // are built as in the single send.
                        ticketDetailInfo = new TicketDetailInfo
                        {
                            Id = Guid.NewGuid().ToString(),
                            CustomerId = customerDetail[i].Id,
                            TicketAmountId = ((object[])e.Argument)[0].ToString(),
                            Amount = (double)((object[])e.Argument)[1],
                            TicketCode = bb,
                            TicketCodeEncrypt = SecurityHelper.EncryptMd5Utf8(bb),
                            TicketStatus = TicketStatusEnum.NeverUsed.GetHashCode().ToString(),
                            MessageStatus = MessageSendStatusEnum.NeverSend.GetHashCode().ToString(),
                            TicketCreateTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                            TicketCreateUserCode = AuthManager.AuthUserInfo.LoginName,
                            TicketCreateUserName = AuthManager.AuthUserInfo.UserName,
                            TicketCreateStationCode = AuthManager.AuthUserInfo.StationId,
                            TicketCreateStationName = AuthManager.AuthUserInfo.StationName,
                            TicketExpireTime = Convert.ToDateTime(DateTime.Now.AddMonths(3).ToString("yyyy-MM-dd HH:mm:ss")),
                            CustomerMobilePhone = customerDetail[i].CustomerMobilePhone,
                            TicketSourceID = ucSendTicket1.LookUpEdit.EditValue as String,
                            TicketSmsType = SmsTypeEnum.SendTicket.GetHashCode().ToString()
                        };
                        customerDetailInfo = new TicketCustomerDetailInfo
                                                {
                                                    Id = customerDetail[i].Id,
                                                    Status = TicketSourceStatusEnum.HadLeadOut.GetHashCode().ToString(),
                                                    ProcessTime = DateTime.Now

                                                };
                        //写入抵用券信息表
                        tiketSourceService.InsertCreateTicket(ticketDetailInfo, customerDetailInfo);
                        // InsertCreateTicket takes the ticket and the customer status update in
                        // one call; the success counter goes up only after it returns.
                        trueTicketCount++;
                    }
                    else
                    {
                        //修改客户明细表中的状态
                        var updateCustomerDetailinfo = new TicketCustomerDetailInfo
                                                           {
                                                               Id = customerDetail[i].Id,
                                                               Status = TicketSourceStatusEnum.ScreenOut.GetHashCode().ToString(),
                                                               ProcessTime = DateTime.Now
                                                           };
                        tiketSourceService.UpdateCustomerDetail(updateCustomerDetailinfo);
                        // Screened-out rows are counted separately so the progress text can show
                        // them as repeats.
                        repeatUnsend++;
                    }
                    // Reports once per row, issued or screened out, passing the issued count;
                    // ProgressChanged adds repeatUnsend itself.
                    bgWorkerSendTicket.ReportProgress(trueTicketCount);
                }


            }
            catch (Exception)
            {

                throw;
            }


        }
        #endregion

        #region 自动编号、状态颜色显示

        #region 状态颜色显示
        private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            AppearanceDefault st = new AppearanceDefault(Color.Red, Color.Empty, Color.Empty);
            AppearanceDefault tt = new AppearanceDefault(Color.Blue, Color.Empty, Color.Empty);
            AppearanceDefault pt = new AppearanceDefault(Color.Green, Color.Empty, Color.Empty);
            // Colours colStatus cells: 0 green, 1 blue and any other value red; database nulls
            // keep the default look.
            if (e.Column.Name == "colStatus" && e.CellValue != DBNull.Value)
            {
                switch (Convert.ToInt32(e.CellValue))
                {
                    case 0:
                        AppearanceHelper.Apply(e.Appearance, pt);
                        break;
                    case 1:
                        AppearanceHelper.Apply(e.Appearance, tt);
                        break;
                    default:
                        AppearanceHelper.Apply(e.Appearance, st);
                        break;
                }
            }
        }
        #endregion
        /// <summary>
        /// 自动编号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewOnCustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            //自动编号
            GridViewHelper.AddRowNumber(ucSendTicket1.GridView, e);
        }
        #endregion

        #region 分页事件

        private object PagerControl_LoadData(int pageIndex, int pageSize, out int totalRecords)
        {
            try
            {
                // Check marks are cleared before each page load, so a selection never carries over
                // to a newly loaded page.
                ucSendTicket1.GridCheckMarksSelection.ClearSelection();
                //查询条件
                var criterion = ucSendTicket1.TicketCustomerCriterion;
                // Rows are requested sorted by CONFIRM_DATE, newest first.
                PageCriterion<TicketCustomerDetailCriterion> pageCriterion = new PageCriterion<TicketCustomerDetailCriterion>
                {
                    PageSize = pageSize,
                    PageIndex = pageIndex,
                    Criterion = criterion,
                    OrderField = "CONFIRM_DATE",
                    OrderType = OrderType.DESC
                };
                var result = tiketSourceService.TicketCustomerFindPage(pageCriterion);
                totalRecords = result.TotalRecords;

                return (result.DataBody);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }

            // Reached only after a handled exception; the out parameter must be assigned, so the
            // pager gets no rows and a zero total.
            totalRecords = 0;
            return null;
        }

        #endregion

        #region 窗体设计

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the worker and the docked control and hooks Load, where the service and the
        /// worker's handlers are set up.
        /// </summary>
        private void InitializeComponent()
        {
            this.bgWorkerSendTicket = new BackgroundWorker();
            this.ucSendTicket1 = new C5.ET.Client.ElectronicTicket.UserControl.UcSendTicket();
            this.SuspendLayout();
            // 
            // ucSendTicket1
            // 
            this.ucSendTicket1.Dock = DockStyle.Fill;
            this.ucSendTicket1.FrmBase = null;
            this.ucSendTicket1.Location = new Point(0, 0);
            this.ucSendTicket1.Name = "ucSendTicket1";
            this.ucSendTicket1.Size = new Size(873, 554);
            this.ucSendTicket1.TabIndex = 0;
            // 
            // FrmSendTicket
            // 
            this.ClientSize = new Size(873, 554);
            this.Controls.Add(this.ucSendTicket1);
            this.Name = "FrmSendTicket";
            this.Text = "发送抵用券";
            this.Load += new EventHandler(this.FrmSendTicket_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
