// Stand-in for Uploader.Common: ConstNode, its constants; DataCacheFlag names the cache entry of each master-data list.
namespace Uploader.Common
{
    public static class ConstNode
    {
        public static class DataCacheFlag
        {
            public const string SettlementType = "DataCacheFlag.SettlementType";
            public const string IOType = "DataCacheFlag.IOType";
            public const string StationEmp = "DataCacheFlag.StationEmp";
            public const string Customer = "DataCacheFlag.Customer";
        }
    }
}
