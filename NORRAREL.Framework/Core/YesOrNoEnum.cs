namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 是/否（调用方两种写法都有：Yes/No 与 Y/N），取整数值 1/0 保存
    /// </summary>
    public enum YesOrNoEnum
    {
        No = 0,
        Yes = 1,
        N = No,
        Y = Yes
    }
}
