// Stand-in for DevExpress: DevExpress.LookAndFeel.DefaultLookAndFeel, a component holding the default skin settings
// (UserLookAndFeel.Default); they only keep their value.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container) { container.Add(this); }

        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}
