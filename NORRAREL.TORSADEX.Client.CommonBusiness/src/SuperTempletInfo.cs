/*
 * Holds one record of location, speech text, employee, source and audit values as a set of public
 * properties, with no logic of its own. Each property reads and writes its own private backing
 * field directly, so whatever a caller assigns, including null or an empty string, comes back
 * unchanged; no value is checked, trimmed or worked out from another. The place values come in
 * name and code pairs at province, city and town level, and the create and update groups each pair
 * a time with a user code and name and a station code and name. No property reads or changes any
 * other, so the order in which callers set them does not matter.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// No constructor is declared, so a new instance comes from the default parameterless
    /// constructor with every string field null and both time fields null. An unset value therefore
    /// reads as null, not as an empty string or DateTime.MinValue, and callers must check for null
    /// before using any property.
    /// </summary>
    public class SuperTempletInfo
    {
        /// <summary>
        /// Every backing field carries DebuggerBrowsable Never, which hides the raw field in
        /// debugger variable windows so each value shows only once, under its property; it has no
        /// effect on how the program runs.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string venderCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string uzPointId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string uzPointName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string standardSpeech;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string provName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string provCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cityName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cityCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string townName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string townCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string createUserCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string createUserName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string createStationCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string createStationName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updateTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string updateUserCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string updateUserName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string updateStationCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string updateStationName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string empCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string sourceType;
        public string Id
        {
            // NoInlining on each accessor keeps the JIT from inlining it, so every read or write
            // is a real method call that appears in stack traces and profilers, at a small cost
            // per access; removing it would change only speed and diagnostics, not any returned
            // value.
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
        /// 站点代码
        /// </summary>
        public string VenderCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.venderCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.venderCode = value;
            }
        }
        /// <summary>
        /// UzPointId and UzPointName are separate fields: setting one neither looks up, fills nor
        /// clears the other, so the two can disagree if only one is assigned.
        /// </summary>
        public string UzPointId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.uzPointId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.uzPointId = value;
            }
        }
        /// <summary>
        /// 站点名称
        /// </summary>
        public string UzPointName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.uzPointName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.uzPointName = value;
            }
        }
        /// <summary>
        /// Stored exactly as given, with no length limit or normalisation; null and an empty string
        /// stay distinct values.
        /// </summary>
        public string StandardSpeech
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.standardSpeech;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.standardSpeech = value;
            }
        }
        /// <summary>
        /// Setting a name leaves the matching code untouched, so after ProvName changes the earlier
        /// ProvCode still stands until it is assigned too; the same holds for the city and town
        /// pairs.
        /// </summary>
        public string ProvName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.provName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.provName = value;
            }
        }
        /// <summary>
        /// 省区域代码
        /// </summary>
        public string ProvCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.provCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.provCode = value;
            }
        }
        public string CityName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.cityName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.cityName = value;
            }
        }
        /// <summary>
        /// 城市级代码
        /// </summary>
        public string CityCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.cityCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.cityCode = value;
            }
        }
        public string TownName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.townName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.townName = value;
            }
        }
        /// <summary>
        /// 县区域代码
        /// </summary>
        public string TownCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.townCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.townCode = value;
            }
        }
        /// <summary>
        /// Returns the stored nullable as is; no current time is filled in when the value is null.
        /// </summary>
        public DateTime? CreateTime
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
        /// The create fields are not filled automatically on construction or when another property
        /// is set; each stays null until a caller assigns it.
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
        /// 创建站点代码
        /// </summary>
        public string CreateStationCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.createStationCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.createStationCode = value;
            }
        }
        /// <summary>
        /// 创建站点名称
        /// </summary>
        public string CreateStationName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.createStationName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.createStationName = value;
            }
        }
        /// <summary>
        /// Nothing ties UpdateTime to CreateTime: an update time earlier than the creation time, or
        /// one set while CreateTime is null, is stored without complaint.
        /// </summary>
        public DateTime? UpdateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.updateTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.updateTime = value;
            }
        }
        /// <summary>
        /// Like the create group, the update user and station values change only when assigned
        /// directly; setting UpdateTime does not touch them.
        /// </summary>
        public string UpdateUserCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.updateUserCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.updateUserCode = value;
            }
        }
        public string UpdateUserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.updateUserName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.updateUserName = value;
            }
        }
        /// <summary>
        /// 修改站点代码
        /// </summary>
        public string UpdateStationCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.updateStationCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.updateStationCode = value;
            }
        }
        /// <summary>
        /// 修改站点名称
        /// </summary>
        public string UpdateStationName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.updateStationName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.updateStationName = value;
            }
        }
        /// <summary>
        /// EmpCode is its own field, apart from CreateUserCode and UpdateUserCode; no setter copies
        /// one into another.
        /// </summary>
        public string EmpCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.empCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.empCode = value;
            }
        }
        /// <summary>
        /// Held as free text: any string is accepted, with no check against a fixed set of values.
        /// </summary>
        public string SourceType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.sourceType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.sourceType = value;
            }
        }
    }
}
