// Stand-in for Aspose.Cells: Aspose.Cells.WorksheetCollection, the sheets of a workbook by index.
using System.Collections.Generic;

namespace Aspose.Cells
{
    public class WorksheetCollection
    {
        internal readonly List<Worksheet> Items = new List<Worksheet>();

        public Worksheet this[int index]
        {
            get { return Items[index]; }
        }
    }
}
