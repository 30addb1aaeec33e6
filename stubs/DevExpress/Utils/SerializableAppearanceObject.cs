// Stand-in for DevExpress: DevExpress.Utils.SerializableAppearanceObject, as designers create it for editor buttons.
namespace DevExpress.Utils
{
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
