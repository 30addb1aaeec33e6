// Stand-in for Aspose.Cells: Aspose.Cells.Pictures, the images of a worksheet.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Aspose.Cells
{
    public class Pictures : IEnumerable
    {
        internal readonly List<Picture> Items = new List<Picture>();

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>Adds the image in the stream at the cell and gives its index.</summary>
        public int Add(int upperLeftRow, int upperLeftColumn, Stream stream)
        {
            var data = new MemoryStream();
            stream.Position = 0;
            stream.CopyTo(data);
            Items.Add(new Picture(upperLeftRow, upperLeftColumn, data.ToArray()));
            return Items.Count - 1;
        }

        public void Clear()
        {
            Items.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }
}
