namespace NORRAREL.Framework.Data.Model
{
    /// <summary>
    /// 排序方式（调用方两种写法都有：Desc 与 DESC）
    /// </summary>
    public enum OrderType
    {
        Asc = 0,
        Desc = 1,
        ASC = Asc,
        DESC = Desc
    }
}
