// Stand-in for DevExpress: DevExpress.XtraBars.LinksInfo, the items linked to a bar.
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class LinksInfo : List<LinkPersistInfo>
    {
    }
}
