/*
 * Wraps one AboardBillInputInfo item together with the success, code and message strings returned
 * for it; the item and the result fields are set independently and all start null.
 */
namespace C5.Exp.Client.BillInput
{
    public class ForeignOrderItemInfo
    {
        private AboardBillInputInfo orderItem;

        public AboardBillInputInfo OrderItem
        {
            get { return orderItem; }
            set { orderItem = value; }
        }
        //id是否为空
        private string success;

        /// <summary>
        /// Success is a string rather than a bool, so callers compare its text; nothing here fixes
        /// which values mean success.
        /// </summary>
        public string Success
        {
            get { return success; }
            set { success = value; }
        }
        //与LT_CODE对应
        private string code;

        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        //系统返回提示消息
        private string message;

        public string Message
        {
            get { return message; }
            set { message = value; }
        }
    }
}
