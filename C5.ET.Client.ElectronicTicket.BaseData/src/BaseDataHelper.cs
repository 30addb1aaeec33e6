/*
 * Loads the ticket amount, user platform and ticket source lists from the ticket-source service
 * and keeps each one in DataCache under its own key, so only a cache miss reaches the service. All
 * three methods share one service proxy. It is created lazily, with the "CRM" argument, by
 * whichever method runs first. Each method returns the cached or freshly loaded list as is, and
 * any exception is rethrown to the caller.
 */
using System;
using System.Collections.Generic;

namespace C5.ET.Client.ElectronicTicket.BaseData
{
    using C5.ET.Service.ElectronicTicket.Contract.IService;
    using C5.ET.Service.ElectronicTicket.Contract.Model;
    using C5.Mdm.Client.Service;
    using NORRAREL.Framework.Client.Net;

    /// <summary>
    /// 客户端服务 帮助类
    /// </summary>
    public class BaseDataHelper
    {
        #region 成员变量
        /// <summary>
        /// Stays null until the first call to any of the three methods creates it; after that the
        /// same proxy serves all of them.
        /// </summary>
        private static ITiketSourceService _tiketSourceService;
        #endregion

        /// <summary>
        /// 获取金额 列表
        /// </summary>
        /// <returns></returns>
        public static IList<TicketAmountInfo> FindTicketAmountList()
        {
            try
            {
                if (_tiketSourceService == null)
                {
                    _tiketSourceService = ServiceProxyFactory.Create<ITiketSourceService>("CRM");
                }

                // A null from the cache counts as a miss. The list then comes from the service and
                // is stored under the same key, so later calls skip the service.
                IList<TicketAmountInfo> list = DataCache.GetData<List<TicketAmountInfo>>("EtTicektAmountList");
                if (list == null)
                {
                    list = _tiketSourceService.FindAmounts(null);
                    DataCache.SetData("EtTicektAmountList", list);
                }
                return list;
            }
            catch (Exception ex)
            {
                // Errors from creating the proxy or from the service call reach the caller;
                // ComBoxHelper catches them on its worker threads and reports them on the UI
                // thread.
                throw ex;
            }
        }
        /// <summary>
        /// 查询用户平台接口列表
        /// </summary>
        /// <returns></returns>
        public static IList<TicketUserPlatformInfo> FindEtTicketUserPlatformList()
        {
            try
            {
                if (_tiketSourceService == null)
                {
                    _tiketSourceService = ServiceProxyFactory.Create<ITiketSourceService>("CRM");
                }
                // Same cache-then-service pattern as the amount list, with its own cache key.
                IList<TicketUserPlatformInfo> list = DataCache.GetData<IList<TicketUserPlatformInfo>>("EtTicketUserPlatformList");
                if (list == null)
                {
                    list = _tiketSourceService.FindUserPlatforms(null);
                    DataCache.SetData("EtTicketUserPlatformList", list);
                }
                return list;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取单据来源列表
        /// </summary>
        /// <returns></returns>
        public static IList<TicketSourceInfo> FindTicketSourceList()
        {
            try
            {
                if (_tiketSourceService == null)
                {
                    _tiketSourceService = ServiceProxyFactory.Create<ITiketSourceService>("CRM");
                }
                // Same cache-then-service pattern again, keyed separately, so each list is loaded
                // and cached on its own.
                IList<TicketSourceInfo> list = DataCache.GetData<IList<TicketSourceInfo>>("EtTicketTicketSourceList");
                if (list == null)
                {
                    list = _tiketSourceService.FindTicketSources(null);
                    DataCache.SetData("EtTicketTicketSourceList", list);
                }
                return list;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
