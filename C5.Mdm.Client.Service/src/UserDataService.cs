/*
 * Looks up employee rows and salesman accounts for the client, in two ways. Static methods go
 * through a shared employee DAO or a remote data-access service and return DataTables or rows,
 * mostly narrowed to rows with status 1. Instance methods fetch LhSalesmanAccount lists over HTTP
 * from the configured service address and keep them in the CacheEntity dictionaries. FindAccount
 * fills SalesmanAccounts once, and FindEmp and FindCustomer filter it by user type. At
 * headquarters, FindEmp also fills AccountsExt page by page and merges it in.
 */
using System;
using System.Data;
using System.Linq;
using C5.Common.Client;
using System.Collections.Generic;
using NORRAREL.Framework.Client.Net;
using C5.Common;
using C5.Mdm.Service.Contract;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Client.DataAccess;
using C5.Mdm.Client.Service.Dao;
using C5.Mdm.Client.Service.IDao;
using Arhat.Entity;
using Arhat.Cache;

namespace C5.Mdm.Client.Service
{
    public class UserDataService
    {
        /// <summary>
        /// Created once by the static constructor and shared by every static query, so the static
        /// methods work without an instance.
        /// </summary>
        private static IEmployeeDao EmployeeDao;
        /// <summary>
        /// Base URL for the HTTP calls; only the instance methods FindEmp and FindAccount use it,
        /// so they need a constructed object.
        /// </summary>
        private string address;
        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        static UserDataService()
        {
            EmployeeDao = MdmDaoFactory.CreateInstance<IEmployeeDao>();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public UserDataService()
        {
            address = SystemData.GetStringValue("ServiceAddress");
        }

        #endregion

        #region 查询用户
        /// <summary>
        /// 关键字匹配人员
        /// </summary>
        /// <param name="codeOrName"></param>
        /// <returns></returns>
        public static DataTable FindPartUser(string codeOrName)
        {
            return EmployeeDao.FindPartUser(codeOrName);
        }

        /// <summary>
        /// 查询所有部门人员
        /// </summary>
        /// <returns></returns>
        public static DataTable FindUser(string stationCode)
        {
            // Each filtering query returns null, never an empty table, both when the DAO gives
            // null and when no row passes the filter.
            DataTable result = EmployeeDao.FindAllUser(stationCode);
            if (result != null)
            {
                DataView userView = new DataView(result);
                // DataView keeps the source table intact; ToTable below copies only the rows that
                // pass.
                userView.RowFilter = "status=1";       //状态可用
                if (userView.Count > 0)
                    return userView.ToTable();
            }

            return null;
        }
        /// <summary>
        /// 查询所有仓库部门人员
        /// </summary>
        /// <returns></returns>
        public static DataTable FindUserByStation(string stationId)
        {
            // Calls the two-argument overload with false; the filter then keeps only active rows
            // whose stationType is 5.
            DataTable result = EmployeeDao.FindAllUser(stationId, false);
            if (result != null)
            {
                DataView userView = new DataView(result);
                userView.RowFilter = "status=1 and stationType=5";       //状态可用

                if (userView.Count > 0)
                    return userView.ToTable();
            }

            return null;
        }

        /// <summary>
        /// 获取所有网点部门人员
        /// </summary>
        /// <returns></returns>
        public static DataTable FindUser()
        {
            // Starts from the login account's department list, not a station-specific one, then
            // keeps active rows.
            DataTable result = FindAllUser();
            if (result != null)
            {
                DataView userView = new DataView(result);
                userView.RowFilter = "status=1";       //状态可用

                if (userView.Count > 0)
                    return userView.ToTable();
            }

            return null;
        }

        /// <summary>
        /// 获取该登入账号部门下人员
        /// </summary>
        /// <returns></returns>
        public static DataTable FindAllUser()
        {
            return EmployeeDao.FindAllUser();
        }

        /// <summary>
        /// 查询所有后勤服务部及关联部门的人员
        /// </summary>
        /// <returns></returns>
        public static DataTable FindAllBackStaffUserInfo()
        {
            // The flag values are joined in as integers. The FCode column joins the id and code,
            // for example FId 12 and code A01 give "12_A01".
            String SELECT_DATA = @"SELECT e.FName,s.FName stationName,e.FStationId, ( Convert(varchar,e.FId) + '_' + e.FCode ) FCode,e.FIsCustomer FROM T_COM_BackStaff as b
                                INNER JOIN T_COM_StaffUser as su on b.FId = su.FBackStaffId
                                INNER JOIN T_BAS_Employee as e on e.FId = su.FEmployeeId
                                INNER JOIN T_PSS_Station as s on s.FId = e.FStationId
                                WHERE b.FIsActive = " + (int)TrueOrFalse.True + " AND su.FIsActive = " + (int)TrueOrFalse.True + " AND e.FStatus = 1 AND e.FIsDeleted = " + (int)TrueOrFalse.False;

            // Passes the user's station id as FStationId, although this query text does not refer
            // to @FStationId.
            ParameterInfo[] parameterInfos = new ParameterInfo[] { new ParameterInfo("FStationId", NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId) };
            // Runs the SQL through the CRM data-access service and returns the first table of the
            // resulting DataSet.
            return ServiceInvoker.Invoke<IDataAccessService, DataSet>(service =>
            {
                return service.ExecuteDataset(SELECT_DATA, null, new string[] { "All / Nodes" }, CommandType.Text, 60, parameterInfos);
            }, ModuleName.CRM).Tables[0];
        }

        /// <summary>
        /// 查询用户所属后勤服务部及关联部门的人员
        /// </summary>
        /// <returns></returns>
        public static DataTable FindBackStaffUserInfo()
        {
            // Same join as FindAllBackStaffUserInfo, but limited to the back-staff entry whose
            // code and station match the logged-in user.
            String SELECT_DATA = @"SELECT e.FName,s.FName stationName,e.FStationId, ( Convert(varchar,e.FId) + '_' + e.FCode ) FCode,e.FIsCustomer FROM T_COM_BackStaff as b
                                INNER JOIN T_COM_StaffUser as su on b.FId = su.FBackStaffId
                                INNER JOIN T_BAS_Employee as e on e.FId = su.FEmployeeId
                                INNER JOIN T_PSS_Station as s on s.FId = e.FStationId
                                WHERE b.FIsActive = " + (int)TrueOrFalse.True + " AND su.FIsActive = " + (int)TrueOrFalse.True
                + " AND e.FStatus = 1 AND e.FIsDeleted = " + (int)TrueOrFalse.False + " AND b.FCode =@FCode AND b.FStationId = @FStationId";

            // FCode is bound to the login name and FStationId to the user's station id.
            ParameterInfo[] parameterInfos = new ParameterInfo[] { new ParameterInfo("FCode", NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.LoginName), new ParameterInfo("FStationId", NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId) };
            return ServiceInvoker.Invoke<IDataAccessService, DataSet>(service =>
            {
                return service.ExecuteDataset(SELECT_DATA, null, new string[] { "All / Nodes" }, CommandType.Text, 60, parameterInfos);
            }, ModuleName.CRM).Tables[0];
        }

        /// <summary>
        /// 获取有效的人员信息
        /// </summary>
        /// <returns></returns>
        public static DataRow FindUserById(string id)
        {
            // A null or empty id returns null without loading any users.
            if (!string.IsNullOrEmpty(id))
            {
                //员工信息
                DataTable result = FindUser();
                if (result != null)
                {
                    DataView userView = new DataView(result);
                    // Single quotes are doubled so the id stays one string literal in the filter
                    // expression, for example O'Neil becomes O''Neil.
                    userView.RowFilter = "id='" + id.Replace("'", "''") + "'";

                    if (userView.Count > 0)
                        return userView.ToTable().Rows[0];
                }
            }
            return null;
        }

        /// <summary>
        /// 获取有效的人员信息
        /// </summary>
        /// <returns></returns>
        public static string FindUserByCode(string userCode)
        {
            using (DataView empView = new DataView(UserDataService.FindUser()))
            {
                // A null code is treated as an empty string before quotes are doubled.
                empView.RowFilter = "code='" + (userCode ?? string.Empty).Replace("'", "''") + "'";

                // The filter is applied, so ToTable counts only matching rows; when there are
                // several, the first one's name is returned.
                if (empView.Table != null && empView.Table.Rows != null && empView.ToTable().Rows.Count > 0)
                {
                    return empView.ToTable().Rows[0]["name"].ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// 获取有效的人员信息所属的网点
        /// </summary>
        /// <returns></returns>
        public static string FindStationUserByCode(string userCode)
        {
            // Asks the remote station service for this user code, and does not check the active
            // status.
            DataTable res = ServiceInvoker.Invoke<IMdmStationCodeAllUserService, DataTable>(service =>
            {
                return service.FindUserNameStationCode(userCode);
            }, ModuleName.CRM);
            // Returns FStationCode of the first row, or null when the service finds nothing.
            if (res.Rows.Count > 0)
            {
                return res.Rows[0]["FStationCode"].ToString();
            }
            return null;
        }

        /// <summary>
        /// 获取有效的人员信息
        /// </summary>
        /// <returns></returns>
        public static DataRow FindUserRowByCode(string userCode)
        {
            using (DataView empView = new DataView(UserDataService.FindUser()))
            {
                empView.RowFilter = "code='" + (userCode ?? string.Empty).Replace("'", "''") + "'";

                if (empView.Table != null && empView.Table.Rows != null && empView.ToTable().Rows.Count > 0)
                {
                    // ToTable builds a new table, so the returned row belongs to that copy, not to
                    // the table from FindUser.
                    return empView.ToTable().Rows[0];
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Returns employee accounts (userType 5); at headquarters, accounts from the paged
        /// AccountsExt cache are added too. Any exception is logged and null is returned.
        /// </summary>
        public List<LhSalesmanAccount> FindEmp()
        {
            try
            {
                // Loads or reuses the SalesmanAccounts cache; if it is empty, that empty list is
                // kept and the type filter is skipped.
                var userList = FindAccount();
                if (userList != null && userList.Count > 0)
                {
                    userList = CacheEntity.SalesmanAccounts.Values.Cast<LhSalesmanAccount>().ToList().Where(l => l.userType == 5).ToList();
                }

                // Only a headquarters login adds accounts from the extended list.
                if (NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == OrgType.HEADQUARTER.ToString())
                {
                    ///本地没有的话就拿本地最大的版本号 一页一页的更新
                    if (CacheEntity.AccountsExt.Count == 0)
                    {
                        BasePageResponse<LhSalesmanAccount> pageList = new BasePageResponse<LhSalesmanAccount>();
                        BaseReq req = new BaseReq()
                        {
                            versionNo = 0
                        };
                        // Counts requests so the first page can be told apart from later ones.
                        var pageRow = 0;
                        do
                        {
                            // From the second request on, versionNoLog is set to 2; the first
                            // request goes out with versionNo 0 and no versionNoLog set here.
                            pageRow = pageRow + 1; if (pageRow != 1)
                            {
                                req.versionNoLog = 2;
                            }
                            req.createOrgCode = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId;
                            req.menuName = MenuNameType.ParamSetting.ToString();
                            req.actionName = "SerachLhSalesman";
                            req.moduleName = ModelType.CRM.ToString();
                            // A status other than 200 leaves pageList null, which ends the loop.
                            ResultMap result = LHHttpHelper.SendJsonData(address + "ORG/api/lhSalesman/getData", req);
                            pageList = null;
                            if (result.status == 200)
                            {
                                var pageData = result.GetDefaultData<BasePageResponse<LhSalesmanAccount>>();
                                pageList = pageData;
                                if (pageData != null && pageData.objLst != null && pageData.objLst.Count > 0)
                                {
                                    // The next request asks for records after the highest version
                                    // seen, for example versions 3 and 7 on one page give
                                    // versionNo 7.
                                    req.versionNo = pageData.objLst.Max(t => Convert.ToInt64(t.versionNo));
                                    if (pageRow == 1)
                                    {
                                        // The extended cache is cleared only when the first page
                                        // brings data, so later pages add to it.
                                        CacheEntity.AccountsExt.Clear();
                                    }
                                    foreach (var item in pageData.objLst)
                                    {
                                        // When a code appears twice, the first record is kept.
                                        if (!CacheEntity.AccountsExt.ContainsKey(item.code))
                                        {
                                            CacheEntity.AccountsExt.Add(item.code, item);
                                        }
                                    }
                                }
                            }
                        } while (pageList != null && pageList.haveNextPage);
                    }
                    // Adds extended accounts whose code is not already in SalesmanAccounts; these
                    // are not filtered by userType.
                    var otherAccounts = CacheEntity.AccountsExt.Values.Cast<LhSalesmanAccount>().ToList();
                    if (otherAccounts != null && otherAccounts.Count > 0)
                    {
                        foreach (var item in otherAccounts)
                        {
                            if (!CacheEntity.SalesmanAccounts.ContainsKey(item.code))
                            {
                                userList.Add(item);
                            }
                        }
                    }
                }
                // Outside headquarters, this is the filtered type 5 list, or the empty list from
                // FindAccount.
                return userList;
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(ex);
                return null;
            }

        }

        /// <summary>
        /// Same as FindEmp for customer accounts (userType 6), without the headquarters merge;
        /// exceptions return null.
        /// </summary>
        public List<LhSalesmanAccount> FindCustomer()
        {
            try
            {
                var userList = FindAccount();
                if (userList != null && userList.Count > 0)
                {
                    userList = CacheEntity.SalesmanAccounts.Values.Cast<LhSalesmanAccount>().ToList().Where(l => l.userType == 6).ToList();
                }
                return userList;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Fills SalesmanAccounts from the server on the first call only; later calls return the
        /// cached values. Exceptions are logged and null is returned.
        /// </summary>
        private List<LhSalesmanAccount> FindAccount()
        {
            try
            {
                var userList = new List<LhSalesmanAccount>();
                // A cache that is already filled is reused as it is.
                if (CacheEntity.SalesmanAccounts.Count == 0)
                {
                    LhSalesmanAccount req = new LhSalesmanAccount
                    {
                        createOrgCode = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId,
                        versionNo = 0,
                        menuName = MenuNameType.ParamRead.ToString(),
                        actionName = "SerachLhSalesman",
                        moduleName = ModelType.ORG.ToString()
                    };
                    ResultMap result = LHHttpHelper.SendJsonData(address + "ORG/api/lhSalesman/getUserData", req);
                    // A failed request or empty payload returns an empty list and leaves the cache
                    // empty, so the next call tries again.
                    if (result.status != 200)
                    {
                        return new List<LhSalesmanAccount>();
                    }
                    List<LhSalesmanAccount> list = result.GetDefaultData<List<LhSalesmanAccount>>();
                    if (list == null)
                    {
                        return new List<LhSalesmanAccount>();
                    }
                    // The cache is cleared only after a valid list arrives, and duplicate codes
                    // keep the first record.
                    CacheEntity.SalesmanAccounts.Clear();
                    foreach (var item in list)
                    {
                        if (!CacheEntity.SalesmanAccounts.ContainsKey(item.code))
                        {
                            CacheEntity.SalesmanAccounts.Add(item.code, item);
                        }
                    }
                }
                // Returns a new list of the cached values, so callers can change it without
                // touching the dictionary.
                return CacheEntity.SalesmanAccounts.Values.Cast<LhSalesmanAccount>().ToList();
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(ex);
                return null;
            }
        }



    }
}
