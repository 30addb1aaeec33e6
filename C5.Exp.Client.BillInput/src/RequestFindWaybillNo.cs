/*
 * Holds the filter and paging values for a waybill search, each property reading and writing its
 * own field directly with no checks or conversion.
 */
namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// Nothing here validates or combines values, so unset strings stay null and unset ints stay
    /// zero.
    /// </summary>
    public class RequestFindWaybillNo
    {
        /// <summary>
        /// The page index and page size default to 0 when never set, and negative values are
        /// accepted.
        /// </summary>
        private int pageIndex;
        private int pageNum;
        private string waybillNo;
        /// <summary>
        /// The collection time bounds are raw strings, so neither their format nor start-before-end
        /// order is checked.
        /// </summary>
        private string startTime;
        private string endTime;
        private string empCode;
        private string orgCode;
        private string sendUserName;
        private string sendUserPhone;
        /// <summary>
        /// These flags are strings rather than booleans, so any text, including null, is accepted.
        /// </summary>
        private string isInput;
        private string isPayment;

        /// <summary>
        /// 运单号
        /// </summary>
        public string WaybillNo { get => waybillNo; set => waybillNo = value; }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex { get => pageIndex; set => pageIndex = value; }

        /// <summary>
        /// 每页显示数量
        /// </summary>
        public int PageNum { get => pageNum; set => pageNum = value; }

        /// <summary>
        /// 揽件起始时间
        /// </summary>
        public string StartTime { get => startTime; set => startTime = value; }

        /// <summary>
        /// 揽件结束时间
        /// </summary>
        public string EndTime { get => endTime; set => endTime = value; }

        /// <summary>
        /// 寄件员名称
        /// </summary>
        public string SendUserName { get => sendUserName; set => sendUserName = value; }

        /// <summary>
        /// 揽件部门
        /// </summary>
        public string OrgCode { get => orgCode; set => orgCode = value; }

        /// <summary>
        /// 快递员
        /// </summary>
        public string EmpCode { get => empCode; set => empCode = value; }

        /// <summary>
        /// 客户电话
        /// </summary>
        public string SendUserPhone { get => sendUserPhone; set => sendUserPhone = value; }

        /// <summary>
        /// 是否录单
        /// </summary>
        public string IsInput { get => isInput; set => isInput = value; }

        /// <summary>
        /// 是否有付款
        /// </summary>
        public string IsPayment { get => isPayment; set => isPayment = value; }
    }
}
