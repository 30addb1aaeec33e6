using System;
using NORRAREL.Framework.Utility;

namespace C5.Common
{
    /// <summary>
    /// 说明：是否标志
    /// </summary>
    public enum YesOrNoType
    {
         [EnumDescription("是")]
        Yes = 0,          // 是

         [EnumDescription("否")]
        No = 1            // 否
    }

    /// <summary>
    /// 说明：性别
    /// </summary>
    public enum SexType
    {
        /// <summary>
        /// 1男
        /// </summary>
        [EnumDescription("男")]
        Male = 1,

        /// <summary>
        /// 2女
        /// </summary>
         [EnumDescription("女")]
        Female = 2
    }

    /// <summary>
    /// 删除类型
    /// </summary>
    public enum DeleteTagType
    {
        Normal = 0,  //正常
        Delete = 1,  //删除
        Activity = Normal,  //有效
        Deleted = Delete,   //已删除
    }

    /// <summary>
    /// 方法返回值类型
    /// </summary>
    public enum ReturnValueType
    {
        Success = 1,    // 成功
        Error = -1,     // 错误 
        Exception = -20,// 系统异常
        Again = -30     // 需要重新操作
    }
}
