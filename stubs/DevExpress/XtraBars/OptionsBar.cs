// Stand-in for DevExpress: DevExpress.XtraBars.OptionsBar.
namespace DevExpress.XtraBars
{
    /// <summary>
    /// These options are only stored here and change no bar.
    /// </summary>
    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowRename { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }
}
