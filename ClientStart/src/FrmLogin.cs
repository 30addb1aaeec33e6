/*
 * The login form of the client: FrmLoginBase with the start-up tasks that a work number and SMS
 * code, or a QR scan, start: settings (Spring), the sign-in itself, the local databases and their
 * patch scripts, the log clean-up, the background threads and the switches, the system parameters
 * (001) and the master data (015, downloaded when "下载基础数据" is checked), then the user, menus,
 * views and IM of the main window. After the main window has opened, the signed-in station and
 * user are kept in the base settings, where the settings screens read them.
 * 008's InitDataBaseTask and 009's UpdateDB are not listed: their file names, SQL and messages
 * are hidden strings (empty through the string-table stand-in), so the first would stop the
 * sign-in at an empty message box and the second would run empty SQL and stop it.
 */
using System.Collections.Generic;
using C5.Common.Client;
using C5.Mdm.Client.Service;
using NORRAREL.Framework.Client.BaseConfig;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.Start
{
    /// <summary>
    /// 登录界面
    /// </summary>
    public class FrmLogin : FrmLoginBase
    {
        /// <summary>
        /// 需要初始化的任务
        /// </summary>
        protected override void InitTask()
        {
            tasks = new List<InitTaskBase>
            {
                new InitSpringTask(),
                new LoginTask(),
                new RetryRequestWithIpTask(),
                new InitDbScriptTask(),
                new DeleteLogsTask(FrmMainParent.GetFrmMain),
                new DeleteOldLogTask(),
                new TransInitTask(),
                new PadLoginTask(() => null),
                new LHSysParamsTask(),
                new SystemParamManagerTask(),
                new InitMdmBasicDataTask()
            };
            // 勾选“下载基础数据”时下载基础资料
            if (isDownLoad)
                tasks.Add(new DownloadBasicTask());
            tasks.AddRange(new InitTaskBase[]
            {
                new InitSysInfoTask(),
                new InitMenuTask(),
                new InitViewTask(),
                new InitIMTask()
            });
        }

        /// <summary>
        /// 登录完成后：保存当前网点与用户
        /// </summary>
        public override void DoOther()
        {
            BaseSettings.Instance().SetValue("Station_code", AuthManager.AuthUserInfo.StationCode);
            BaseSettings.Instance().SetValue("User_code", AuthManager.AuthUserInfo.UserCode);
        }
    }
}
