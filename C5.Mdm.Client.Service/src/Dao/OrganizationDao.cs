/*
 * Fetches organization records from the master-data service at the URL configured under
 * mdm_service_url and returns them as DataTables or ShareOrgInfo lists. The full organization
 * table comes from NewFindOrg, which downloads a gzip-compressed JSON payload, fills in missing
 * columns through AddDefaultColumn and keeps the table in DataCache for twelve hours. Most lookups
 * (subordinate sites, ID by code, provincial centers, contact by code) then filter that one cached
 * table through its DefaultView. The keyword, by-code and by-district queries go to the service on
 * every call and are not cached. Center-code lists are cached separately, one entry per center
 * code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO.Compression;
using System.Linq;
using Newtonsoft.Json;
using C5.Common.Client;
using Arhat.Cache;
using C5.Mdm.Service.Contract;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using C5.Mdm.Client.Service.IDao;
using System.Runtime.Caching;
using NORRAREL.Framework.Utility;

namespace C5.Mdm.Client.Service.Dao
{
    /// <summary>
    /// desc:机构DAO组件
    /// </summary>
    public class OrganizationDao : IOrganizationDao
    {
        /// <summary>
        /// Service root, read from configuration once in the constructor; every request appends an
        /// endpoint path to it.
        /// </summary>
        private string baseURL;
        public OrganizationDao()
        {
            baseURL = SystemData.GetStringValue("mdm_service_url");
        }

        public void Store(List<OrganizationInfo> obj)
        {
        }

        public DataTable FindOrg()
        {
            // Gives the same result as NewFindOrg, cache included.
            return NewFindOrg();
        }

        /// <summary>
        /// 根据站点编号或者网点名称模糊查询
        /// </summary>
        /// <param name="codeOrName"></param>
        /// <returns></returns>
        public DataTable FindPartOrg(string codeOrName)
        {
            //B端时间检测
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                DataTable table = CreateOrgTable();
                // Caps the keyword search at 10 rows of organization type "10".
                Dictionary<string, object> paramadic = new Dictionary<string, object>()
                {
                    {"pageSize",10},{"organizationTypeId","10"},{"keyword",codeOrName}
                };
                BodyResponse<DataResult> resData = BNetHttpHelper.OpenHttpRequest<DataResult, object>(baseURL + "/api/v1/organization/mdm/queryOneOrFullByPinYin", paramadic, true);
                // A non-OK message or an empty result string leaves the empty nine-column table
                // from CreateOrgTable as the result. The payload here is plain JSON, not gzip, and
                // AddDefaultColumn is not applied, so the columns are whatever the service sends.
                if (resData.message == "OK" && !string.IsNullOrEmpty(resData.Data.result))
                {
                    table = JsonConvert.DeserializeObject<DataTable>(resData.Data.result);
                }
                return table;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                //C端时间检测
                sw.Stop();
                // Runs in finally, so the elapsed time is logged even when the request throws.
                Logger.Write(string.Format("<OrganizationDao>FindPartOrg data query completed in {0} ms", sw.ElapsedMilliseconds));
            }
        }
      

        #region 获取机构信息
        public DataTable NewFindOrg()
        {
            // Every caller gets back the same cached table object; a missing or zero-row entry
            // counts as a miss, so a cached empty table triggers a new download.
            DataTable dataTable = DataCache.GetData<DataTable>("OrganizationDao_NewFindOrg");

            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                return dataTable;
            }

            //B端时间检测
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                dataTable = CreateOrgTable();
                // pageSize int.MaxValue asks for the whole list in a single page.
                Dictionary<string, object> paramadic = new Dictionary<string, object>()
                {
                     {"pageSize",int.MaxValue},{"organizationTypeId","10"}
                };
                BodyResponse<DataResult> resBody = HttpUtils.doPost<DataResult, object>(baseURL + "/api/v1/organization/queryFullmdm", paramadic, true);
                if (resBody.message == "OK")
                {
                    // The full list arrives gzip-compressed, so the result string is decompressed
                    // before JSON deserialization.
                    dataTable = JsonConvert.DeserializeObject<DataTable>(GZipUtil.DecompressString(resBody.Data.result));
                    AddDefaultColumn(ref dataTable);
                    // Absolute expiry twelve hours from now; only an OK response is cached.
                    DataCache.SetData("OrganizationDao_NewFindOrg", dataTable, DateTimeOffset.Now.AddHours(12));
                }
                else
                {
                    // On a non-OK reply the empty fallback table also gets the default columns and
                    // is returned uncached, so the next call asks the service again.
                    AddDefaultColumn(ref dataTable);
                }

                return dataTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                //C端时间检测
                sw.Stop();
                Logger.Write(string.Format("<OrganizationDao>NewFindOrg data query completed in {0} ms", sw.ElapsedMilliseconds));
            }
        }

        /// <summary>
        /// 不解压的
        /// </summary>
        /// <returns></returns>
        public DataTable NewFindOrgNoEncrypt()
        {
            // Decompresses exactly as NewFindOrg does and reads and writes the same cache key, so
            // whichever of the two runs first fills the cache for the other; its log line also
            // carries the NewFindOrg label.
            DataTable dataTable = DataCache.GetData<DataTable>("OrganizationDao_NewFindOrg");

            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                return dataTable;
            }

            //B端时间检测
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                dataTable = CreateOrgTable();
                Dictionary<string, object> paramadic = new Dictionary<string, object>()
                {
                     {"pageSize",int.MaxValue},{"organizationTypeId","10"}
                };
                BodyResponse<DataResult> resBody = HttpUtils.doPost<DataResult, object>(baseURL + "/api/v1/organization/queryFullmdm", paramadic, true);
                if (resBody.message == "OK")
                {
                    dataTable = JsonConvert.DeserializeObject<DataTable>(GZipUtil.DecompressString(resBody.Data.result));
                    AddDefaultColumn(ref dataTable);
                    DataCache.SetData("OrganizationDao_NewFindOrg", dataTable, DateTimeOffset.Now.AddHours(12));
                }
                else
                {
                    AddDefaultColumn(ref dataTable);
                }
                return dataTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                //C端时间检测
                sw.Stop();
                Logger.Write(string.Format("<OrganizationDao>NewFindOrg data query completed in {0} ms", sw.ElapsedMilliseconds));
            }
        }
        #endregion

        #region 根据机构编码查询机构信息
        public DataTable FindOrgByCode(string orgCode)
        {
            //B端时间检测
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                DataTable table = CreateOrgTable();
                Dictionary<string, object> paramadic = new Dictionary<string, object>()
                {
                    {"pageSize",int.MaxValue},{"organizationTypeId","10"},{"code",orgCode}
                };
                // Same endpoint as NewFindOrg but filtered by code and sent through
                // BNetHttpHelper; the result is read as plain JSON without decompression, and
                // nothing is cached, so each call reaches the service.
                BodyResponse<DataResult> resData = BNetHttpHelper.OpenHttpRequest<DataResult, object>(baseURL + "/api/v1/organization/queryFullmdm", paramadic, true);
                if (resData.message == "OK")
                {
                    table = JsonConvert.DeserializeObject<DataTable>(resData.Data.result);
                    AddDefaultColumn(ref table);
                }
                return table;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                //C端时间检测
                sw.Stop();
                Logger.Write(string.Format("<OrganizationDao>FindOrgByCode data query completed in {0} ms", sw.ElapsedMilliseconds));
            }
        }
        #endregion

        #region 根据网点区域ID查询机构
        /// <summary>
        /// 根据网点区域ID查询机构
        /// </summary>
        /// <param name="districtId">网点区域ID</param>
        /// <returns></returns>
        public DataTable FindOrgByDistrictId(string districtId)
        {
            // Stays null when the reply is not OK, so callers get null rather than an empty table
            // in that case.
            DataTable dataTable = null;
            //B端时间检测
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                Dictionary<string, object> paramadic = new Dictionary<string, object>()
                {
                    {"districtId",districtId}
                };
                BodyResponse<DataResult> resData = BNetHttpHelper.OpenHttpRequest<DataResult, object>(baseURL + "/api/v1/organization/queryAllByDistrictId", paramadic, true);
                if (resData.message == "OK")
                {
                    // District results are gzip-compressed like the full list.
                    dataTable = JsonConvert.DeserializeObject<DataTable>(GZipUtil.DecompressString(resData.Data.result));

                    AddDefaultColumn(ref dataTable);
                }
                return dataTable;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                // The bare throw rethrows with the original stack trace after the exception is
                // printed to the console.
                throw;
            }
        }
        #endregion


        /// <summary>
        /// 添加缺失列
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public static void AddDefaultColumn(ref DataTable dataTable)
        {
            // Each column is added only when absent, so repeated calls, or a table that already
            // has these columns, change nothing. Rows added later get the defaults below: "0" for
            // INITIALS, "Z" for both sort columns and 0 for the double columns X and Y; the first
            // three string columns have no default.
            if (!dataTable.Columns.Contains("SHORTNAME"))
            {
                dataTable.Columns.Add(new DataColumn() { ColumnName = "SHORTNAME", DataType = typeof(string) });
            }
            if (!dataTable.Columns.Contains("REGIONCODE"))
            {
                dataTable.Columns.Add(new DataColumn() { ColumnName = "REGIONCODE", DataType = typeof(string) });
            }
            if (!dataTable.Columns.Contains("WAYBILLAREACODE"))
            {
                dataTable.Columns.Add(new DataColumn() { ColumnName = "WAYBILLAREACODE", DataType = typeof(string) });
            }
            if (!dataTable.Columns.Contains("INITIALS"))
            {
                dataTable.Columns.Add(new DataColumn() { ColumnName = "INITIALS", DataType = typeof(string), DefaultValue = "0" });
            }
            if (!dataTable.Columns.Contains("SORT_INITIALS"))
            {
                dataTable.Columns.Add(new DataColumn() { ColumnName = "SORT_INITIALS", DataType = typeof(string), DefaultValue = "Z" });
            }
            if (!dataTable.Columns.Contains("SORT_SHORTNAME"))
            {
                dataTable.Columns.Add(new DataColumn() { ColumnName = "SORT_SHORTNAME", DataType = typeof(string), DefaultValue = "Z" });
            }
            if (!dataTable.Columns.Contains("X"))
            {
                dataTable.Columns.Add(new DataColumn() { ColumnName = "X", DataType = typeof(double), DefaultValue = 0 });
            }
            if (!dataTable.Columns.Contains("Y"))
            {
                dataTable.Columns.Add(new DataColumn() { ColumnName = "Y", DataType = typeof(double), DefaultValue = 0 });
            }
        }

        #region 获取所有机构信息带权限
        public IList<ShareOrgInfo> FindOrgByCenterCode(string centerCode)
        {
            try
            {
                // The cache is keyed per center; for example, centerCode "A1" uses
                // "mdm_organization_list_A1". An empty cached list counts as a miss.
                IList<ShareOrgInfo> mdmOrgList = DataCache.GetData<IList<ShareOrgInfo>>("mdm_organization_list_" + centerCode);
                if (mdmOrgList != null && mdmOrgList.Count > 0)
                {
                    return mdmOrgList;
                }
                // organizationTypeId is sent here as the integer 1, not the string "10" used by
                // the other queries.
                BodyResponse<NORRAREL.SecurityCenter.Core.StationManger.BodyRespData<ShareOrgInfo>> resData = BNetHttpHelper.OpenHttpRequest<NORRAREL.SecurityCenter.Core.StationManger.BodyRespData<ShareOrgInfo>, object>(baseURL + "/api/v1/organization/queryFullByCenterCode", new Dictionary<string, object>() 
                {
                    {"centerCode",centerCode},
                    {"pageSize",int.MaxValue},{"organizationTypeId",1}
                }, true);
                if (resData.message == "OK" && resData.Data != null)
                {
                    List<ShareOrgInfo> list = resData.Data.items;
                    // Only a successful reply with data is cached for twelve hours; any other
                    // reply returns a fresh empty list that is not cached.
                    DataCache.SetData("mdm_organization_list_" + centerCode, list, DateTimeOffset.Now.AddHours(12));
                    return list;
                }
                else
                {
                    return new List<ShareOrgInfo>();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 获取所有机构信息带权限
        public IList<ShareOrgInfo> FindOrgByCenterCode(string centerCode, string assistType)
        {
            // Reads through the per-center cache first, then keeps only organizations whose
            // permissions contain assistType; ToList builds a new list, so the cached list keeps
            // all its entries.
            IList<ShareOrgInfo> mdmOrgList = this.FindOrgByCenterCode(centerCode);
            if (mdmOrgList != null && mdmOrgList.Count > 0)
            {
                return mdmOrgList.Where(p =>p.permissions.Contains(assistType)).ToList();
            }
            else
            {
                return new List<ShareOrgInfo>();
            }
        }
        #endregion

        #region 建立临时列

        public DataTable CreateOrgTable()
        {
            // The collection initializer adds nine string-typed columns. This is the empty shape
            // returned when a query fails, and it has no CODE or PARENTIDPATH column.
            DataTable dataTable = new DataTable
            {
                Columns =
                    {
                        "ID",
                        "ORGNAME", 
                        "ORGCODE",
                        "REGIONCODE", 
                        "ADDRESS",
                        "WORKTIME",
                        "MANAGER",
                        "SHORTNAME",
                        "BASICPOSTCODE"
                    }
            };
            return dataTable;
        }


        #endregion

        #region 根据站点编号查询该站点下设置的下级网点

        public DataTable NewFindDownOrg(string stationCode)
        {
            DataTable orgTable = this.NewFindOrg();
            // The fallback table from a failed NewFindOrg lacks CODE and PARENTIDPATH, so it is
            // not filtered; Clone returns an empty table with the same columns instead.
            if (!orgTable.Columns.Contains("CODE") || !orgTable.Columns.Contains("PARENTIDPATH"))
            {
                return orgTable.Clone();
            }
            DataView dataView = orgTable.DefaultView;
            // FindIdByCode runs while the filter string is built and sets its own CODE filter on
            // the same cached view; the assignment made afterwards replaces that filter. Example:
            // a station whose ID is 25 keeps rows whose PARENTIDPATH starts with "25|", while an
            // unknown code gives an empty ID and the pattern '|%'.
            dataView.RowFilter = string.Format("PARENTIDPATH like '{0}|%'", FindIdByCode(stationCode));
            // ToTable copies the filtered rows into a new table, so the caller gets rows apart
            // from the cached table.
            return dataView.ToTable();
        }

        #endregion

        #region 根据站点编号查询下级网点，查询的机构列表不返回时间证明机构

        /// <summary>
        /// 根据站点编号查询所下属网点
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        public DataTable FindDownOrg(string stationCode)
        {
            return this.NewFindDownOrg(stationCode);
        }

        #endregion

        #region 根据站点编码查ID

        /// <summary>
        /// 根据站点编码查ID
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public string FindIdByCode(string code)
        {
            DataView dataView = this.NewFindOrg().DefaultView;
            // Filters the shared cached view by CODE; the first matching row's ID is returned as
            // text, and an empty string is returned when no row matches.
            dataView.RowFilter = string.Format("CODE='{0}'", code);

            DataTable orgIdTable = dataView.ToTable();
            if (orgIdTable.Rows.Count > 0)
            {
                return orgIdTable.Rows[0]["ID"].ToString();
            }

            return string.Empty;
        }

        #endregion

        #region 查询省管理中心、省会中心

        public DataTable NewFindProvManage(string code)
        {
            DataView dataView = this.NewFindOrg().DefaultView;
            // AND binds tighter than OR, so this reads as (ORGTYPEID 11 or 12 and under the code's
            // ID) or ID equal to the empty string; the trailing clause adds any row whose ID is
            // empty.
            dataView.RowFilter = string.Format(@"ORGTYPEID in(11,12) and PARENTIDPATH like '{0}|%'", FindIdByCode(code)) + " or ID=''";
            return dataView.ToTable();
        }
        #endregion

        #region 查询省管理中心、省会中心

        public DataTable FindProvManage(string code)
        {
            return this.NewFindProvManage(code);
        }
        #endregion

        #region 根据父机构编码查询父机构
        public DataTable NewFindContactByCode(string stationCode)
        {
            DataView dataView = this.NewFindOrg().DefaultView;
            // Filters the cached full table, whereas FindContactByCode queries the service.
            dataView.RowFilter = string.Format("CODE='{0}'", stationCode);
            return dataView.ToTable();
        }

        #endregion

        #region 根据父机构编码查询父机构
        /// <summary>
        /// 根据编码查询单个机构
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        public DataTable FindContactByCode(string stationCode)
        {
            // Goes to the service through FindOrgByCode instead of filtering the cached table as
            // NewFindContactByCode does.
            return FindOrgByCode(stationCode);
        }
        #endregion
    }
}
