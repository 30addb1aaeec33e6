/*
 * Main piece of the international waybill entry tab: its state, construction, start-up (drop-downs
 * and auto-complete sources), the number check of the amount boxes and the starting state of the
 * boxes.
 */
using System;
using System.Windows.Forms;
using C5.Common.Client;
using C5.Mdm.Client.Service;
using C5.Exp.Service.Contract;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Exp.Client.BillInput.UserControl
{
    public partial class UcInternationalInputBill
    {
        /// <summary>
        /// 最后处理的运单号，再次离开单号框时不重复查询
        /// </summary>
        private string SetWayBillNo;
        /// <summary>
        /// 运单是否已有揽收信息
        /// </summary>
        private bool IsLanShow;
        /// <summary>
        /// 从国际系统查到、正在修改的运单
        /// </summary>
        private WaybillInputInfo UpdateWaybillNoInfo;
        /// <summary>
        /// Passed unchanged into the foreign waybill lookup in txtWaybillNo_Leave; it starts as
        /// false and nothing in these two parts assigns it.
        /// </summary>
        private bool segMentFlag = false;
        /// <summary>
        /// Cleared to null by ClearText along with the sender boxes, unless the sender lock is
        /// checked.
        /// </summary>
        private string SendProvinceCode;
        private string CanPostPay;
        private string CanCollection;
        /// <summary>
        /// 所选国家的行政区域查询地址
        /// </summary>
        private string Url;
        /// <summary>
        /// Read-only, so the constructor sets it once: the value comes from system data, with 1
        /// given as the default.
        /// </summary>
        private readonly int gisPostGisService;
        private string ProvReceiveAddress;
        private bool IsPostGisSuccess;

        public UcInternationalInputBill()
        {
            gisPostGisService = SystemData.GetIntValue(ResxDictCommon.GisPostGisService, 1);
            InitializeComponent();
        }

        private void UcInternationalInputBill_Load(object sender, EventArgs e)
        {
            // At design time the host only needs the layout, so the master-data and service set-up
            // below is skipped.
            if (DesignMode)
            {
                return;
            }
            // A failure in any step is passed to the common UI handler instead of leaving the Load
            // event, and the steps after it do not run.
            try
            {
                MdmOtherControlHelper.InitExpressContent(rgExpressType, true);
                MdmComBoxHelper.NewInitForeignProduct(cbbForeignProduct, this);
                // Resets the amount and date boxes before the auto-complete sources are attached;
                // ClearText calls the same method for each new bill.
                InitTextBox();
                MdmAutoCompleteHelper.InitUserAutoComplete(atxtTakeUserCode);
                MdmAutoCompleteHelper.InitStationAutoComplete(atxtDesOrg);
                MdmAutoCompleteHelper.InitCityAutoComplete(atxtSendCity);
                MdmAutoCompleteHelper.InitTownAutoComplete(atxtSendCounty);
                MdmAutoCompleteHelper.NewInitCountryAutoComplete(atxtReceiveCountry);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 检查文本框输入是否为数字（空视为合法）
        /// </summary>
        private bool CheckIsFloat(TextEdit textEdit)
        {
            // An empty box counts as valid so that optional fields pass. Any other text must be a
            // number other than zero, so "0" fails while "" passes.
            return string.IsNullOrEmpty(textEdit.Text) || UtilityHelper.IsFloatAndNotZero(textEdit.Text);
        }

        /// <summary>
        /// 揽件时间默认当前，可选三个月内；合计清空
        /// </summary>
        private void InitTextBox()
        {
            txtTotalAmt.Text = string.Empty;
            detTakeDate.Text = CoreTime.GetSystemDate;
            // The earliest allowed date is three months before the system time, and the latest is
            // the system time itself. AddMonths moves to the last day of the target month when
            // that month has no such day.
            detTakeDate.Properties.MinValue = CoreTime.SystemTime.AddMonths(-3);
            detTakeDate.Properties.MaxValue = CoreTime.SystemTime;
        }
    }
}
