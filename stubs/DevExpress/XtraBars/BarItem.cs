// Stand-in for DevExpress: DevExpress.XtraBars.BarItem, an item of a bar. No caller puts bars on a bar manager, so items only
// keep their settings.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public int ImageIndex { get; set; } = -1;
        public bool Enabled { get; set; } = true;
    }
}
