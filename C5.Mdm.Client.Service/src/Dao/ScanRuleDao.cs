/*
 * Loads the barcode scan rules from the master-data service configured under mdm_service_url and
 * keeps them in DataCache under scanruleinit for twelve hours. FindScanRole only forwards to
 * NewFindScanRole, which serves the cached list when it holds rules and otherwise downloads,
 * decompresses and caches the full rule list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using C5.Common.Client;
using Arhat.Cache;
using C5.Mdm.Service.Contract;
using NORRAREL.Framework.Client.Net;
using System.Runtime.Caching;
using Newtonsoft.Json;
using System.Diagnostics;
using NORRAREL.Framework.Core;
using System.IO.Compression;
using C5.Mdm.Client.Service.IDao;

namespace C5.Mdm.Client.Service.Dao
{
    /// <summary>
    /// 扫描规则DAO组件
    /// desc:扫描规则DAO组件
    /// </summary>
    public class ScanRuleDao : IScanRuleDao
    {
        /// <summary>
        /// mds服务器
        /// </summary>
        string baseURL;
        public ScanRuleDao()
        {
            baseURL = SystemData.GetStringValue("mdm_service_url");
        }

        public void Store(List<ScanRuleInfo> obj)
        {
        }

        #region 获取扫描规则信息
        public List<ScanRuleInfo> NewFindScanRole()
        {
            // A null or empty cached list counts as a miss, so caching an empty result does not
            // stop the next call from asking the service again.
            List<ScanRuleInfo> scanRuleData = DataCache.GetData<List<ScanRuleInfo>>("scanruleinit");
            if (scanRuleData != null && scanRuleData.Count > 0)
            {
                return scanRuleData;
            }
            //B端时间检测
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                //解析
                Dictionary<string, object> paramadic = new Dictionary<string, object>()
                {
                    {"pageSize",int.MaxValue},{"organizationTypeId","10"}
                };
                BodyResponse<DataResult> resData = BNetHttpHelper.OpenHttpRequest<DataResult, object>(baseURL + "/api/v1/barcodecommonrule/mdm/queryAll", paramadic, true);
                if (resData.message == "OK")
                {
                    // The reply carries the rule list as a gzip-compressed JSON string, which is
                    // decompressed before deserialization.
                    scanRuleData = JsonConvert.DeserializeObject<List<ScanRuleInfo>>(GZipUtil.DecompressString(resData.Data.result));
                }
                //结果为空时：直接设置缓存（响应速度）
                DataCache.SetData("scanruleinit", scanRuleData, DateTimeOffset.Now.AddHours(12));
                // When the reply is not OK, the value cached and returned is whatever the cache
                // lookup gave, null or an empty list.
                return scanRuleData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                //C端时间检测
                sw.Stop();
                // Logged in finally, so a failed request still records its elapsed time.
                Logger.Write(string.Format("<scanruleDao>Find data query completed in {0} ms", sw.ElapsedMilliseconds));
            }
        }
        #endregion

        #region 获取扫描规则信息
        public List<ScanRuleInfo> FindScanRole()
        {
            return this.NewFindScanRole();
        }
        #endregion
    }
}
