/*
 * Holds one record with weight, amount, text, status, method, time and audit values as plain
 * settable properties with no checks or logic. The numeric fields use nullable types so that a
 * missing value stays distinct from zero, while every time value is a string, so no parsing or
 * format rule applies and any text is stored as given. No property reads or changes another, and
 * nothing links Id, Key or UltrazoneId to each other.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// With no constructor declared, a new instance has every field null, the weight and amount
    /// included, until a caller sets them.
    /// </summary>
    public class UzDealItem
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string id;
        /// <summary>
        /// Nullable double: null means no weight was given while 0 is a real weight; as a binary
        /// floating type it cannot hold some decimal fractions such as 0.1 exactly.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double? dealWeight;
        /// <summary>
        /// Nullable decimal, so a value such as 0.1 is held exactly, unlike DealWeight; null and 0
        /// stay distinct, and arithmetic on a null amount yields null rather than 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? dealAmt;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string dealContent;
        /// <summary>
        /// Kept as text, not DateTime: comparing two values orders them as strings, which follows
        /// time order only if every value uses one fixed-width format.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string createTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string createUserCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string createUserName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string createOrgCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string createOrgName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ultrazoneId;
        /// <summary>
        /// Free text with no fixed set of values enforced.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string statusId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string dealMethod;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string dealRemark;
        /// <summary>
        /// Also text; nothing checks it against CreateTime, so either may hold any string or null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string reportTime;
        /// <summary>
        /// A field of its own beside id: neither is derived from the other or kept in step when one
        /// is set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string key;
        /// <summary>
        /// 主键
        /// </summary>
        public string Id
        {
            // NoInlining makes each accessor a real call that shows in stack traces and profilers;
            // it changes only speed and diagnostics, not the value read or written.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.id = value;
            }
        }
        /// <summary>
        /// Returns exactly what was set; no rounding or unit conversion is applied on read or
        /// write.
        /// </summary>
        public double? DealWeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dealWeight;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dealWeight = value;
            }
        }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal? DealAmt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dealAmt;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dealAmt = value;
            }
        }
        /// <summary>
        /// 理赔内容
        /// </summary>
        public string DealContent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dealContent;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dealContent = value;
            }
        }
        /// <summary>
        /// 创建时间 理赔时间
        /// </summary>
        public string CreateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.createTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.createTime = value;
            }
        }
        /// <summary>
        /// 理赔员工代码
        /// </summary>
        public string CreateUserCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.createUserCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.createUserCode = value;
            }
        }
        /// <summary>
        /// 理赔员工名称
        /// </summary>
        public string CreateUserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.createUserName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.createUserName = value;
            }
        }
        /// <summary>
        /// 理赔员工所属站点
        /// </summary>
        public string CreateOrgCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.createOrgCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.createOrgCode = value;
            }
        }
        public string CreateOrgName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.createOrgName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.createOrgName = value;
            }
        }
        /// <summary>
        /// Stored as given; setting it does not look up or validate any related record.
        /// </summary>
        public string UltrazoneId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ultrazoneId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ultrazoneId = value;
            }
        }
        /// <summary>
        /// 理赔状态
        /// </summary>
        public string StatusId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.statusId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.statusId = value;
            }
        }
        /// <summary>
        /// 理赔方式
        /// </summary>
        public string DealMethod
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dealMethod;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dealMethod = value;
            }
        }
        /// <summary>
        /// Free text kept apart from DealContent; neither property fills the other.
        /// </summary>
        public string DealRemark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dealRemark;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dealRemark = value;
            }
        }
        /// <summary>
        /// 超区上报时间
        /// </summary>
        public string ReportTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.reportTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.reportTime = value;
            }
        }
        public string Key
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.key;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.key = value;
            }
        }
    }
}
