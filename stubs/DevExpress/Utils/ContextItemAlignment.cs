// Stand-in for DevExpress: DevExpress.Utils.ContextItemAlignment.

namespace DevExpress.Utils
{
    public enum ContextItemAlignment { TopNear, TopFar, BottomNear, BottomFar, Center }
}
