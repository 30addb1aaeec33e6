/*
 * Holds the CODE and NAME column name strings.
 */
namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 客户表的列名
    /// </summary>
    public static class CustomerInfoColumns
    {
        public const string CODE = "CODE";
        public const string NAME = "NAME";
    }
}
