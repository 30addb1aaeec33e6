// Stand-in for Aspose.Cells: Aspose.Cells.Picture, an image anchored at a cell.
namespace Aspose.Cells
{
    public class Picture
    {
        internal Picture(int upperLeftRow, int upperLeftColumn, byte[] data)
        {
            UpperLeftRow = upperLeftRow;
            UpperLeftColumn = upperLeftColumn;
            Data = data;
        }

        public int UpperLeftRow { get; private set; }

        public int UpperLeftColumn { get; private set; }

        /// <summary>The image file's bytes (JPEG, PNG, ...).</summary>
        public byte[] Data { get; private set; }
    }
}
