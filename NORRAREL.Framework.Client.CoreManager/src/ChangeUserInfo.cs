/*
 * An account the user may switch to (the sign-in's userMutilOrgs, handed to the switch-user page)
 * and the switch request that LHLoginTool.ChangeUser sends with the page's choice.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 切换账户信息
    /// </summary>
    public class ChangeUserInfo
    {
        /// <summary>
        /// 当前账户（加密）
        /// </summary>
        public string fromUserCodeEncrypt { get; set; }

        /// <summary>
        /// 切换到的账户（加密）
        /// </summary>
        public string toUserCodeEncrypt { get; set; }

        /// <summary>
        /// 切换身份指令：1为点击切换，2为退出当前岗位
        /// </summary>
        public int switchStatus { get; set; }
    }
}
