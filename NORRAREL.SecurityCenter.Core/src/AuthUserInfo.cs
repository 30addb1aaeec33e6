/*
 * Serializable IIdentity record for a signed-in user, filled through property setters or one of
 * the constructors. StationId upper-cases what it stores, and StationCode reads and writes the
 * same field, so both always show the same upper-case value. UserCode is a second name for
 * LoginName. For identity checks, Name returns UserName, while AuthenticationType is always null
 * and IsAuthenticated always false, whatever State holds.
 */
using System;
using System.Security;
using NORRAREL.Framework.Utility;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// Marked for runtime serialization, so every field, auto-property backing fields included,
    /// goes into a serialized copy.
    /// </summary>
    [Serializable]
    public class AuthUserInfo : System.Security.Principal.IIdentity
    {
        //用于区分出分拣用户，快件车间登陆用户
        public AuthUserType UserType { get; set; }

        /// <summary>
        /// 用户登陆ID
        /// </summary>
        public string LoginName { get; set; }

        /// <summary>
        /// 用户编号
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 岗位编号
        /// </summary>
        public string StationCode
        {
            // Goes through StationId, so "ab01" is stored and read as "AB01", and an empty value
            // reads back as null.
            get { return this.StationId; }
            set { this.StationId = value; }
        }

        /// <summary>
        /// 所属机构编号
        /// </summary>
        public string OrgCode { get; set; }

        /// <summary>
        /// 登录站点所属中心
        /// </summary>
        public string StationOfLoginCenter { get; set; }

        /// <summary>
        /// 用户工号
        /// </summary>
        public string UserCode
        {
            // Shares storage with LoginName; setting either one changes what the other returns.
            get { return LoginName; }
            set { LoginName = value; }
        }

        /// <summary>
        /// 岗位等级
        /// </summary>
        public int StationLevel { get; set; }

        /// <summary>
        /// 岗位过滤器：分拨中心岗位库("CS")、应用平台产品库("PRO")...
        /// </summary>
        public string StationType { get; set; }

        /// <summary>
        /// 部门工号
        /// </summary>
        public string DepartmentCode { get; set; }

        /// <summary>
        /// 部门名称
        /// </summary>
        public string DepartmentName { get; set; }

        /// <summary>
        /// 金刚用户ＩＤ
        /// </summary>
        public string JingangUserId { get; set; }

        /// <summary>
        /// 金刚岗位ＩＤ
        /// </summary>
        public string JingangStationId { get; set; }

        #region constructor

        public AuthUserInfo() { }

        /// <summary>
        /// Station ids passed to any constructor go through the StationId setter and are
        /// upper-cased.
        /// </summary>
        public AuthUserInfo(string userId, string userName, string stationId, string stationName)
        {
            UserId = userId;
            UserName = userName;
            StationId = stationId;
            StationName = stationName;
        }

        /// <summary>
        /// Adds StationLevel to the four-argument form; StationLevel stays 0 when it is not given.
        /// </summary>
        public AuthUserInfo(string userId, string userName, string stationId, string stationName, int stationLevel)
        {
            UserId = userId;
            UserName = userName;
            StationId = stationId;
            StationName = stationName;
            StationLevel = stationLevel;
        }

        /// <summary>
        /// Adds department code and name to the five-argument form.
        /// </summary>
        public AuthUserInfo(string userId, string userName, string stationId, string stationName, int stationLevel, string departmentCode, string departmentName)
        {
            UserId = userId;
            UserName = userName;
            StationId = stationId;
            StationName = stationName;
            StationLevel = stationLevel;
            DepartmentCode = departmentCode;
            DepartmentName = departmentName;
        }

        /// <summary>
        /// Adds LoginName, which UserCode also reads.
        /// </summary>
        public AuthUserInfo(string userId, string loginName, string userName, string stationId, string stationName, int stationLevel, string departmentCode, string departmentName)
        {
            UserId = userId;
            LoginName = loginName;
            UserName = userName;
            StationId = stationId;
            StationName = stationName;
            StationLevel = stationLevel;
            DepartmentCode = departmentCode;
            DepartmentName = departmentName;
        }

        /// <summary>
        /// Adds StationType to the eight-argument form; this is the only constructor that sets it.
        /// </summary>
        public AuthUserInfo(string userId, string loginName, string userName, string stationId, string stationName, int stationLevel, string stationType, string departmentCode, string departmentName)
        {
            UserId = userId;
            LoginName = loginName;
            UserName = userName;
            StationId = stationId;
            StationName = stationName;
            StationLevel = stationLevel;
            StationType = stationType;
            DepartmentCode = departmentCode;
            DepartmentName = departmentName;
        }
        #endregion

        //岗位编号
        private string stationId;
        public string StationId
        {
            get
            {
                // The stored value is upper-cased on both write and read. An empty string set
                // earlier reads back as null, not "".
                if (!String.IsNullOrEmpty(stationId))
                {
                    return stationId.ToUpper();
                }
                return null;
            }
            set
            {
                // ToUpper uses the current culture, so the stored value can differ between
                // cultures for letters such as "i".
                stationId = value == null ? null : value.ToUpper();
            }
        }
        //岗位名称
        public string StationName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 安全登录状态
        /// </summary>
        public AuthUserState State { get; set; }

        public string Name
        {
            // Returns the display name, not LoginName, so IIdentity.Name shows the user's name.
            get { return UserName; }
        }

        public string AuthenticationType
        {
            // Always null; no authentication type is recorded.
            get { return null; }
        }

        public bool IsAuthenticated
        {
            // Always false, even after a successful sign-in, so code that checks
            // Identity.IsAuthenticated on this type never passes.
            get { return false; }
        }

        /// <summary>
        /// 登录次数
        /// </summary>
        public int Times { get; set; }

        /// <summary>
        /// Mac地址。Client登录需要。
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// Client登录，IP地址。
        /// </summary>
        public string IpIn { get; set; }

        /// <summary>
        /// Client登录，IP地址。
        /// </summary>
        public string IpOut { get; set; }

        /// <summary>
        /// 机器代码。
        /// </summary>
        public string MachineCode { get; set; }

        /// <summary>
        /// 飞行员账号
        /// </summary>
        public Boolean PilotCode { get; set; }

        /// <summary>
        /// 用户登录手机
        /// </summary>
        public string Extend01 { get; set; }

        /// <summary>
        /// 业务部门
        /// </summary>
        public string Extend02 { get; set; }
        /// <summary>
        /// 岗位类型
        /// </summary>
        public string Extend03 { get; set; }

        /// <summary>
        /// 第四个字段
        /// </summary>
        public string Extend04 { get; set; }

        /// <summary>
        /// 人事主系统所使用的账号
        /// </summary>
        public string Extend05 { get; set; }

        /// <summary>
        /// 班车司机专用；
        /// </summary>
        public string Extend06 { get; set; }

        /// <summary>
        /// 班车司机专用；
        /// </summary>
        public string Extend07 { get; set; }

        /// <summary>
        /// 扩展八
        /// </summary>
        public string Extend08 { get; set; }

        /// <summary>
        /// 扩展九
        /// </summary>
        public string Extend09 { get; set; }

        /// <summary>
        /// 扩展十
        /// </summary>
        public string Extend10 { get; set; }
    }
}
