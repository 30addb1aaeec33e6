/*
 * The collection-amount limits that the import's destination check applies to a row: the
 * destination station's limit, the sender customer's limit, and the number prefix of agreement
 * customers whose collection amount is not limited.
 */
using System;
using System.Data;
using C5.Mdm.Client.Service;

namespace C5.Exp.Client.BillInput
{
    public partial class UcBillImport
    {
        /// <summary>
        /// 协议客户代收单号前缀（YQ），不限制代收货款金额
        /// </summary>
        private bool IsNonAgreementCustomerWaybillNoPrefix(string waybillNo)
        {
            return !string.IsNullOrEmpty(waybillNo) && waybillNo.ToUpper().StartsWith("YQ");
        }

        /// <summary>
        /// 目的网点的代收货款上限（网点资料中的限额，没有为 0）
        /// </summary>
        private void GetOrgCollectionAmountLimit(string stationCode, out double amount, out string remark)
        {
            remark = string.Empty;
            OrgDataService.CheckCollectionAmt(stationCode, 0, out amount);
        }

        /// <summary>
        /// 寄件客户的代收货款上限（客户资料中的 AMOUNT_LIMIT，没有为 0）
        /// </summary>
        private void GetSenderCollectionAmountLimit(string customerCode, out double amount, out string remark)
        {
            amount = 0;
            remark = string.Empty;
            DataRow customer = CustomerService.FindSendCustomerInfoByCode(customerCode);
            if (customer != null && customer.Table.Columns.Contains("AMOUNT_LIMIT") && !string.IsNullOrEmpty(Convert.ToString(customer["AMOUNT_LIMIT"])))
            {
                amount = Convert.ToDouble(customer["AMOUNT_LIMIT"]);
            }
        }
    }
}
