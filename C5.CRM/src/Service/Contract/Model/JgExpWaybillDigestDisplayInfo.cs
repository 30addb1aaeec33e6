/*
 * Serializable waybill summary row, listed in JgWaybillAllInfo.ExpWaybillDigestDisplayInfo. It
 * covers product, status and effectiveness, goods and fees, couriers, times, origin and
 * destination organisations, and sender and receiver contacts. Every property is a string,
 * including weights, amounts and times, so values are kept exactly as received.
 */
using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 运单摘要
    /// </summary>
    [Serializable]
    public class JgExpWaybillDigestDisplayInfo
    {
        public string WaybillNo { get; set; }

        public string ReturnWaybillNo { get; set; }

        public string ExpTypeName { get; set; }

        public string ProductType { get; set; }

        public string StatusName { get; set; }

        public string EffectiveTypeName { get; set; }

        public string Effectiveness { get; set; }

        public string LimitTime { get; set; }

        public string AirForbidden { get; set; }

        public string GoodsValue { get; set; }

        public string ExpressContentName { get; set; }

        /// <summary>
        /// Weight, fees and amounts are text, so they must be parsed before any arithmetic.
        /// </summary>
        public string CollectWeight { get; set; }

        public string DfFee { get; set; }

        public string DsAmt { get; set; }

        public string CustomerTransferFee { get; set; }

        public string TakingEmpName { get; set; }

        public string DeliveryEmpCode { get; set; }

        public string DeliveryEmpName { get; set; }

        /// <summary>
        /// Pickup, collection and expected delivery times are strings, unlike the DateTime values
        /// in the issue and trace records.
        /// </summary>
        public string PrePickUpTime { get; set; }

        public string CollectTime { get; set; }

        public string PreDeliveredTime { get; set; }

        public string SourceOrgCode { get; set; }

        public string SourceOrgName { get; set; }

        public string DesOrgCode { get; set; }

        public string DesOrgName { get; set; }

        public string BillSourceOrgCode { get; set; }

        public string BillSourceOrgName { get; set; }

        /// <summary>
        /// The sender and receiver each have a customer code, a mobile field and a separate
        /// telephone field.
        /// </summary>
        public string SenderCustomerCode { get; set; }

        public string SenderName { get; set; }

        public string SenderMobilePhone { get; set; }

        public string SenderTel { get; set; }

        public string SenderDetailAddress { get; set; }

        public string ReceiverCustomerCode { get; set; }

        public string ReceiverCustomerName { get; set; }

        public string ReceiverMobilePhone { get; set; }

        public string ReceiverTel { get; set; }

        /// <summary>
        /// Destination province, city and country names sit beside the free-text receiver address.
        /// </summary>
        public string DesProvName { get; set; }

        public string DesCityName { get; set; }

        public string DesCountryName { get; set; }

        public string ReceiverDetailAddress { get; set; }
    }
}
