/*
 * Query screen for service bills: a top panel of filters, a paged grid of waybill rows, and
 * buttons to query, reset, modify and delete. The query button checks the filters, then asks the
 * pager to reload; the pager calls pagerControl1_LoadData, which builds a request in
 * GetSelectInputRequest, sends it through BillInputDao.SelectServiceBills and returns the rows
 * that are bound to the grid. A double-click or the modify button hands the chosen row to whoever
 * subscribed to DoUpdateLoadBill, while delete calls the service and then drops the row from the
 * bound list. Two pieces of state link these paths: IsInput, written each time a request is built
 * and read by the edit paths, and the Tag of the station and employee boxes, which holds a code
 * picked from a list and is cleared by any typing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using C5.Exp.Service.Contract;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using C5.Mdm.Client.Service;
using NORRAREL.SecurityCenter.Core;
using System.Collections;
using C5.CRM.Client.Service;
using C5.Mdm.Service.Contract;
using NORRAREL.Framework.Client.FileHelper;
using C5.Common.Client;
using System.Data;
using NORRAREL.Framework.Client.BaseConfig;
using NORRAREL.Framework.Utility;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Timers;
using DevExpress.XtraEditors.DXErrorProvider;

namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 邮件揽收控件
    /// </summary>
    public partial class UcSelectServiceBill : UcBaseControl
    {
        /// <summary>
        /// Subscribers receive the row chosen for editing; OnDoUpdateLoadBill is the only place
        /// that raises it.
        /// </summary>
        public Action<WaybillInputInfo> DoUpdateLoadBill;
        /// <summary>
        /// Holds "0" or "1", taken from the entry-state radio group when the last request was
        /// built. It is not taken from the current selection, so the edit paths follow the state of
        /// the last query.
        /// </summary>
        private string IsInput;
        public UcSelectServiceBill()
        {
            InitializeComponent();
        }

        #region UI事件处理

        /// <summary>
        /// 加载控件
        /// </summary>
        private void UcSelectServiceBill_Load(object sender, EventArgs e)
        {
            // The work is skipped at design time, so the designer never runs the settings lookup
            // or the lookup loaders.
            if (!DesignMode)
            {
                try
                {
                    // When the auto-warehousing setting reads "0", the whole control is disabled
                    // and the red notice is shown. The method returns before the pager is wired,
                    // so no query can run.
                    if (SystemData.GetStringValue(SystemDataKeys.SysAutoInWarehouse, "0") == "0")
                    {
                        Enabled = false;
                        lblShowColose.Visible = true;
                        return;
                    }
                    this.gridView1.OptionsCustomization.AllowGroup = false;
                    this.gridView1.OptionsBehavior.Editable = false;
                    // The pager owns paging. It fills bindingSource1 from whatever LoadData
                    // returns, and the size of 15 set here replaces the designer's 10.
                    pagerControl1.BindingSource = bindingSource1;
                    pagerControl1.PageSize = 15;
                    pagerControl1.LoadData += new NewPagerControl.LoadDataEventHandler(pagerControl1_LoadData);
                    this.rgInputType.Height = 25;
                    MdmAutoCompleteHelper.InitUserAutoComplete(atxtSelectTakeUserCode);
                    MdmAutoCompleteHelper.InitDownStationAutoComplete(atxtStationCode);
                    // Each lookup repository item is filled here so that the code columns in the
                    // grid show names rather than raw codes.
                    MdmGridLookUpEditHelper.InitExpressContent(gcbbExpressContent);
                    MdmGridLookUpEditHelper.InitEffectiveType(gcbbExpressType);
                    MdmGridLookUpEditHelper.InitPayType(gcbbPayType);
                    MdmGridLookUpEditHelper.InitProvinceCode(this.gcbbSendProv);
                    MdmGridLookUpEditHelper.InitCityCode(this.gcbbSendCity);
                    MdmGridLookUpEditHelper.InitTownCode(this.gcbbSendTown);
                    MdmGridLookUpEditHelper.InitProvinceCode(this.gcbbReceiveProv);
                    MdmGridLookUpEditHelper.InitCityCode(this.gcbbReceiveCity);
                    MdmGridLookUpEditHelper.InitTownCode(this.gcbbReceiveTown);
                    MdmGridLookUpEditHelper.InitStation(this.gcbbDesOrg);
                    // This sets the default filter values. Without it, the date boxes and the
                    // station box would stay empty.
                    this.btnSelectReset_Click(null, new EventArgs());
                    this.atxtSelectSendUserName.NoSelectClear = false;
                }
                catch (Exception ex)
                {
                    CommonUI.HandleUIException(ex);
                }
            }
        }

        /// <summary>
        /// 加载首屏焦点
        /// </summary>
        public void SetFirstFouce()
        {
            // This is public so the host can put the cursor in the employee code box when the
            // screen is shown.
            this.atxtSelectTakeUserCode.Focus();
            this.atxtSelectTakeUserCode.SelectAll();
        }

        /// <summary>
        /// 列表行双击事件
        /// </summary>
        private void gridControl1_DoubleClick(object sender, System.EventArgs e)
        {
            // The cast gives null when no row is focused. The null is still passed on, so
            // subscribers must handle it.
            var currInputInfo = this.gridView1.GetFocusedRow() as WaybillInputInfo;
            // When the last query listed already entered bills, the row is flagged with CpuId "1"
            // before it is handed on; the same rule is applied in btnUpdate_Click.
            if (this.IsInput == "1" && currInputInfo != null)
            {
                currInputInfo.CpuId = "1";
            }
            this.OnDoUpdateLoadBill(currInputInfo);
        }
        /// <summary>
        /// 设置收寄件人列是否可用
        /// </summary>
        private void SetColumnVisble(bool isVaisble)
        {
            // These sender, receiver and creator columns are switched as one group by the query
            // button, depending on the entry state and on whether a waybill number was given.
            this.gcSenderProv.Visible = isVaisble;
            this.gcSenderCity.Visible = isVaisble;
            this.gcSenderTown.Visible = isVaisble;
            this.gcSenderMobilePhone.Visible = isVaisble;
            this.gcSenderName.Visible = isVaisble;
            this.gcSenderTel.Visible = isVaisble;
            this.gcSenderApp.Visible = isVaisble;

            this.gcReceiverProv.Visible = isVaisble;
            this.gcReceiverCity.Visible = isVaisble;
            this.gcReceiverTown.Visible = isVaisble;
            this.gcReceiverMobilePhone.Visible = isVaisble;
            this.gcReceiverName.Visible = isVaisble;
            this.gcReceiverTel.Visible = isVaisble;
            this.gcReceiverApp.Visible = isVaisble;
            this.gcCreateUserName.Visible = isVaisble;
            this.gcCreateTime.Visible = isVaisble;
        }
        /// <summary>
        /// 查询按钮
        /// </summary>
        private void btnSelectBill_Click(object sender, EventArgs e)
        {
            #region 查询条件判断并处理

            // Index 0 is the "not entered" option. For it the sender, receiver and creator columns
            // are hidden, and index 1 shows them.
            if (this.rgInputType.SelectedIndex == 0)//控制收寄件人列是否可用
            {
                this.SetColumnVisble(false);
            }
            else
            {
                this.SetColumnVisble(true);
            }

            // A waybill number overrides every other filter. It must be a normal or mail waybill,
            // and in that case the columns are shown whatever the entry state is.
            if (!string.IsNullOrEmpty(this.txtSelectWaybillNo.Text.Trim()))
            {
                BarCodeType type = BarcodeHelper.GetBarCodeType(this.txtSelectWaybillNo.Text.Trim().ToUpper());
                if (type == BarCodeType.NormalWaybill || type == BarCodeType.MailWaybill)
                {
                    this.SetColumnVisble(true);
                }
                else
                {
                    CommonUI.ShowNoticeMessageBox("请录入正确的单号！");
                    return;
                }
            }
            else
            {
                // The date checks run only when no waybill number is given, because
                // GetSelectInputRequest ignores the dates otherwise.
                if (Convert.ToDateTime(this.detBeginTime.Text) > Convert.ToDateTime(this.detEndTime.Text))
                {
                    CommonUI.ShowNoticeMessageBox("开始时间不能大于结束时间！");
                    return;
                }
                else if (Convert.ToDateTime(this.detBeginTime.Text).AddDays(1) <= Convert.ToDateTime(this.detEndTime.Text))
                {
                    CommonUI.ShowNoticeMessageBox("开始时间至结束时间最大为１天（２４小时）之内！");
                    return;
                }
                else if (!this.chkIsPayment.Checked && this.atxtSelectTakeUserCode.Tag == null)//揽件员条件
                {
                    CommonUI.ShowNoticeMessageBox("如果运单状态为待收件时，业务员编码为必录！");
                    return;
                }
            }

            #endregion

            // This does not query directly. The pager calls pagerControl1_LoadData with its
            // current page index and size.
            pagerControl1.ReLoadData();
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        private object pagerControl1_LoadData(int pageIndex, int pageSize, out int totalRecords)
        {
            try
            {
                base.ShowProgress("正在查询，请等待...");
                var billInputDao = new BillInputDao();
                var requestInput = GetSelectInputRequest();
                // A null OrgCode falls back to the user's station. This covers a station Tag that
                // is not a string, because "as string" yields null for it.
                requestInput.OrgCode = requestInput.OrgCode ?? AuthManager.AuthUserInfo.StationId;
                requestInput.PageIndex = pageIndex;
                requestInput.PageNum = pageSize;
                string errMessage;

                var res = billInputDao.SelectServiceBills(requestInput, out errMessage);
                if (!string.IsNullOrEmpty(errMessage))
                {
                    CommonUI.ShowNoticeMessageBox(errMessage);
                }
                if (res != null && res.SyncRecords != null && res.SyncRecords.Count > 0)
                {
                    // the reply gives no total: the rows of the pages before and of this one, and one more while the page is full
                    totalRecords = (pageIndex - 1) * pageSize + res.SyncRecords.Count + (res.SyncRecords.Count == pageSize ? 1 : 0);
                    // The progress hide in the finally block still runs on this return path.
                    return res.SyncRecords;
                }

            }
            catch (Exception ex)
            {
                CommonUI.ShowNoticeMessageBox("数据查询失败：" + ex);
            }
            finally
            {
                base.HideProgress();
            }
            // This is reached when there are no rows, when the call fails, or when an exception
            // was already reported. The grid is then shown empty.
            totalRecords = 0;
            return null;
        }

        /// <summary>
        /// 删除集合中的运单
        /// </summary>
        public bool RemoveInfo(string wayBillNo)
        {
            // This works only when the pager bound an IList of WaybillInputInfo; any other data
            // source leaves the grid unchanged.
            var list = bindingSource1.DataSource as IList<WaybillInputInfo>;
            if (list != null)
            {
                foreach (var listInfo in list)
                {
                    if (listInfo.WaybillNo == wayBillNo)
                    {
                        // The break right after Remove stops the loop before the enumerator moves
                        // on over the changed list. Only the first row with this waybill number is
                        // removed.
                        list.Remove(listInfo);
                        break;
                    }
                }
            }
            // Assigning the list back and refreshing makes the grid drop the removed row. The
            // method returns true even when no row matched.
            bindingSource1.DataSource = list;
            gridView1.RefreshData();
            return true;
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gridView1.FocusedRowHandle < 0)
            {
                CommonUI.ShowNoticeMessageBox("请选择要删除的行！");
                return;
            }
            // A focused row with no Id was not saved on the service, so it is refused before any
            // call is made.
            var selectBillInput = (WaybillInputInfo)gridView1.GetFocusedRow();
            if (string.IsNullOrEmpty(selectBillInput.Id))
            {
                CommonUI.ShowNoticeMessageBox("该运单不存在，不能删除！");
                return;
            }
            // Mail waybills are refused on the client side before the confirmation dialog appears.
            if (C5.Mdm.Client.Service.BarcodeHelper.GetBarCodeType(selectBillInput.WaybillNo) == Mdm.Service.Contract.BarCodeType.MailWaybill)
            {
                CommonUI.ShowNoticeMessageBox("服务不支持邮件运单删除！");
                return;
            }
            if (CommonUI.ShowQuestionMessageBox("确定删除运单编码为:【" + selectBillInput.WaybillNo + "】的记录吗?") ==
                DialogResult.No)
            {
                return;
            }

            try
            {
                base.ShowProgress("正在删除运单,请稍后......");
                var billDao = new BillInputDao();
                string errMessage;

                if (!billDao.DeleteToService(selectBillInput, out errMessage))
                {
                    CommonUI.ShowNoticeMessageBox(errMessage);
                }
                else
                {
                    // The row is removed locally only after the service confirms the delete, so
                    // the grid stays in line with the server without running the query again.
                    this.RemoveInfo(selectBillInput.WaybillNo);
                    CommonUI.ShowNoticeMessageBox("删除成功！");
                }
            }
            catch (Exception)
            {
                CommonUI.ShowNoticeMessageBox("删除失败！");
            }
            base.HideProgress();
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (gridView1.FocusedRowHandle < 0)
            {
                CommonUI.ShowNoticeMessageBox("请选择要修改的行！");
            }

            try
            {
                var selectBillInput = (WaybillInputInfo)gridView1.GetFocusedRow();

                // A null row is passed over without a message.
                if (selectBillInput != null)
                {
                    // As with delete, a row without an Id is refused.
                    if (string.IsNullOrEmpty(selectBillInput.Id))
                    {
                        CommonUI.ShowNoticeMessageBox("该运单不存在，不能修改！");
                    }
                    else
                    {
                        if (this.IsInput == "1")
                        {
                            selectBillInput.CpuId = "1";
                        }

                        this.OnDoUpdateLoadBill(selectBillInput);
                    }
                }

            }
            catch (Exception)
            {
                CommonUI.ShowNoticeMessageBox("修改失败！");
            }
        }

        /// <summary>
        /// 系统业务触发刷新
        /// </summary>
        public void OnDoUpdateLoadBill(WaybillInputInfo inputInfo)
        {
            // The null check means that raising the event with no subscriber does nothing.
            if (DoUpdateLoadBill != null)
            {
                DoUpdateLoadBill(inputInfo);
            }
        }

        /// <summary>
        /// 获取查询条件运单实体
        /// </summary>
        private RequestFindWaybillNo GetSelectInputRequest()
        {
            var request = new RequestFindWaybillNo();

            // IsInput is written here so that the edit paths later see the entry state this query
            // used.
            this.IsInput = this.rgInputType.SelectedIndex.ToString();
            request.IsInput = IsInput;
            //如果运单号不为空时，除了运单号不其它查询条件无效
            if (!string.IsNullOrEmpty(txtSelectWaybillNo.Text))
            {
                request.StartTime = UtilityHelper.FormatTime(DateTime.Now.AddYears(-1)); ;
                request.EndTime = UtilityHelper.FormatTime(DateTime.Now);
                request.OrgCode = AuthManager.AuthUserInfo.StationId;
                request.WaybillNo = this.txtSelectWaybillNo.Text.ToUpper().Trim();
                return request;
            }
            request.IsInput = this.rgInputType.SelectedIndex.ToString();
            // Only codes picked from a list reach the request; text that is only typed into either
            // box is ignored.
            if (atxtSelectTakeUserCode.Tag != null)
            {
                request.EmpCode = atxtSelectTakeUserCode.Tag as string;
            }
            if (atxtStationCode.Tag != null)
            {
                request.OrgCode = atxtStationCode.Tag as string;
            }
            else
            {
                request.OrgCode = AuthManager.AuthUserInfo.StationId;
            }
            if (!string.IsNullOrEmpty(this.detBeginTime.Text))
            {
                request.StartTime = UtilityHelper.FormatTime(Convert.ToDateTime(this.detBeginTime.Text));
            }
            if (!string.IsNullOrEmpty(this.detEndTime.Text))
            {
                request.EndTime = UtilityHelper.FormatTime(Convert.ToDateTime(this.detEndTime.Text));
            }
            // The request sends the payment box as "1" or "0".
            request.IsPayment = this.chkIsPayment.Checked ? "1" : "0";
            //寄件人姓名
            request.SendUserName = this.atxtSelectSendUserName.Text;
            //寄件人手机
            request.SendUserPhone = this.atxtSelectSendUserTel.Text;
            return request;
        }

        /// <summary>
        /// 重置查询条件
        /// </summary>
        private void btnSelectReset_Click(object sender, EventArgs e)
        {
            // Clearing the employee code text fires its TextChanged handler, which clears the
            // stale Tag as well.
            this.atxtSelectSendUserName.Text = this.atxtSelectSendUserTel.Text = this.atxtSelectTakeUserCode.Text = this.txtSelectWaybillNo.Text = string.Empty;
            new DateEditTimeController(this.detBeginTime, this.detEndTime, 0, 30);
            this.rgInputType.SelectedIndex = 0;
            // Text is set before Tag because setting Text fires TextChanged, which nulls the Tag.
            // In the other order, the station code would be lost.
            this.atxtStationCode.Text = AuthManager.AuthUserInfo.StationName;
            this.atxtStationCode.Tag = AuthManager.AuthUserInfo.StationId;
        }

        /// <summary>
        /// 揽派员工号下拉选择事件
        /// </summary>
        private void atxtSelectTakeUserCode_ItemSelected(object obj)
        {
            // Only DataRowView items are handled, and any other selected object is ignored.
            if (obj is DataRowView)
            {
                this.atxtSelectTakeUserCode.TriggersEnabled = false;
                DataRowView rowDatail = obj as DataRowView;
                // Text is set before Tag for the same reason as in the reset: the TextChanged
                // handler clears the Tag. The triggers are switched off only around these
                // assignments and switched back on afterwards.
                this.atxtSelectTakeUserCode.Text = rowDatail["code"].ToString();
                this.atxtSelectTakeUserCode.Tag = rowDatail["code"].ToString();
                // Focus then moves on to the sender name box.
                this.atxtSelectSendUserName.Focus();
                this.atxtSelectSendUserName.SelectAll();
                this.atxtSelectTakeUserCode.TriggersEnabled = true;
            }
        }

        private void gridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                if (view != null)
                {
                    // The state is read from the display text of the bound StateCode column, which
                    // is hidden. It is then compared with enum values written as integer strings,
                    // so the column must stay in the view.
                    string state = view.GetRowCellDisplayText(e.RowHandle, view.Columns["StateCode"]);
                    if (state == ((int)WaybillIncomeState.DeliveryScan).ToString()) //已签收是绿色
                    {
                        // Signed rows are shown in green, and rejected, delayed and out-scanned
                        // rows in red; other states keep the default colour.
                        e.Appearance.BackColor = Color.Lime;
                    }
                    else if (state == ((int)WaybillIncomeState.Rejected).ToString() || state == ((int)WaybillIncomeState.Delayed).ToString() || state == ((int)WaybillIncomeState.OutScanned).ToString())
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// 站点下拉选择事件
        /// </summary>
        /// <param name="obj">内存当前绑定行</param>
        private void atxtStationCode_ItemSelected(object obj)
        {
            if (obj is DataRowView)
            {
                this.atxtStationCode.TriggersEnabled = false;
                DataRowView rowDatail = obj as DataRowView;
                // The box shows the station name, while the Tag keeps the station code that goes
                // into the request.
                this.atxtStationCode.Text = rowDatail["name"].ToString();
                this.atxtStationCode.Tag = rowDatail["code"].ToString();
                this.atxtSelectTakeUserCode.Focus();
                this.atxtSelectTakeUserCode.SelectAll();
                this.atxtStationCode.TriggersEnabled = true;
            }
        }

        private void atxtSelectTakeUserCode_TextChanged(object sender, EventArgs e)
        {
            // Any edit, even one of the user's own keystrokes, drops the picked code, so the
            // request never sends a code that no longer matches the text.
            this.atxtSelectTakeUserCode.Tag = null;
        }

        private void atxtStationCode_TextChanged(object sender, EventArgs e)
        {
            this.atxtStationCode.Tag = null;
        }
        /// <summary>
        /// 查询
        /// </summary>
        private void txtSelectWaybillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Pressing Enter runs the same checks and reload as the query button.
                this.btnSelectBill_Click(null, new EventArgs());
            }
        }

        private void chkIsPayment_CheckedChanged(object sender, EventArgs e)
        {
            // The employee label is red while the employee code is required, that is, while the
            // payment box is unchecked. This matches the check in btnSelectBill_Click.
            if (this.chkIsPayment.Checked)
            {
                this.labelControl14.Appearance.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                this.labelControl14.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }
        #endregion
    }
}
