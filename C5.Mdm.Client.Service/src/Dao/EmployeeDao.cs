/*
 * Fetches employee lists from an HTTP service and returns them as DataTables, keeping the
 * full-list results in DataCache for 12 hours; the service address comes from the "javaBaseURL"
 * system setting. Each remote lookup first builds an empty table with CreateEmpTable, then posts a
 * paging dictionary to an /info endpoint. It replaces that table only when the reply message is
 * "success" and the result string is non-empty. The full-list results arrive gzip-compressed,
 * while the partial search parses plain JSON. Both station overloads read and fill the same
 * per-station cache entries, and the FindAllUser overloads only forward to NewFindAllUser.
 */
using C5.Mdm.Client.Service.IDao;
using C5.Mdm.Service.Contract;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.DataAccess;
using NORRAREL.Framework.Client.Net;
using static NORRAREL.SecurityCenter.Core.AuthManager;
namespace C5.Mdm.Client.Service.Dao
{
    public class EmployeeDao :IEmployeeDao
    {
        /// <summary>
        /// Read once in the constructor, so a later change to the setting is not seen by this
        /// instance; every request URL is this value plus an endpoint path.
        /// </summary>
        private string baseURL;
        public EmployeeDao()
        {
            baseURL = C5.Common.Client.SystemData.GetStringValue("javaBaseURL");
        }

        public void Store(List<EmployeeOrgInfo> obj) { }

        /// <summary>
        /// Makes no request: it only copies the shared AuthUserInfo's StationId and LoginName into
        /// its JingangStationId and JingangUserId fields.
        /// </summary>
        public void GetUserInfo()
        {
            NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.JingangStationId = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId;
            NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.JingangUserId = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.LoginName;
        }


        /// <summary>
        /// Performs exactly the same two assignments as GetUserInfo.
        /// </summary>
        public void GetUserInfoForSqlite()
        {
            NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.JingangStationId = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId;
            NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.JingangUserId = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.LoginName;
        }

        /// <summary>
        /// Code-or-name search that returns at most the first page of 10 rows and never touches the
        /// cache, so every call goes to the service.
        /// </summary>
        public DataTable FindPartUser(string codeOrName)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                DataTable data = CreateEmpTable();

                Dictionary<string, object> dic_rq = new Dictionary<string, object> { { "pageSize", 10 }, { "pageNum", "1" }, { "codeOrName", codeOrName } };

                BodyResponse<DataResult> js = BNetHttpHelper.OpenHttpRequest<DataResult, object>(baseURL+ "/info/getEmployees", dic_rq, true);
                // If the message is anything other than "success", or the result is empty, the
                // caller gets the empty 13-column template rather than null.
                if (js.message == "success")
                {
                    string resultJson = js.Data.result;
                    if (!string.IsNullOrEmpty(resultJson))
                    {
                        // The deserialized table replaces the template entirely, so its columns
                        // come from the JSON and not from CreateEmpTable.
                        data = JsonConvert.DeserializeObject<DataTable>(resultJson);

                    }
                }

