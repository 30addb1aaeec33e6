using System;
using System.Collections.Generic;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 线下数据
    /// </summary>
    [Serializable]
    public class OfflineDataInfo
    {
        /// <summary>
        /// 离线数据唯一标识
        /// </summary>
        public string OfflineId { get; set; }

        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime OpTime { get; set; }

        /// <summary>
        /// 离线数据过期时间
        /// </summary>
        public DateTime ExpireTime { get; set; }

        /// <summary>
        /// 测试信息使用
        /// </summary>
        public bool IsOnLineLogin { get; set; }

        /// <summary>
        /// 权限菜单
        /// </summary>
        public List<AuthMenuInfo> AuthMenus { get; set; }

        /// <summary>
        /// 认证用户信息
        /// </summary>
        public AuthUserInfo AuthUserInfo { get; set; }

        /// <summary>
        /// pad的凭证
        /// </summary>
        public string PadTicket { get; set; }

        /// <summary>
        /// 系统级提示
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        /// 可用的抬头和业务切换方式
        /// </summary>
        public List<OfflineKVInfo> KVList { get; set; }

        /// <summary>
        /// 下载标识
        /// </summary>
        public bool DownloadFlag { get; set; }

        /// <summary>
        /// 接口授权凭证。
        /// </summary>
        public string AuthTicket { get; set; }
    }

    [Serializable]
    public class OfflineKVInfo
    {
        public string Name { get; set; }

        public string Val { get; set; }
    }
}
