/*
 * Client-side lookups over organization (station) data, all routed through one shared static DAO
 * that the static constructor creates before any member runs. Most methods call FindOrg, wrap the
 * returned table in a new DataView, and set a RowFilter assembled from station type constants,
 * codes, ids, names or paths. They then return a copied table, the first matching row view, a
 * single column value, or null (FindOrgName returns an empty string). A few methods call the DAO
 * directly by code or by the current user's station. FindOrgAllShare also merges stations fetched
 * over HTTP by GetAllShareService into the full table.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using C5.Common;
using NORRAREL.Framework.Client.Net;
using C5.Common.Client;
using C5.Mdm.Client.Service.IDao;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;


#endregion

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// Holds no instance state; every member is static and shares only the OrganizationDao field.
    /// </summary>
    public class OrgDataService
    {
        /// <summary>
        /// Every query in this class goes through this field. Because it is public and not
        /// readonly, assigning it elsewhere changes the data source for every method at once.
        /// </summary>
        public static IOrganizationDao OrganizationDao;

        /// <summary>
        /// Runs once, before the first use of any member; if CreateInstance throws, the runtime
        /// reports a TypeInitializationException on every later access to the class.
        /// </summary>
        static OrgDataService()
        {            
            OrganizationDao = MdmDaoFactory.CreateInstance<IOrganizationDao>();
        }

        /// <summary>
        /// 网点类型
        /// </summary>
        /// <returns></returns>
        public static DataTable GetStationType()
        {
            // Builds a fixed in-memory lookup table of station type codes and display names
            // without touching the DAO; a fresh table is returned on each call, so callers may
            // change it freely.
            DataTable dataTableStaiton = new DataTable();
            dataTableStaiton.TableName = "StationType";
            dataTableStaiton.Columns.Add(new DataColumn("StationType_Code", typeof (String)));
            dataTableStaiton.Columns.Add(new DataColumn("StationType_Name", typeof (String)));
            
            // NewRow gives rows with the table's two-column schema, but they stay detached until
            // Rows.Add; the order of the Add calls below is the row order callers see.
            DataRow drStaiton1 = dataTableStaiton.NewRow();
            DataRow drStaiton2 = dataTableStaiton.NewRow();
            DataRow drStaiton3 = dataTableStaiton.NewRow();
            DataRow drStaiton4 = dataTableStaiton.NewRow();
            DataRow drStaiton5 = dataTableStaiton.NewRow();
            DataRow drStaiton6 = dataTableStaiton.NewRow();
            DataRow drStaitonO = dataTableStaiton.NewRow();
            DataRow drStaitonG = dataTableStaiton.NewRow();
            drStaiton1["StationType_Code"] = StationIdType.SUB_BRANCH;
            drStaiton2["StationType_Code"] = StationIdType.BRANCH;
            drStaiton3["StationType_Code"] = StationIdType.FRANCHISEE;
            // Two codes are string literals rather than StationIdType constants; they are stored
            // exactly as written.
            drStaiton4["StationType_Code"] = "8";
            drStaiton5["StationType_Code"] = StationIdType.BRANCH_BANK;
            drStaiton6["StationType_Code"] = "0";
            drStaitonO["StationType_Code"] = StationIdType.STORE;
            drStaitonG["StationType_Code"] = StationIdType.CENTRAL;
            drStaiton1["StationType_Name"] = "分公司";
            drStaiton2["StationType_Name"] = "网点";
            drStaiton3["StationType_Name"] = "加盟商";
            drStaiton4["StationType_Name"] = "储备加盟商";
            drStaiton5["StationType_Name"] = "同业";
            drStaiton6["StationType_Name"] = "加盟银行";
            drStaitonO["StationType_Name"] = "自营点";
            drStaitonG["StationType_Name"] = "中转中心";
            dataTableStaiton.Rows.Add(drStaiton1);
            dataTableStaiton.Rows.Add(drStaiton2);
            dataTableStaiton.Rows.Add(drStaiton3);
            dataTableStaiton.Rows.Add(drStaiton4);
            dataTableStaiton.Rows.Add(drStaiton5);
            dataTableStaiton.Rows.Add(drStaiton6);
            dataTableStaiton.Rows.Add(drStaitonO); 
            dataTableStaiton.Rows.Add(drStaitonG);
            return dataTableStaiton;
        }

        /// <summary>
        /// 根据网点和CODE模糊查询网点信息
        /// </summary>
        /// <param name="codeOrName"></param>
        /// <returns></returns>
        public static DataTable FindPartOrg(string codeOrName)
        {
            // The search text is passed on unchanged; how partial matching works is decided by the
            // DAO.
            return OrganizationDao.FindPartOrg(codeOrName);
        }


        /// <summary>
        /// 查询所有站点
        /// </summary>
        /// <returns></returns>
        public static DataTable FindOrg()
        {
            return OrganizationDao.FindOrg();
        }

        /// <summary>
        /// 按中心查询站点
        /// </summary>
        public static IList<ShareOrgInfo> FindOrgByCenterCode(string centerCode, string assistType)
        {
            return OrganizationDao.FindOrgByCenterCode(centerCode, assistType);
        }

        /// <summary>
        /// 查询所有中转中心
        /// </summary>
        public static DataTable FindTransferCenter()
        {
            // Unlike the other filters, this sets RowFilter on the returned table's own
            // DefaultView rather than on a new DataView, so that table's default view keeps the
            // filter afterwards. It matches the literal '11' and returns an empty table, not null,
            // when nothing matches.
            DataView dataViewCenter = OrganizationDao.FindOrg().DefaultView;
            dataViewCenter.RowFilter = " Station_Type_Id = '11' ";
            return dataViewCenter.ToTable();
        }

        /// <summary>
        /// 按网点AREA查询
        /// </summary>
        /// <param name="districId">网点所在的地区ID</param>
        public static DataTable FindOrgByAreaId(string districId)
        {
            // Goes straight to the DAO and returns its whole table, whereas FindOrgByDistrictId
            // below filters FindOrg locally and returns a single row.
            return OrganizationDao.FindOrgByDistrictId(districId);
        }


        /// <summary>
        /// 获取所有共享库网点
        /// </summary>
        /// <returns></returns>
        public static DataTable FindOrgAllShare()
        {

            // New rows are added directly to the table returned by FindOrg, so the DAO's table is
            // extended rather than copied. If GetAllShareService returns null, that table is
            // returned unchanged.
            DataTable dtAll = OrganizationDao.FindOrg();
            //所有网点
            AllShareResp response = GetAllShareService();

            if (response != null)
            {
                foreach (AllShareRespInfo allInfo in response.list)
                {
                    // The existence check also sees rows added earlier in this loop. For example,
                    // response codes A, A, B against a table that already holds B add exactly one
                    // row, for A.
                    if (dtAll.Select(" station_code='" + allInfo.code + "' ").Length < 1)
                    {

                        // The share service supplies only code and name; station_id copies the
                        // code so lookups by id or by code find the same row, and the remaining
                        // columns get fixed placeholder values.
                        DataRow insertRow = dtAll.NewRow();
                        insertRow["station_code"] = allInfo.code;
                        insertRow["station_id"] = allInfo.code;
                        insertRow["station_name"] = allInfo.name;
                        insertRow["Owning_Branch_Id"] = "0";
                        insertRow["Qualification_Warn_Value"] = "10000";
                        insertRow["Mdm_Version_No"] = "1000";
                        insertRow["Station_Type_Id"] = "";
                        insertRow["Area_Id"] = "";
                        dtAll.Rows.Add(insertRow);

                       
                    }
                }
            }

            return dtAll;

        }

        /// <summary>
        /// Outcomes: status "1" returns response.Data. Any other status throws with the server
        /// message, which the catch below handles at once and turns into null. A null response
        /// returns null without any UI handling. Callers therefore only ever see data or null.
        /// </summary>
        public static AllShareResp GetAllShareService()
        {
            try
            {                
                // The base address comes from the "C5" service configuration entry; a failing
                // lookup here is caught by the handler below.
                string requestUrl = ServiceConfigs.GetServiceElement("C5").ServiceAddress + "/sharestation/GetShareStationByStatus";
                // The request body reuses the response-info type and sends only its code field,
                // set to an empty string.
                AllShareRespInfo request = new AllShareRespInfo();
                request.code = "";
                BodyResponse<AllShareResp> response =
                    EncryptHttpHelper.OpenHttpRequest<AllShareResp, AllShareRespInfo>(requestUrl, request);
                // The inner null check separates the two failure kinds: a reply with a bad status
                // raises its message, while a missing reply just yields null.
                if (response == null || (response != null && response.status != "1"))
                {
                    if (response != null)
                    {
                        throw new Exception(response.message);
                    }
                    return null;
                }
                else if (response.status == "1")
                {
                    return response.Data;
                }
                return null;
            }
            catch (Exception e)
            {
                // Errors go to the UI exception handler instead of propagating, so callers cannot
                // tell a failed call from an empty reply.
                NORRAREL.Framework.Client.CoreManager.CommonUI.HandleUIException(e);
                return null;
            }
        }


        /// <summary>
        /// 按代码获取省区转移数据
        /// </summary>
        public static DataTable FindProvManageByCode(string code)
        {
            return OrganizationDao.FindProvManage(code);
        }
        
        /// <summary>
        /// 查找本省及下级网点
        /// </summary>
        public static DataTable FindUpProvinceAndDownOrg()
        {
            // If the first result is null or has no rows, FindDownOrg is called exactly once more.
            // A second empty table is still filtered and returned as an empty table; null comes
            // back only when the second call also returns null.
            DataTable dt = FindDownOrg();
            if (dt == null || dt.Rows.Count == 0)
            {
                dt = FindDownOrg();
            }

            if (dt != null)
            {
                // A new DataView leaves dt.DefaultView untouched, and ToTable copies only the
                // matching rows into a new table with the same columns.
                DataView dataViewOrg = new DataView(dt);
                dataViewOrg.RowFilter = string.Format(" station_type_id = '{0}' or station_type_id = '{1}' ",
                                                      StationType.REGION_MANAGE, StationType.MANAGE_AREA);
                return dataViewOrg.ToTable();
            }
            return null;
        }
        /// <summary>
        /// 查找用户权限范围内的网点  use by query
        /// </summary>
        /// <returns></returns>
        public static DataTable FindDownOrg()
        {
            // The scope is the logged-in user's station id, so AuthManager.AuthUserInfo must be
            // set before this is called; if it is null, the property access throws.
            return OrganizationDao.FindDownOrg(AuthManager.AuthUserInfo.StationId);
        }

        /// <summary>
        /// 查找所有管理区
        /// </summary>
        public static DataTable FindManageOrg()
        {
            // This is the pattern used by most methods below: the full table, a private DataView,
            // a filter, and a copy. Null means either that FindOrg gave null or that no row
            // matched, so callers must check for null rather than expect an empty table.
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                // Column names in filters are looked up case-insensitively when unambiguous, which
                // is why station_type_id here and Station_Type_Id elsewhere reach the same column.
                dataView.RowFilter = " station_type_id in ( '" + StationType.HEAD + "','" + StationType.MANAGE_AREA +
                                     "' ) ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return dataView.ToTable();
                }
            }
            return null;
        }

        /// <summary>
        /// 查找所有省区
        /// </summary>
        public static DataTable FindRegionManageOrg()
        {
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                // The same filter as FindManageOrg plus REGION_MANAGE, so its result always
                // contains FindManageOrg's rows.
                dataView.RowFilter = " station_type_id in ( '" + StationType.HEAD + "','" + StationType.MANAGE_AREA +
                                     "','" + StationType.REGION_MANAGE + "' ) ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return dataView.ToTable();
                }
            }
            return null;
        }

        /// <summary>
        /// 查找所有部区   use by query
        /// </summary>
        public static DataTable FindManagerDownOrg()
        {
            // Unlike its neighbours, this filters the user-scoped FindDownOrg result, so it only
            // returns departments within the current user's station range.
            DataTable dt = FindDownOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                dataView.RowFilter = " station_type_id = '" + StationType.SUB_DEPARTMENT + "' or station_type_id = '" +
                                     StationType.DEPARTMENT + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return dataView.ToTable();
                }
            }
            return null;
        }
       
        /// <summary>
        /// 查找所有省级  
        /// </summary>
        public static DataTable FindProvinceOrg()
        {
            // Keeps only REGION_MANAGE rows from the full table; null when none exist.
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                dataView.RowFilter = " station_type_id = '" + StationType.REGION_MANAGE + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return dataView.ToTable();
                }
            }
            return null;

        }

        /// <summary>
        /// 查找所有分公司 
        /// </summary>
        public static DataTable FindSubBranchStation()
        {
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                // The two department types plus BRANCH, taken from the full table rather than the
                // user-scoped one.
                dataView.RowFilter = " station_type_id = '" + StationType.SUB_DEPARTMENT + "' or station_type_id = '" + StationType.DEPARTMENT + "' or station_type_id = '" + StationType.BRANCH + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return dataView.ToTable();
                }
            }

            return null;
        }

        /// <summary>
        /// 查找所有网点
        /// </summary>
        public static DataTable FindBranchOrg()
        {
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                // This is the complement of the two department types, so any other station type,
                // including transfer centres and head office, is kept.
                dataView.RowFilter = " station_type_id<>'" + StationType.SUB_DEPARTMENT + "' and station_type_id<>'" + StationType.DEPARTMENT + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return dataView.ToTable();
                }
            }
            return null;
        }

        /// <summary>
        /// 根据code查询网点名称 
        /// </summary>
        public static string FindOrgName(string code)
        {
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                // The value is compared against both station_code and station_id, so either
                // identifier finds the row. The name of the first match in table order is
                // returned, or an empty string, not null, when nothing matches.
                dataView.RowFilter = " station_code='" + code + "' or station_id='" + code + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return dataView.ToTable().Rows[0]["station_name"].ToString();
                }
            }
            return "";
        }
        /// <summary>
        /// 判断是否网点 
        /// </summary>
        public static bool OrgIsBranch(string orgCode, ref DataRowView drv)
        {
            // Matches on station_id, unlike the overload below, which matches on station_code. drv
            // is set only on success and is otherwise left as the caller passed it. The returned
            // DataRowView wraps a row of the FindOrg table, not a copy.
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                dataView.RowFilter = " station_id = '" + orgCode + "' and station_type_id <>'" + StationType.SUB_DEPARTMENT + "' and station_type_id<>'" + StationType.DEPARTMENT + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    drv = dataView[0];
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 判断是否网点 
        /// </summary>
        public static bool OrgIsBranch(string orgCode)
        {
            // Same test as the overload above, but keyed by station_code and returning only the
            // yes/no answer.
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                dataView.RowFilter = " station_code='" + orgCode + "' and station_type_id<>'" + StationType.SUB_DEPARTMENT + "' and station_type_id<>'" + StationType.DEPARTMENT + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 按站点查网点信息
        /// </summary>
        public static DataRowView FindOrgByCode(String stationCode)
        {
            try
            {
                // The null-conditional operators make a null DAO result end in null.
                // dataView?.Count > 0 is false when the view is null, so no null dereference
                // happens. The row comes from the table's DefaultView, so any RowFilter already
                // set on that view applies here.
                DataView dataView = OrganizationDao.FindOrgByCode(stationCode)?.DefaultView;
                if (dataView?.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return dataView[0];
                }
                return null;
            }
            catch (Exception e)
            {
                // Every exception is passed on to the caller, so DAO failures are not hidden here.
                throw e;
            }
        }

        /// <summary>
        /// 按网点名称查找网点
        /// </summary>
        public static DataRowView FindOrgByName(string stationName)
        {
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                // Exact name equality; when names repeat, the first row in table order is returned
                // because no Sort is set.
                dataView.RowFilter = " station_name = '" + stationName + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return dataView[0];
                }
            }
            return null;
        }

        public static DataRowView FindOrgById(string stationId)
        {
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                // Exact station_id equality; FindProCodeByCode uses this to resolve the ids taken
                // from a path.
                dataView.RowFilter = " station_id = '" + stationId + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return dataView[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the raw p_station_id of the first row with this code. A DBNull parent becomes an
        /// empty string through ToString, and null means the code was not found.
        /// </summary>
        public static string FindParentOrgIdByCode(string stationCode)
        {
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                dataView.RowFilter = " station_code='" + stationCode + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return dataView.ToTable().Rows[0]["p_station_id"].ToString();
                }
            }
            return null;
        }
        /// <summary>
        /// 检查到付金额是否超限
        /// </summary>
        /// <param name="stationCode">到付站点</param>
        /// <param name="toPayAmt">到付金额</param>
        /// <param name="toPayUpper">到付标准</param>
        /// <returns></returns>
        public static bool CheckToPayAmt(string stationCode, double toPayAmt, out double toPayUpper)
        {
            // toPayUpper is zeroed first but then keeps the limit read from the row even when the
            // check fails. For example, limit 500 and amount 600 give false with toPayUpper 500;
            // amount 500 passes because the comparison is >=.
            DataView dataView =  OrganizationDao.FindOrgByCode(stationCode)?.DefaultView;
            toPayUpper = 0;
            if (dataView?.Count > 0 && dataView.ToTable().Rows.Count > 0)
            {
                //检查是否有到付限制金额
                if (!string.IsNullOrEmpty(dataView.ToTable().Rows[0]["to_pay_amount_sum"].ToString()))
                {
                    toPayUpper = Convert.ToDouble(dataView.ToTable().Rows[0]["to_pay_amount_sum"]);
                    if (toPayUpper >= toPayAmt)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 检查收款金额是否超限
        /// </summary>
        /// <param name="stationCode">到付站点</param>
        /// <param name="collectionAmt">收款金额</param>
        /// <param name="collectionAmtUpper">上限</param>
        /// <returns></returns>
        public static bool CheckCollectionAmt(string stationCode, double collectionAmt, out double collectionAmtUpper)
        {
            // Unlike CheckToPayAmt, every failing path resets the out value to 0. For example,
            // limit 500 and amount 600 return false with collectionAmtUpper 0, while amount 400
            // returns true with 500.
            DataTable dt = OrganizationDao.FindOrgByCode(stationCode);
            if (dt != null && dt.Rows.Count > 0)
            {
                //检查是否有限制金额
                if (!string.IsNullOrEmpty(dt.Rows[0]["collection_amount_sum"].ToString()))
                {
                    collectionAmtUpper = Convert.ToDouble(dt.Rows[0]["collection_amount_sum"]);
                    if (collectionAmtUpper >= collectionAmt)
                    {
                        return true;
                    }
                }
            }
            collectionAmtUpper = 0;
            return false;
        }
        /// <summary>
        /// 该网点所在省级
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        public static string FindProByCode(string stationCode)
        {
            // district_id is read with as string, so a DBNull or non-string value is passed on as
            // null; turning the district into a province code is left entirely to DistrictService.
            DataTable p_dt = FindOrg();
            if (p_dt != null)
            {
                DataView dataView = new DataView(p_dt);
                dataView.RowFilter = " station_code='" + stationCode + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return DistrictService.FindProCodeById(dataView.ToTable().Rows[0]["district_id"] as string);
                }
            }
            return null;
        }
        /// <summary>
        /// 获取省区代码
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        public static String FindProCodeByCode(String stationCode)
        {
            // Walks the station's pipe-separated id path and returns the code of the first
            // ancestor, at index 2 and then at index 3, whose type is REGION_MANAGE.
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                dataView.RowFilter = " station_code='" + stationCode + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    string stationIDPath = dataView.ToTable().Rows[0]["station_idpath"] as string;
                    if (!string.IsNullOrEmpty(stationIDPath))
                    {
                        // For a six-part path a|b|c|d|e|f, id c is tried first and then id d. A
                        // four-part path only tries c. Three or fewer parts, or an empty path,
                        // give null.
                        string[] arrStationId = stationIDPath.Split('|');
                        if (arrStationId.Length > 3) //总公司|直属|分公司|省区|管理区|网点.
                        {
                            DataRowView drv = FindOrgById(arrStationId[2]);
                            // The string cast needs station_type_id to hold a string; a DBNull
                            // value on the ancestor's row would throw an InvalidCastException
                            // here.
                            if (drv != null && (string) drv["station_type_id"] == StationType.REGION_MANAGE)
                            {
                                return drv["station_code"] as string;
                            }
                        }

                        if (arrStationId.Length > 4)
                        {
                            DataRowView drv = FindOrgById(arrStationId[3]);
                            if (drv != null && (string) drv["station_type_id"] == StationType.REGION_MANAGE)
                            {
                                return drv["station_code"] as string;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 地址查询
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        public static DataTable FindContactByCode(string stationCode)
        {
            try
            {
                // The same DAO query as FindOrgByCode, but the whole result table is returned, and
                // exceptions are passed on to the caller.
                return OrganizationDao.FindOrgByCode(stationCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 查询国际地区
        /// </summary>
        /// <returns></returns>
        public static DataTable FindForeignArea()
        {
            try
            {
                // Filters on station_type_code, a different column from the station_type_id used
                // elsewhere. If that column is missing, setting RowFilter throws, the exception is
                // handled below, and null is returned.
                DataTable dt = FindOrg();
                if (dt != null)
                {
                    DataView dataView = new DataView(dt);
                    dataView.RowFilter = " station_type_code = 'I' ";
                    if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                    {
                        return dataView.ToTable();
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                return null;
            }
        }
        /// <summary>
        /// 按districtid查找省区网点
        /// </summary>
        /// <param name="districtId"></param>
        /// <returns></returns>
        public static DataRowView FindOrgByDistrictId(string districtId)
        {
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                // Returns the first row in table order for the district, or null when there is
                // none.
                dataView.RowFilter = "district_id='" + districtId + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return dataView[0];
                }
            }
            return null;
        }
        /// <summary>
        /// 按code查询所有网点
        /// </summary>
        public static DataRowView FindAllOrgByCode(string stationCode)
        {
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                // Same filter as FindIdByCode, but returns the whole row view instead of only the
                // id.
                dataView.RowFilter = " station_code='" + stationCode + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return dataView[0];
                }
            }
            return null;
        }
        /// <summary>
        /// 根据用户客户端加载 办件员转移省部营业分公司
        /// </summary>
        public static DataTable FindAllProvManageTransfer()
        {
            try
            {
                DataTable dt = FindOrg();
                if (dt != null)
                {
                    DataView dataView = new DataView(dt);
                    // Drops HEAD and TRANSFER_CENTER rows and keeps only rows whose is_valid is
                    // exactly 'Y'.
                    dataView.RowFilter = "station_type_id <> '" + StationType.HEAD + "' and station_Type_Id <> '" + StationType.TRANSFER_CENTER + "' and is_valid = 'Y' ";
                    if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                    {
                        return dataView.ToTable();
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                return null;
            }
        }
        /// <summary>
        /// 根据用户客户端加载 办件员转移省部营业分公司管理区
        /// </summary>
        public static DataTable FindAllProvManage()
        {
            try
            {
                DataTable dt = FindOrg();
                if (dt != null)
                {
                    DataView dataView = new DataView(dt);

                    // Excludes only MANAGE_AREA and applies no validity filter, unlike
                    // FindAllProvManageTransfer.
                    dataView.RowFilter = "station_Type_Id <> '" + StationType.MANAGE_AREA + "'";
                    if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                    {
                        return dataView.ToTable();
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                return null;
            }
        }
        /// <summary>
        /// 按code查找网点id
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string FindIdByCode(string code)
        {
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                dataView.RowFilter = " station_code='" + code + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    // Reads station_id through the view row's underlying DataRow; null means no
                    // row has this code.
                    return dataView[0].Row["station_id"].ToString();
                }
            }
            return null;
        }
        /// <summary>
        /// 按适用网点查找转移网点
        /// </summary>
        /// <returns></returns>
        public static DataTable FindDownStation(string code)
        {
            try
            {
                // The code is first resolved to a station id by a separate FindOrg lookup. If no
                // row has that code, the null id formats as nothing and the filter still runs with
                // '' in its place.
                DataTable dt = FindOrg();
                if (dt != null)
                {
                    DataView dataView = new DataView(dt);
                    // Keeps rows whose station_id_path or station_code_path, followed by a
                    // wildcard, is a pattern the resolved id matches, and leaves out the station
                    // itself. Filter evaluation errors are handled below and give null.
                    dataView.RowFilter = string.Format("('{0}' like  station_id_path+'%' or '{0}' like  station_code_path+'%') and station_id<>'{0}' ",
                                                       FindIdByCode(code));
                    if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                    {
                        return dataView.ToTable();
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                return null;
            }
        }
        /// <summary>
        /// 按适用网点查找转移网点
        /// </summary>
        /// <returns></returns>
        public static DataTable FindDownStation(string code, string rowFilter)
        {
            try
            {
                DataTable dt = FindOrg();
                if (dt != null)
                {
                    DataView dataView = new DataView(dt);
                    // rowFilter is appended verbatim after the base condition, so it must begin
                    // with its own connector, for example " and is_valid='Y'"; text that does not
                    // parse makes the RowFilter setter throw, which ends in null.
                    dataView.RowFilter = string.Format("('{0}' like  station_id_path+'%' or '{0}' like  station_code_path+'%') and station_id<>'{0}' {1}",
                                                       FindIdByCode(code), rowFilter);
                    if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                    {
                        return dataView.ToTable();
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                return null;
            }
        }
        /// <summary>
        /// 获取所有中转中心
        /// </summary>
        public static DataTable FindCenterOrg()
        {
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                // Returns rows of four types (HEAD, MANAGE_AREA, REGION_MANAGE and
                // TRANSFER_CENTER), whereas FindTransferCenter matches a single literal type
                // value.
                dataView.RowFilter = " station_type_id in ( '" + StationType.HEAD + "','" + StationType.MANAGE_AREA + "','" + StationType.REGION_MANAGE + "','" + StationType.TRANSFER_CENTER + "' )";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    return dataView.ToTable();
                }
            }
            return null;
        }
        /// <summary>
        /// 按code查询所有父级部门
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        public static DataTable FindParentOrgByCode(string stationCode)
        {
            DataTable dt = FindOrg();
            if (dt != null)
            {
                DataView dataView = new DataView(dt);
                dataView.RowFilter = " station_code='" + stationCode + "' ";
                if (dataView.Count > 0 && dataView.ToTable().Rows.Count > 0)
                {
                    // Returns null when the station is not found or its p_station_id is empty or
                    // DBNull.
                    string parentOrgCode = dataView.ToTable().Rows[0]["p_station_id"].ToString();
                    if (string.IsNullOrEmpty(parentOrgCode))
                    {
                        return null;
                    }
                    // A second FindOrg call supplies the table searched for the parent. Only the
                    // immediate parent id is matched, with no walk further up, and the copy is
                    // returned even when it has no rows.
                    DataTable dtAll = FindOrg();
                    if (dtAll != null)
                    {
                        DataView dataViewResult = new DataView(dtAll);
                        dataViewResult.RowFilter = " station_id='" + parentOrgCode + "' ";
                        return dataViewResult.ToTable();
                    }
                }
            }
            return null;
        }
    }
}
