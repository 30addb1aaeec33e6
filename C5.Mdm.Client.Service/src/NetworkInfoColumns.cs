/*
 * Column name constants for the distribution-point table, each equal to its own name.
 */
namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 集散地表的列名
    /// </summary>
    public static class NetworkInfoColumns
    {
        public const string CODE = "CODE";
        public const string NAME = "NAME";
        public const string TYPE = "TYPE";
    }
}
