using NIM;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 登录后的其它回调：记录多端推送是否开启
    /// </summary>
    public static class OtherCallBack
    {
        public static bool MultiportPushEnabled { get; private set; }

        public static void Register()
        {
            ClientAPI.IsMultiportPushEnabled((code, param) =>
            {
                if (code == ResponseCode.kNIMResSuccess && param != null)
                {
                    MultiportPushEnabled = param.Enabled;
                }
            });
        }
    }
}
