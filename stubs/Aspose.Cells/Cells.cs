// Stand-in for Aspose.Cells: Aspose.Cells.Cells, the cells of a worksheet by row and column (0-based).
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Aspose.Cells
{
    public class Cells
    {
        internal readonly Dictionary<long, Cell> Items = new Dictionary<long, Cell>();

        public Cell this[int row, int column]
        {
            get
            {
                Cell cell;
                if (!Items.TryGetValue(Key(row, column), out cell))
                    Items[Key(row, column)] = cell = new Cell();
                return cell;
            }
        }

        /// <summary>The last row that holds a value, -1 when none does.</summary>
        public int MaxDataRow
        {
            get { return Items.Where(i => i.Value.Value != null).Select(i => Row(i.Key)).DefaultIfEmpty(-1).Max(); }
        }

        /// <summary>The last column that holds a value, -1 when none does.</summary>
        public int MaxDataColumn
        {
            get { return Items.Where(i => i.Value.Value != null).Select(i => Column(i.Key)).DefaultIfEmpty(-1).Max(); }
        }

        public void Clear()
        {
            Items.Clear();
        }

        /// <summary>The block as a table of object columns Column1, Column2, ...; its first row is data.</summary>
        public DataTable ExportDataTable(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            var table = new DataTable();
            for (int c = 0; c < totalColumns; c++)
                table.Columns.Add("Column" + (c + 1), typeof(object));
            for (int r = 0; r < totalRows; r++)
            {
                DataRow row = table.NewRow();
                for (int c = 0; c < totalColumns; c++)
                {
                    Cell cell;
                    if (Items.TryGetValue(Key(firstRow + r, firstColumn + c), out cell) && cell.Value != null)
                        row[c] = cell.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }

        internal static long Key(int row, int column)
        {
            return ((long)row << 16) | (uint)column;
        }

        internal static int Row(long key)
        {
            return (int)(key >> 16);
        }

        internal static int Column(long key)
        {
            return (int)(key & 0xFFFF);
        }
    }
}
