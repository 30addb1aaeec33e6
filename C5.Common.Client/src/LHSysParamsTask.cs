/*
 * Startup task that loads the station's system parameters from a web service and starts the client
 * clock. Do calls GetSystemInfo, which posts the user's station, pilot and user codes as JSON,
 * maps the returned records into TSysParams and swaps them into LHSystemData.SysParams. Do then
 * reads DzServerTime from that list to start CoreTime. Any failure along the way falls back to the
 * local machine time, and the completion message is then not shown.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using C5.Framework.Service.SystemManager;
using StationManager.Security.Model;
using NORRAREL.SecurityCenter.Core;
using System.IO;
using System.Xml;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.Net;

namespace C5.Common.Client
{
    public class LHSysParamsTask : InitTaskBase
    {
        /// <summary>
        /// 获取版本号
        /// </summary>
        /// <returns></returns>
        private string GetVersionNo100()
        {
            // This version is returned when the file or node is missing or reading fails.
            string versionNo = "1.0.0";
            try
            {
                string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "clickonce.config");
                if (File.Exists(filePath))
                {
                    var doc = new XmlDocument();
                    // A null XmlResolver keeps Load from fetching external resources that the file
                    // refers to.
                    doc.XmlResolver = null;
                    doc.Load(filePath);
                    XmlNode node = doc.SelectSingleNode("configuration/ClickOnceVersion");
                    if (node != null)
                    {
                        // If the node has no value attribute, the indexer yields null and reading
                        // Value throws. The catch logs this and keeps the default.
                        if (node.Attributes != null)
                            versionNo = node.Attributes["value"].Value;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("获取系统版本号异常：" + ex);
            }
            return versionNo;
        }

        /// <summary>
        /// 获取系统参数
        /// </summary>
        private void GetSystemInfo()
        {
            string HttpAddress = ServiceConfigs.GetServiceElement("FLNetService").ServiceAddress + "/trace/TraceSysParam/GetSysParams";
            CTSysParams parms = new CTSysParams();
            parms.stationId = AuthManager.AuthUserInfo.StationId;
            parms.pilot = AuthManager.AuthUserInfo.PilotCode;
            parms.remark = AuthManager.AuthUserInfo.UserCode;
            var resultMap = LHHttpHelper.SendJsonData(HttpAddress, parms);
            // Only status 200 replaces the list; other statuses leave the earlier list in place. A
            // null data list would throw in the loop and reach Do's catch.
            if (resultMap.status == 200)
            {
                List<CTSysParams> SysParams = resultMap.GetDefaultData<List<CTSysParams>>();
                List<TSysParams> ObjSysParams = new List<TSysParams>();
                foreach (var item in SysParams)
                {
                    TSysParams tsysparams = new TSysParams();
                    tsysparams.Id = item.id;
                    tsysparams.Par_key = item.parKey;
                    tsysparams.Par_value = item.parValue;
                    tsysparams.Is_user = item.isUser;
                    tsysparams.Remark = item.remark;
                    tsysparams.User_range = item.userRange;
                    ObjSysParams.Add(tsysparams);
                }
                if (LHSystemData.SysParams == null)
                {
                    LHSystemData.SysParams = new List<TSysParams>();
                }
                // The new list is built first and assigned in one step, so readers see either the
                // old list or the full new one.
                LHSystemData.SysParams = ObjSysParams;
            }
            if (ChooseSystem.SystemName == ChooseSystem.StationManager)
            {
                // This also runs when the fetch failed, so it reads the earlier list. The ?.
                // operator leaves Address null when no matching parameter is found.
                SystemProblem.Address = LHSystemData.SingleParamsByRange(SystemData.ArhatOtherService)?.Par_value;
            }
        }

        public override void Do()
        {
            OnMessage("正在获取系统参数......");
            try
            {
                GetSystemInfo();
                // A lookup that fails or a value that is not a date sends control to the catch. A
                // present parameter whose value is null becomes DateTime.MinValue through
                // Convert.ToDateTime, and no exception is raised.
                CoreTime.Start(Convert.ToDateTime(LHSystemData.GetSystemParamInfo("DzServerTime").Par_value));
                OnMessage("系统参数获取完毕！");
            }
            catch
            {
                //如果数据库没有该参数则使用当前电脑的时间
                CoreTime.Start(DateTime.Now);
            }
        }
    }

}
