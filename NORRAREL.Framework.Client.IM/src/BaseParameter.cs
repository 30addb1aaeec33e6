/*
 * A mutable holder for five values of any types, set by the constructor and readable or
 * replaceable afterwards through Arg1 to Arg5.
 */
namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 五个参数的组合（暂存一条消息：会话ID、发送人、时间、内容、云信消息）
    /// </summary>
    public class BaseParameter<T1, T2, T3, T4, T5>
    {
        public BaseParameter(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5)
        {
            Arg1 = arg1;
            Arg2 = arg2;
            Arg3 = arg3;
            Arg4 = arg4;
            Arg5 = arg5;
        }

        public T1 Arg1 { get; set; }
        public T2 Arg2 { get; set; }
        public T3 Arg3 { get; set; }
        public T4 Arg4 { get; set; }
        public T5 Arg5 { get; set; }
    }
}
