namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 异常处理策略：ExceptionHelper 按策略记录、提示或重新抛出异常
    /// </summary>
    public enum PolicyEmnu
    {
        /// <summary>只记录日志</summary>
        None,
        /// <summary>只记录日志</summary>
        LogOnly,
        /// <summary>记录日志，不重新抛出</summary>
        NoRethrow,
        /// <summary>记录日志并重新抛出</summary>
        Throw,
        /// <summary>技术层：记录日志</summary>
        TechnologyPolicy,
        /// <summary>客户端后台：记录日志</summary>
        ClientPolicy,
        /// <summary>配置错误，交总工程师处理：记录日志</summary>
        AppToChiefEngineer,
        /// <summary>界面层：记录日志并提示用户</summary>
        UIPolicy,
        /// <summary>表示层：记录日志并提示用户</summary>
        PresentationPolicy,
        /// <summary>界面业务层：记录日志并提示用户</summary>
        UIBLL,
        /// <summary>中间层到界面：记录日志并提示用户</summary>
        MidAndUI,
        /// <summary>警告：记录日志并提示用户</summary>
        WarningLevel
    }
}
