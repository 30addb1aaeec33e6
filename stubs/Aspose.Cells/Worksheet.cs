// Stand-in for Aspose.Cells: Aspose.Cells.Worksheet, a sheet's cells and pictures, its column widths and frozen panes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Aspose.Cells
{
    public class Worksheet
    {
        internal Worksheet(string name)
        {
            Name = name;
            Cells = new Cells();
            Pictures = new Pictures();
            ColumnWidths = new Dictionary<int, int>();
        }

        public string Name { get; set; }

        public Cells Cells { get; private set; }

        public Pictures Pictures { get; private set; }

        /// <summary>Widths set by AutoFit, in 1/256 of a character, by column.</summary>
        internal Dictionary<int, int> ColumnWidths { get; private set; }

        /// <summary>The top-left cell of the pane that scrolls (row, column), or null.</summary>
        internal Tuple<int, int> FreezeAt { get; private set; }

        /// <summary>Sets the column's width to its longest text in rows firstRow to lastRow (a wide character counts twice).</summary>
        public void AutoFitColumn(int column, int firstRow, int lastRow)
        {
            int length = Cells.Items.Where(i => Cells.Column(i.Key) == column && Cells.Row(i.Key) >= firstRow && Cells.Row(i.Key) <= lastRow && i.Value.Value != null)
                .Select(i => i.Value.Value.ToString().Sum(ch => ch > 0xFF ? 2 : 1))
                .DefaultIfEmpty(0).Max();
            ColumnWidths[column] = Math.Min(255, length + 2) * 256;
        }

        public void AutoFitColumns()
        {
            for (int column = 0; column <= Cells.MaxDataColumn; column++)
                AutoFitColumn(column, 0, Cells.MaxDataRow);
        }

        /// <summary>Rows hold one line of text in the default font, so their default height already fits them.</summary>
        public void AutoFitRows()
        {
        }

        /// <summary>Freezes the rows above row and the columns left of column.</summary>
        public void FreezePanes(int row, int column, int freezedRows, int freezedColumns)
        {
            FreezeAt = Tuple.Create(row, column);
        }
    }
}
