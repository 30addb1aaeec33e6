// Stand-in for DevExpress: DevExpress.LookAndFeel.UserLookAndFeel, the skin settings of a control; they only keep their value.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string SkinName { get; set; } = "";

        public void SetSkinStyle(string skinName) { SkinName = skinName; UseDefaultLookAndFeel = false; Style = LookAndFeelStyle.Skin; }
    }
}
