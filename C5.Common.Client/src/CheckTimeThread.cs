/*
 * Syncs the client clock with the server on each run of this TransThread: DoSomeThing fetches the
 * SystemManager service's date-time and passes it to CoreTime.CheckTime, then sets transStatus to
 * Transed. If the EnableSocketFrontOpdata setting is "S", it returns before any service call and
 * leaves transStatus as the caller passed it. Any exception sets NoTransed instead.
 */
using System;
using C5.Framework.Service.SystemManager;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;

namespace C5.Common.Client
{
    /// <summary>
    /// 检测时间
    /// </summary>
    public class CheckTimeThread : TransThread
    {

        #region 构造方法

        /// <summary>
        /// 检测时间
        /// </summary>
        /// <param name="transManagement"></param>
        public CheckTimeThread(TransManagement transManagement)
            : base(transManagement)
        {

        }

        #endregion

        #region 方法重写

        /// <summary>
        /// 干活
        /// </summary>
        /// <param name="evt"></param>
        /// <param name="transStatus"></param>
        /// <param name="tag"></param>
        public override void DoSomeThing(int evt, ref TransStatus transStatus, ref object tag)
        {
            try
            {

                // The empty-string default means a missing key does not match "S", so control goes
                // on to the second check.
                var syncType = SystemData.GetStringValue(CommonKeyDefine.EnableSocketFrontOpdata, string.Empty);
               
                if(syncType== "S")
                {
                    Logger.Write("streaming mode!");
                    return;
                }

                // The second source is read only when SystemData did not return "S"; either one
                // being "S" is enough to skip the sync.
                var syncIControlType = SystemControlSettings.Instance().GetString(CommonKeyDefine.EnableSocketFrontOpdata);

                if (syncIControlType == "S")
                {
                    Logger.Write("streaming mode!");
                    return;
                }
                // The service returns a string, and Convert.ToDateTime parses it. An unparsable
                // value throws and ends in the catch below.
                var result = ServiceInvoker.Invoke<ISystemManagerService, string>(service => service.GetServiceDateTime(), "SystemManager");
                CoreTime.CheckTime(Convert.ToDateTime(result));
                transStatus = TransStatus.Transed;
            }
            catch (Exception e)
            {
                Logger.Write("获取服务端>" + e.Message);
                // Service, conversion and CheckTime failures all end here.
                transStatus = TransStatus.NoTransed;
            }
        }
        #endregion
    }
}
