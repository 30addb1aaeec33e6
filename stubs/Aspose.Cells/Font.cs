// Stand-in for Aspose.Cells: Aspose.Cells.Font, the font of a style.
namespace Aspose.Cells
{
    public class Font
    {
        public bool IsBold { get; set; }
    }
}
