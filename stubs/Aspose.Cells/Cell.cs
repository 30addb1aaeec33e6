// Stand-in for Aspose.Cells: Aspose.Cells.Cell, one cell's value and style.
using System;

namespace Aspose.Cells
{
    public class Cell
    {
        /// <summary>A string, double, bool or DateTime, or null for an empty cell.</summary>
        internal object Value { get; set; }

        public Style Style { get; set; }

        /// <summary>Numbers are kept as double, strings, booleans and dates as they are, DBNull as empty, anything else as its text.</summary>
        public void PutValue(object value)
        {
            if (value == null || value is DBNull)
                Value = null;
            else if (value is string || value is bool || value is DateTime)
                Value = value;
            else if (value is IConvertible && Type.GetTypeCode(value.GetType()) >= TypeCode.SByte && Type.GetTypeCode(value.GetType()) <= TypeCode.Decimal)
                Value = Convert.ToDouble(value);
            else
                Value = value.ToString();
        }
    }
}
