// Stand-in for DevExpress: DevExpress.Utils.FormatInfo, a display format that editors and grid columns apply to values.
using System;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        /// <summary>Text of a value under this format ("{0:yyyy-MM-dd}" or "yyyy-MM-dd" alike).</summary>
        internal string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return value.ToString();
            return FormatString.Contains("{0") ? string.Format(FormatString, value)
                : value is IFormattable f ? f.ToString(FormatString, null) : value.ToString();
        }
    }
}
