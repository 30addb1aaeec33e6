// Stand-in for Aspose.Cells: Aspose.Cells.TextAlignmentType, a cell's horizontal alignment.
namespace Aspose.Cells
{
    public enum TextAlignmentType
    {
        General,
        Center
    }
}
