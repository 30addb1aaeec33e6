/*
 * Holds one result entry pairing a customer order number with a waybill number, plus success,
 * return code and message strings. Every property is a plain unchecked get/set over a private
 * field, and all start null.
 */
namespace C5.Exp.Client.BillInput
{
    public class ForeignUrlRespone
    {
        private string orderNo;
        /// <summary>
        /// 客户订单号
        /// </summary>
        public string OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }
        private string norrarelWaybillNo;
        /// <summary>
        /// 运单号
        /// </summary>
        public string NorrarelWaybillNo
        {
            get { return norrarelWaybillNo; }
            set { norrarelWaybillNo = value; }
        }
        /// <summary>
        /// Success is text, not a bool; together with Code and Message it gives the same three
        /// result fields as ForeignOrderItemInfo, so both classes report outcomes in the same
        /// shape.
        /// </summary>
        private string success;
        /// <summary>
        /// 是否成功
        /// </summary>
        public string Success
        {
            get { return success; }
            set { success = value; }
        }
        private string code;
        /// <summary>
        /// 系统返回码
        /// </summary>
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        private string message;
        /// <summary>
        /// 系统返回提示消息
        /// </summary>
        public string Message
        {
            get { return message; }
            set { message = value; }
        }
    }
}
