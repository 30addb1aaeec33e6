// Stand-in for Aspose.Cells: Aspose.Cells.StyleCollection, the styles of a workbook.
using System.Collections.Generic;

namespace Aspose.Cells
{
    public class StyleCollection
    {
        private readonly List<Style> styles = new List<Style>();

        /// <summary>Adds a new style and gives its index.</summary>
        public int Add()
        {
            styles.Add(new Style());
            return styles.Count - 1;
        }

        public Style this[int index]
        {
            get { return styles[index]; }
        }
    }
}
