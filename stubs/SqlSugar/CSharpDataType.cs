// Stand-in for SqlSugar: SqlSugar.CSharpDataType, the C# types that reader type names can be mapped to.
namespace SqlSugar
{
    public enum CSharpDataType
    {
        @int
    }
}
