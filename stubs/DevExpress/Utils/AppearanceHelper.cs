// Stand-in for DevExpress: DevExpress.Utils.AppearanceHelper, copies the set colours of a default onto an appearance.
namespace DevExpress.Utils
{
    public static class AppearanceHelper
    {
        public static void Apply(AppearanceObject appearance, AppearanceDefault appearanceDefault)
        {
            if (!appearanceDefault.ForeColor.IsEmpty) appearance.ForeColor = appearanceDefault.ForeColor;
            if (!appearanceDefault.BackColor.IsEmpty) appearance.BackColor = appearanceDefault.BackColor;
            if (!appearanceDefault.BorderColor.IsEmpty) appearance.BorderColor = appearanceDefault.BorderColor;
        }
    }
}
