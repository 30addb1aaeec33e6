/*
 * A string key and value pair, which PointResponseInfo holds in its pointOptions list.
 */
namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public class PointInfo
    {
        // Properties

        public string Key { get; set; }

        public string Value { get; set; }
    }
}
