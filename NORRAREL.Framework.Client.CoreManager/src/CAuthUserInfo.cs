/*
 * Shared record of the logged-in user. It groups identity, station and department codes, machine
 * and network details, client code and version, an SMS check, server time, menu permissions and
 * the user's other organizations. Value members start at their type defaults: stationLevel is 0
 * and serverTime is DateTime.MinValue until set. Reference members start null, except
 * authMenuInfo, which the constructor fills with an empty list.
 */
using System;
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.CoreManager
{
    // 共享登录信息
    public class CAuthUserInfo
    {
        /// <summary>
        /// This is the only constructor and it takes no arguments, so any code that creates the
        /// record, by new or by reflection, gets the empty menu list.
        /// </summary>
        public CAuthUserInfo()
        {
            // Callers can add menu entries straight away; userMutilOrgs gets no such list and must
            // be assigned before use.
            authMenuInfo = new List<CAuthMenuInfo>();
        }


        /// <summary>
        /// 用户ID
        /// </summary>
        public string userId { get; set; }

        /// <summary>
        /// 用户编码
        /// </summary>
        public string userCode { get; set; }

        /// <summary>
        /// 登录名
        /// </summary>
        public string loginName { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string userName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string password { get; set; }

        /// <summary>
        /// 岗位级别
        /// </summary>
        public int stationLevel { get; set; }

        /// <summary>
        /// 岗位类别
        /// </summary>
        public string stationType { get; set; }

        /// <summary>
        /// 所属机构编码
        /// </summary>
        public string departmentCode { get; set; }

        /// <summary>
        /// departmentName has no summary; it is a plain string kept next to departmentCode, and
        /// both start null.
        /// </summary>
        public string departmentName { get; set; }

        /// <summary>
        /// 岗位编码
        /// </summary>
        public string stationCode { get; set; }

        /// <summary>
        /// 岗位ID
        /// </summary>
        public string stationId { get; set; }

        /// <summary>
        /// 岗位名称
        /// </summary>
        public string stationName { get; set; }
        /// <summary>
        /// mac地址
        /// </summary>
        public string macAddress { get; set; }
        /// <summary>
        /// 内网IP
        /// </summary>
        public string ipIn { get; set; }
        /// <summary>
        /// 外网IP
        /// </summary>
        public string ipOut { get; set; }

        /// <summary>
        /// 能力工具机器码
        /// </summary>
        public string machineCode { get; set; }

        /// <summary>
        /// 验证码
        /// </summary>
        public string authTicket { get; set; }

        /// <summary>
        /// 系统名称
        /// </summary>
        public string systemName { get; set; }

        /// <summary>
        /// 电脑名称
        /// </summary>
        public string pcName { get; set; }

        /// <summary>
        /// 客户端编码
        /// </summary>
        public string pilotCode { get; set; }

        /// <summary>
        /// 客户端版本
        /// </summary>
        public string versionNo { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string mobile { get; set; }

        /// <summary>
        /// 验证邀约 
        /// </summary>
        public string smsCode { get; set; }

        /// <summary>
        /// 服务器时间
        /// </summary>
        public DateTime serverTime { get; set; }

        /// <summary>
        /// 登陆用户的菜单权限
        /// </summary>
        public List<CAuthMenuInfo> authMenuInfo { get; set; }

        /// <summary>
        /// 适配支持物流系统OA系统免登陆 个性化改造
        /// url 用来对接oa系统
        /// </summary>
        public string onceLoginUrl { get; set; }

        /// <summary>
        /// 用户多机构集合
        /// </summary>
        public List<ChangeUserInfo> userMutilOrgs { get; set; }
    }
}
