namespace NORRAREL.Framework.Client.Notification
{
    /// <summary>
    /// 通知弹窗的关闭方式（系统通知的 offMode）
    /// </summary>
    public static class EnumCloseSigns
    {
        /// <summary>
        /// 不自动关闭，无关闭按钮
        /// </summary>
        public const int NotAuto = -1;

        /// <summary>
        /// 不自动关闭，有关闭按钮
        /// </summary>
        public const int AutoWithX = 1;
    }
}
