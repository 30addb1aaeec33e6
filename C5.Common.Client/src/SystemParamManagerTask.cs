/*
 * A startup task that loads system parameters. Do calls GetSystemInfo, which posts the station id
 * and login name to the SecurityService parameter endpoint. It maps each returned CTSysParams to a
 * TSysParams and replaces LHSystemData.SysParams with them. It then sets SystemProblem.Address
 * from the range-filtered MideroOtherService entry and stores the C5 parameter list from
 * GetC5SysData in SystemData.SystemParamInfos. Do finally starts CoreTime from the SysServiceTime
 * parameter. Any failure starts it from the local clock instead.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using C5.Framework.Service.SystemManager;
using StationManager.Security.Model;
using LoginUserInfo = C5.Framework.Service.SystemManager.LoginUserInfo;

namespace C5.Common.Client
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class SystemParamManagerTask : InitTaskBase
    {
        /// <summary>
        /// 获取站点注册信息
        /// </summary>
        private void GetSystemInfo()
        {
            string url = ServiceConfigs.GetServiceElement(ClientCode.SecurityService).ServiceAddress +
                         "Interface/SysParamAction.ashx?method=GetSysParamList";
            CTSysParams param = new CTSysParams();
            param.stationId = AuthManager.AuthUserInfo.StationId;
            param.pilot = false;
            param.remark = AuthManager.AuthUserInfo.LoginName;
            // When status is not 200, SysParams keeps its previous value, possibly null. In that
            // case the SingleParamsByRange call below throws, and Do's catch handles it.
            var json = LHHttpHelper.SendJsonData(url, param);
            if (json.status == 200)
            {
                var result = json.GetDefaultData<List<CTSysParams>>();
                List<TSysParams> infos = new List<TSysParams>();
                foreach (CTSysParams st in result)
                {
                    TSysParams info = new TSysParams();
                    info.Id = st.id;
                    info.Par_key = st.parKey;
                    info.Par_value = st.parValue;
                    info.Is_user = st.isUser;
                    info.Remark = st.remark;
                    info.User_range = st.userRange;
                    infos.Add(info);
                }
                if (LHSystemData.SysParams == null)
                {
                    LHSystemData.SysParams = new List<TSysParams>();
                }
                // Replaces the whole list with the freshly mapped entries, so entries missing from
                // the response are dropped.
                LHSystemData.SysParams = infos;
            }

            //初始化错误提示
            SystemProblem.Address = LHSystemData.SingleParamsByRange(LHSystemData.MideroOtherService)?.Par_value;

            // Runs only if the range lookup above did not throw.
            SystemData.SystemParamInfos = GetC5SysData();
        }

        /// <summary>
        /// 为了后续方法不需要做修改，同事能够区别旧表数据，这里读取C5的参数表
        /// </summary>
        /// <returns></returns>
        public IList<SystemParamInfo> GetC5SysData()
        {
            try
            {
                string uri = ServiceConfigs.GetServiceElement(ClientCode.C5CServer).ServiceAddress + "api/SysParam/List";
                var root = BNetHttpHelper.OpenHttpRequest<NORRAREL.SecurityCenter.Core.StationManger.BodyRespData<SystemParamInfo>, LoginUserInfo>(
                  uri, new LoginUserInfo()
                  {
                      ServiceTime = DateTime.Now,
                      LocalTime = DateTime.Now,
                      UserName = AuthManager.AuthUserInfo.UserName,
                      LoginName = AuthManager.AuthUserInfo.LoginName,
                      StationCode = AuthManager.AuthUserInfo.StationId,
                      VersionNo = GetVersionHelper.GetVersionNo(),
                      MacAddress = ComputerHelper.GetNetCardMac()
                  }, true);
                // Any message other than "OK", or missing Data, yields an empty list rather than
                // an error. Request exceptions are rethrown to Do.
                if (root?.message == "OK" && root.Data != null)
                {
                    return root.Data.items;
                }
                else
                {
                    return new List<SystemParamInfo>();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 初始化系统参数
        /// </summary>
        public override void Do()
        {
            OnMessage("正在初始化系统参数");
            try
            {
                GetSystemInfo();
                // Reads SysServiceTime from the C5 list just stored by GetSystemInfo.
                CoreTime.Start(Convert.ToDateTime(SystemData.GetSystemParamInfo(CommonKeyDefine.SysServiceTime).Value));
                OnMessage("初始化系统参数完成");
            }
            catch (Exception ex)
            {
                // CoreTime is started on the failure path too, before the error is shown, so it
                // runs whether loading succeeded or not.
                CoreTime.Start(DateTime.Now);
                CommonUI.HandleUIException(ex);
                OnMessage("初始化系统参数失败");
            }
        }
    }

}
