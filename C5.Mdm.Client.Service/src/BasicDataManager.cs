/*
 * Checks the server's version records for the station, then pages customer data (type JGZXKH) from
 * the MDM publish service into local storage. The public entry point first posts the locally
 * stored versions to the service and continues only if it returns a non-empty version list. It
 * then downloads only the JGZXKH type, whatever that list contains. Each page request carries a
 * version derived from versionDao, and each returned page is saved through basicDataDao. Progress
 * text is raised through DownloadChanged on the calling thread.
 */
using System;
using System.Collections.Generic;
using C5.Common.Client;
using C5.Mdm.Client.Service.Dao;
using C5.Mdm.Service.Contract;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;

namespace C5.Mdm.Client.Service
{
    public class BasicDataManager
    {
        
        private readonly BasicDataDao basicDataDao;

        private readonly VersionDao versionDao;
        private BasicDataType downloadType;

        public BasicDataManager()
        {
            basicDataDao = new BasicDataDao();
            versionDao = new VersionDao();
        }
        #region 事件
        public delegate void DownloadChangeEventHandler(string message);
        public event DownloadChangeEventHandler DownloadChanged;

        public delegate void DownloadCompleteEventHandler(bool success, Exception ex );
        #endregion 事件
        /// <summary>
        /// 下载一次只需请求一次服务
        /// </summary>
        public void DownloadAllByOneVersionRequestNoInThread()
        {
            // Runs outside any try block, so a failure while fetching versions propagates to the
            // caller.
            List<MdmVersionInfo> mdmVersionInfos = GetAllServiceVersion();
            if (mdmVersionInfos != null && mdmVersionInfos.Count>0)//成功返回的表记录行数（没有同步的数据不算数）
            {
                string lineSep = "【华丽的分割线】";
                var type = BasicDataType.JGZXKH;
                OnDownloadChanged("/>/>/>/>同步" + lineSep + "客户数据<");
                DownloadAndSave(type);
            }
        }

        private void DownloadAndSave(BasicDataType type)
        {
            try
            {
                if (type == BasicDataType.JGZXKH)
                {
                    // Skips the download only when this configuration value is exactly "是"; any
                    // other value, including a missing one, downloads.
                    string noneNewDownload = C5.Common.Client.SystemData.GetStringValue("网络配置", "网点客户资料不更新");
                    if (noneNewDownload == "是")
                    {
                        OnDownloadChanged("配置：网点客户资料不更新,更新跳过");
                    }
                    else
                    {
                        DownloadAndSavePage<CustomerInfo>(type,
                            DownloadVersionType.ReduceOne,
                            "MdmPublishService.svc/GetCustomerInfos");
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while paging or saving is handed to the client exception policy and
                // does not reach the caller; pages stored before the failure stay stored.
                ExceptionHelper.HandleException(e, PolicyEmnu.ClientPolicy);
            }
        }

        /// <summary>
        /// 分页下载不同类型的数据
        /// </summary>
        private void DownloadAndSavePage<T>(BasicDataType type, DownloadVersionType downloadVersionType, string url)
        {

            // Service URLs are built by concatenating the AUTH_SERVICE_URL setting with a relative
            // path without adding a separator, so the setting must end with one.
            BasicDataRequest request = new BasicDataRequest()
            {
                StationCode = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId,
                ModuleName = type.ToString()
            };
            MdmVersionInfo mdmVersionInfo = new MdmVersionInfo()
            {
                StationCode = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId,
                BasicDataType = type.ToString()
            };

            string urlBase = BaseRegularSettings.Instance().GetString("AUTH_SERVICE_URL");
            var urlTemp = urlBase + url;
            BasicDataResponse<T> response;
            var diji = 0;
            do
            {
                string newBaseRecord = "【华丽的分割线】";
                // The first page gets no page label; on the second pass diji is 1, so the label
                // reads page 2.
                if (diji != 0)
                {
                    OnDownloadChanged("/>/>/>/>同步" + newBaseRecord + $"第{diji + 1}页<");
                }

                diji++;

                //版本相关
                if (downloadVersionType == DownloadVersionType.All)
                {
                    request.Version = -11;
                }
                else
                {
                    // Re-reads the stored version before every page rather than keeping it across
                    // pages. With ReduceOne, a stored 5 is sent as 4, while a stored 0 or a
                    // negative value such as -3 becomes -11. With All, -11 is always sent.
                    request.Version = versionDao.GetVersion(mdmVersionInfo);
                    if (request.Version == 0)
                    {
                        request.Version = -11;
                    }
                    else if (downloadVersionType == DownloadVersionType.ReduceOne)
                    {
                        if (request.Version > 0)
                        {
                            request.Version = request.Version - 1;
                        }
                        else
                        {
                            request.Version = -11;
                        }
                    }
                }
                //长链接包括http+json(传url和请求类)
                response = HttpHelper.SendJsonData<BasicDataResponse<T>>(urlTemp, request);

                //更新数据
                if (response.RetVal == 1 && response.SyncRecords != null && response.SyncRecords.Count > 0)
                {
                    string hasNextPage = "";
                    if (response.HavaNextPage == 1)
                    {
                        hasNextPage = ",还有下一页数据";
                    }
                    OnDownloadChanged("同步" + newBaseRecord + response.SyncRecords.Count + "条数据" + hasNextPage);

                    basicDataDao.StoreBasicData(type, response.SyncRecords);
                }

                //是否还有下一页
            } while (response.HavaNextPage == 1);

        }

        /// <summary>
        /// 获取服务端记录的基础数据的最新版本
        /// </summary>
        private List<MdmVersionInfo> GetAllServiceVersion()
        {
            string urlBase = BaseRegularSettings.Instance().GetString("AUTH_SERVICE_URL");
            string url = urlBase + "MdmPublishService.svc/GetAllServiceVersion";

            //传参数
            MdmVersionInfo mdmVersionInfo = new MdmVersionInfo()
            {
                StationCode = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId,
                BelongModule = "jgzxkh"
            };

            //本地版本
            var serviceMdmVersions = versionDao.GetAllVersion(mdmVersionInfo);

            // With no local versions, sends a single jgzxkh placeholder at version 0, so the
            // request never carries an empty list.
            if (serviceMdmVersions.Count <= 0)
            {
                //如果全部是空，赋值：
                MdmVersionInfo m = new MdmVersionInfo();
                m.StationCode = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId;
                m.BasicDataType = "jgzxkh";
                m.Version = 0;
                serviceMdmVersions.Add(m);
            }


            //1个实体
            VersionRequest<MdmVersionInfo> request = new VersionRequest<MdmVersionInfo>()
            {
                VersionRecords = serviceMdmVersions
            };

            //长链接包括http+json(传url和请求类)
            VersionResponse<MdmVersionInfo> response =
                HttpHelper.SendJsonData<VersionResponse<MdmVersionInfo>>(url, request);


            return response.VersionRecords;
        }



        private void OnDownloadChanged(string message)
        {
            // With no subscribers, progress messages are simply dropped.
            if (this.DownloadChanged != null)
            {
                DownloadChanged(message);
            }
        }
    }
}