                return data;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                sw.Stop();
                // Placed in finally so the elapsed time is logged on both return and exception;
                // cache hits in the other lookups return before timing starts and are not logged.
                Logger.Write(string.Format("Elapsed:{0}", sw.ElapsedMilliseconds));
            }
        }

        /// <summary>
        /// A cached table counts as a hit only if it is non-null and has at least one row, so a
        /// cached empty table causes a new request on every call.
        /// </summary>
        public DataTable NewFindAllUser(string stationCode)
        {

            DataTable hadData = DataCache.GetData<DataTable>("NORRAREL.Mdm.FindAllUser." + stationCode);
            if ((hadData != null) && (hadData.Rows.Count > 0))
            {
                return hadData;
            }
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                DataTable data = CreateEmpTable();

                // A pageSize of Int32.MaxValue asks for the whole station's list in a single page.
                Dictionary<string, object> dic_rq = new Dictionary<string, object> { { "pageSize",System.Int32.MaxValue },{ "pageNum","1"},{"stationCode",stationCode} };
                BodyResponse<DataResult> js = BNetHttpHelper.OpenHttpRequest<DataResult, object>(baseURL+"/info/getEmployeesGroup", dic_rq, true);
                if (js.message == "success")
                {
                    string resultJson = js.Data.result;
                    if (!string.IsNullOrEmpty(resultJson))
                    {
                        // The group endpoint's result is a compressed string, so it is
                        // decompressed before JSON parsing.
                        data = JsonConvert.DeserializeObject<DataTable>(GZipUtil.DecompressString(resultJson));
                    }

                }
                // Whatever was built is cached, including the empty template after a failed reply.
                // Example: the service answers "error", and an empty table is stored for 12h. The
                // next call sees 0 rows, skips the cache and asks again, so a failure never
                // sticks.
                DataCache.SetData("NORRAREL.Mdm.FindAllUser." + stationCode, data, DateTimeOffset.Now.AddHours(12));

                return data;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                sw.Stop();
                Logger.Write(string.Format("Elapsed:{0}", sw.ElapsedMilliseconds));
            }
        }
        /// <summary>
        /// With IsCache false the cache read is skipped, but the result is still written back under
        /// the same key the one-argument overload reads, so this overload doubles as a refresh. The
        /// stationId value is sent as "stationCode".
        /// </summary>
        public DataTable NewFindAllUser(string stationId, bool IsCache)
        {
            DataTable cachData = new DataTable();

            if (IsCache)
            {
                cachData = DataCache.GetData<DataTable>("NORRAREL.Mdm.FindAllUser." + stationId);
                if ((cachData != null) && (cachData.Rows.Count > 0))
                {
                    return cachData;
                }
            }


            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                DataTable data = CreateEmpTable();

                Dictionary<string, object> dic_rq = new Dictionary<string, object> { { "pageSize", System.Int32.MaxValue }, { "pageNum", "1" }, { "stationCode", stationId } };
                BodyResponse<DataResult> js = BNetHttpHelper.OpenHttpRequest<DataResult, object>(baseURL+"/info/getEmployeesGroup", dic_rq, true);
                if (js.message == "success")
                {
                    string resultJson = js.Data.result;
                    if (!string.IsNullOrEmpty(resultJson))
                    {
                        data = JsonConvert.DeserializeObject<DataTable>(GZipUtil.DecompressString(resultJson));
                    }

                }
                DataCache.SetData("NORRAREL.Mdm.FindAllUser." + stationId, data, DateTimeOffset.Now.AddHours(12));

                return data;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                sw.Stop();
                Logger.Write(string.Format("Elapsed:{0}", sw.ElapsedMilliseconds));
            }
        }

        /// <summary>
        /// Fetches every employee, with no station filter, from the same endpoint FindPartUser
        /// uses, and caches the result under its own key separate from the per-station entries.
        /// </summary>
        public DataTable NewFindAllUser()
        {
            DataTable hadData = DataCache.GetData<DataTable>("NORRAREL.Mdm.FindAllUserForSiteScan");
            if ((hadData != null) && (hadData.Rows.Count > 0))
            {
                return hadData;
            }
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                DataTable data = CreateEmpTable();
                Dictionary<string, object> dic_rq = new Dictionary<string, object> { { "pageSize", System.Int32.MaxValue }, { "pageNum", "1" }};
                BodyResponse<DataResult> js = BNetHttpHelper.OpenHttpRequest<DataResult, object>(baseURL + "/info/getEmployees", dic_rq, true);
                if (js.message == "success")
                {
                    string resultJson = js.Data.result;
                    if (!string.IsNullOrEmpty(resultJson))
                    {
                        // Here the result is decompressed before parsing, whereas FindPartUser
                        // parses this endpoint's result directly.
                        data = JsonConvert.DeserializeObject<DataTable>(GZipUtil.DecompressString(resultJson));
                    }

                }
                DataCache.SetData("NORRAREL.Mdm.FindAllUserForSiteScan", data, DateTimeOffset.Now.AddHours(12));

                return data;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                sw.Stop();
                Logger.Write(string.Format("Elapsed:{0}", sw.ElapsedMilliseconds));
            }
        }

        /// <summary>
        /// Returns a new, untyped table each call; columns added by name alone default to string
        /// type. It serves as the shape returned when the service gives nothing.
        /// </summary>
        public DataTable CreateEmpTable()
        {
            DataTable result = new DataTable()
            {
                Columns = { "EmployeeId", "JobNumber", "ShowName", "EmployeeSex", "ChildCode", "SortingLineName", "OrgFullName", "OrgAttr", "OrgCode", "OrgName", "OrgLevel", "StationLevel", "JobFullName" }
            };
            return result;
        }


		/// <summary>
		/// These three overloads forward their arguments unchanged to the matching NewFindAllUser
		/// overload.
		/// </summary>
		public DataTable FindAllUser()
		{
			return NewFindAllUser();
		}

		public DataTable FindAllUser(string stationCode)
		{
			return NewFindAllUser(stationCode);
		}

		public DataTable FindAllUser(string stationId, bool IsCache)
		{
			return NewFindAllUser(stationId, IsCache);
		}
	}
}
