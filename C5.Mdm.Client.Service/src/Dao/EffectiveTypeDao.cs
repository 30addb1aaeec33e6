/*
 * Loads the item type list (Id, Name, VolumeWeight) from the MDM service and keeps it in DataCache
 * for 12 hours. FindEffectiveType only forwards to NewFindEffectiveType.
 */
using Arhat.Entity;
using C5.Mdm.Client.Service.IDao;
using C5.Mdm.Service.Contract;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Utility;
using C5.Common.Client;

namespace C5.Mdm.Client.Service.Dao
{
    public class EffectiveTypeDao : IEffectiveTypeDao
    {
        private string baseURL = "";
        public EffectiveTypeDao()
        {
            baseURL = SystemData.GetStringValue("MdmClientUrl");
        }

        public void Store(List<EffectiveTypeInfo> obj)
        {
            ///该方法暂无用处
        }

        public DataTable NewFindEffectiveType()
        {
            DataTable dt = DataCache.GetData<DataTable>("EffectiveTypeDao_FindEffectiveType");
            //如果缓存里面已经为空，调用接口获取
            if (dt != null && dt.Rows.Count > 0) return dt;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                // Empty fallback with the expected columns, kept when the service does not answer
                // with the success message.
                dt = CreateEffectiveTypeTable();
                Dictionary<string, object> dic = new Dictionary<string, object>() {
                { "recordCountPerPage",int.MaxValue},
                { "requestObj", ""}
            };
                var response = BNetHttpHelper.OpenHttpRequest<DataResult, object>(baseURL + "EffectiveType/QueryAll", dic, true);
                if (response.message == "通讯成功")
                {
                    dt = JsonConvert.DeserializeObject<DataTable>(GZipUtil.DecompressString(response.Data.result));
                }
                // Caches even after a failed request; because empty tables count as misses above,
                // a cached empty fallback is refetched on the next call.
                DataCache.SetData("EffectiveTypeDao_FindEffectiveType", dt, DateTimeOffset.Now.AddHours(12));
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Logs elapsed milliseconds for every uncached call, even when the request threw.
                sw.Stop();
                Logger.Write(string.Format("获取件物品类型完成，耗时----【{0}】ms", sw.ElapsedMilliseconds));
            }
        }

        /// <summary>
        /// Columns are added by name only, so each is a string column.
        /// </summary>
        public DataTable CreateEffectiveTypeTable()
        {
            return new DataTable()
            {
                Columns =
                 {
                     "Id",
                     "Name",
                     "VolumeWeight"
                 }
            };
        }

        public DataTable FindEffectiveType()
        {
            return NewFindEffectiveType();
        }
    }
}
