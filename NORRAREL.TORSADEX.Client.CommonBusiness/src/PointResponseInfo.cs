/*
 * Wraps a list of PointInfo pairs, and the list stays null until it is assigned.
 */
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public class PointResponseInfo
    {
        // Properties

        public List<PointInfo> pointOptions { get; set; }
    }
}
