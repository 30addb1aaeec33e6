using System;

namespace C5.Framework.Service.SystemManager
{
    /// <summary>
    /// 登录用户信息(读取系统参数时提交)
    /// </summary>
    public class LoginUserInfo
    {
        public DateTime ServiceTime { get; set; }

        public DateTime LocalTime { get; set; }

        public string UserName { get; set; }

        public string LoginName { get; set; }

        public string StationCode { get; set; }

        public string VersionNo { get; set; }

        public string MacAddress { get; set; }
    }
}
