// Stand-in for Aspose.Cells: Aspose.Cells.BackgroundType, a cell's fill pattern.
namespace Aspose.Cells
{
    public enum BackgroundType
    {
        None,
        Solid
    }
}
