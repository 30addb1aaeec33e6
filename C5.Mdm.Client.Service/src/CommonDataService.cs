/*
 * Serves client-side lookups of master data: express content, effective types, settlement and IO
 * types from the dictionary, districts, station users, customers and printer serial numbers. DAO
 * instances created once in the static constructor supply the raw DataTables. The lookup methods
 * filter those tables with DataView row filters and return the first match, or an empty string or
 * null when nothing matches. Settlement type, IO type, station employee and customer tables are
 * kept in DataCache after their first successful load, while express content and effective types
 * come from the DAO on every call. Remote calls for employees, central districts and printer
 * serial numbers catch exceptions and return null.
 */
using Arhat.Entity;
using C5.Common;
using C5.Mdm.Client.Service.IDao;
using C5.Mdm.Service.Contract;
using C5.Mdm.Service.Contract.BasicData.DownLoadInfo;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Utility;
using NORRAREL.SecurityCenter.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NORRAREL.Framework.Client.Net;
using Newtonsoft.Json;
using Uploader.Common;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// All members are static, so every caller shares the same DAO instances and the same DataCache
    /// entries.
    /// </summary>
    public class CommonDataService
    {


        /// <summary>
        /// The DAO fields are public and writable, so assigning another implementation changes the
        /// source for every lookup that reads that field.
        /// </summary>
        public static IDictDao DictDao;
        public static IEffectiveTypeDao EffectiveTypeDao;
        public static IExpressContentDao ExpressContentDao;
        public static IScanRuleDao ScanRuleDao;
        public static IDistrictDao DistrictDao;


        /// <summary>
        /// Runs once, before the first use of any static member, so every DAO field is set before a
        /// lookup needs it; an exception from MdmDaoFactory here makes the type unusable for the
        /// rest of the process.
        /// </summary>
        static CommonDataService()
        {
            CommonDataService.EffectiveTypeDao = MdmDaoFactory.CreateInstance<IEffectiveTypeDao>();
            CommonDataService.ExpressContentDao = MdmDaoFactory.CreateInstance<IExpressContentDao>();
            CommonDataService.DictDao = MdmDaoFactory.CreateInstance<IDictDao>();
            CommonDataService.ScanRuleDao = MdmDaoFactory.CreateInstance<IScanRuleDao>();
            CommonDataService.DistrictDao = MdmDaoFactory.CreateInstance<IDistrictDao>();
        }

        #region 短信信息配置
        /// <summary>
        /// 根据快递公司编码查找名称
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string FindExpressContentName(string code)
        {
            // A null or empty code returns the empty string without querying the DAO.
            if (!string.IsNullOrEmpty(code))
            {
                DataTable dTable = FindExpressContent();


                if (dTable != null)
                {
                    DataView searchView = new DataView(dTable);
                    // Single quotes are doubled for the DataView expression syntax, so a code such
                    // as a'b becomes the literal 'a''b' instead of ending the string early.
                    searchView.RowFilter = "CODE = '" + code.Replace("'", "''") + "'";
                    if (searchView.Count > 0)
                    {

                        // When several rows share the code, the first row in view order wins.
                        return searchView.ToTable().Rows[0]["NAME"].ToString();
                    }
                }
            }
            return "";
        }


        /// <summary>
        /// 根据编码或名称查找快递公司
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DataRow FindExpressContentCodeOrName(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                DataTable dTable = FindExpressContent();
                if (dTable != null)
                {
                    DataView searchView = new DataView(dTable);
                    string escapedValue = value.Replace("'", "''");
                    // The same escaped value is compared with both CODE and NAME, so a row whose
                    // NAME equals the value also matches; the first hit is returned.
                    searchView.RowFilter = "CODE = '" + escapedValue + "' or NAME= '" + escapedValue + "'";
                    if (searchView.Count > 0)
                    {
                        // ToTable copies the view into a new table, so the returned row belongs to
                        // that copy rather than to the DAO's table.
                        return searchView.ToTable().Rows[0];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads through the DAO on every call; nothing here caches the result.
        /// </summary>
        public static DataTable FindExpressContent()
        {
            return ExpressContentDao.FindExpressContent();
        }
        #endregion
        /// <summary>
        /// 在途信息
        /// </summary>
        /// <returns></returns>
        public static DataTable FindOutEffectiveType()
        {
            var data = FindEffectiveType();

            if (data != null)
            {
                DataView searchView = new DataView(data);
                // Keeps only rows whose IsContainLabel is exactly the string Y.
                searchView.RowFilter = "IsContainLabel ='Y'";
                if (searchView.Count > 0)
                {

                    return searchView.ToTable().Copy();

                }
            }

            // Reached when the DAO returns null or when no row is flagged; in the second case the
            // full unfiltered table is returned, not an empty one.
            return data;
        }


        /// <summary>
        /// 得到相应的效率类型
        /// </summary>
        /// <returns></returns>
        public static DataTable FindDetailEffective(EffectiveType type, List<string> filterList, bool isAddDefaultValue)
        {
            DataTable table = FindEffectiveType();
            if (table == null)
            {
                return null;
            }
            // Works on a copy so the inserted placeholder row and the removed rows do not change
            // the table the DAO returned.
            table = table.Copy();
            if (isAddDefaultValue)
            {
                var NewRow = table.NewRow();
                // The placeholder row uses CODE -1, so passing -1 in filterList removes it again.
                NewRow["CODE"] = "-1";
                NewRow["NAME"] = "全部";
                if (EffectiveType.All != type)
                {
                    // For a specific type the placeholder gets the same upper-cased ULTIMATE
                    // value, so the ULTIMATE filter below keeps it; for All, ULTIMATE stays unset
                    // and no filter runs.
                    NewRow["ULTIMATE"] = type.ToString().ToUpper();
                }
                table.Rows.InsertAt(NewRow, 0);
            }

            if (EffectiveType.All != type)
            {
                DataView searchView = new DataView(table);
                // Example: an enum value named Foo gives the filter ULTIMATE in ('FOO'), so
                // ULTIMATE values must be stored in upper case to match.
                searchView.RowFilter = string.Format("ULTIMATE in ('{0}')", type.ToString().ToUpper());
                table = searchView.ToTable();
            }
            // Removal is by CODE only, across every ULTIMATE value; the composite primary key set
            // below requires each CODE and ULTIMATE pair to be unique and non-null, or the
            // assignment throws.
            if (filterList != null && filterList.Count > 0)
            {
                //将dataTable表的CODE和ULTIMATE设置成主键
                table.PrimaryKey = new DataColumn[] { table.Columns["CODE"], table.Columns["ULTIMATE"] };
                // Select returns an array of matching rows, so removing those rows inside the loop
                // does not disturb the enumeration; a null item is treated as an empty code.
                foreach (var item in filterList)
                {
                    //根据CODE查找对应的行
                    foreach (DataRow dr in table.Select("CODE = '" + (item ?? string.Empty).Replace("'", "''") + "'"))
                    {
                        //如果找到了相应的行，则删除相对应的行
                        table.Rows.Remove(dr);
                    }
                }
            }

            DataView Typeview = new DataView(table);
            // The final order comes from VISIBLE_ORDER rather than from the InsertAt position, so
            // the placeholder row, whose VISIBLE_ORDER is left unset, is placed by the sort.
            Typeview.Sort = "VISIBLE_ORDER";
            table = Typeview.ToTable();

            return table;
        }

        public static DataTable FindEffectiveType()
        {

            // Fetched from the DAO on every call; FindOutEffectiveType, FindDetailEffective and
            // FindEffectiveTypeName all build on this table.
            return EffectiveTypeDao.FindEffectiveType();
        }

        /// <summary>
        /// 获取时效种类信息
        /// </summary>
        /// <param name="code">种类编码</param>
        /// <returns></returns>
        public static string FindEffectiveTypeName(string code)
        {
            if (!string.IsNullOrEmpty(code))
            {
                DataTable dtResult = FindEffectiveType();
                if (dtResult != null)
                {
                    DataView dataView = new DataView(dtResult);
                    dataView.RowFilter = "CODE='" + code.Replace("'", "''") + "'";
                    if (dataView.Count > 0)
                    {
                        // Returns the NAME of the first row with the given CODE, or the empty
                        // string when none matches.
                        return dataView.ToTable().Rows[0]["NAME"].ToString();
                    }

                }
            }
            return "";
        }

        /// <summary>
        /// 查询所有字典类型
        /// </summary>
        /// <returns></returns>
        public static DataTable FindDict()
        {
            // Returns the whole dictionary table; FindSettlementType and FindIOType each filter it
            // by the TYPE column.
            return DictDao.FindAll();
        }

        /// <summary>
        /// 获取结算类型
        /// </summary>
        /// <returns></returns>
        public static DataTable FindSettlementType()
        {
            // A cache hit returns the cached table itself, not a copy, so a caller that changes it
            // changes what later callers see.
            DataTable dtResult = DataCache.GetData<DataTable>(ConstNode.DataCacheFlag.SettlementType);
            if (dtResult == null)
            {

                DataView dataView = new DataView(FindDict());
                dataView.RowFilter = "TYPE='SettlementType'";
                if (dataView.Count > 0)
                {
                    dtResult = dataView.ToTable();
                }
                else
                {
                    // An empty match returns null without caching, so the dictionary is queried
                    // again on the next call.
                    return null;
                }
                // Stored under the SettlementType flag with DataCache's default one-day absolute
                // expiration.
                DataCache.SetData(ConstNode.DataCacheFlag.SettlementType, dtResult);
            }
            return dtResult;
        }

        /// <summary>
        /// 根据类型获取结算类型信息
        /// </summary>
        /// <param name="code">类型编码</param>
        /// <returns></returns>
        public static string FindSettlementTypeName(string code)
        {
            if (!string.IsNullOrEmpty(code))
            {
                // After the first successful load, name lookups reuse the cached settlement table
                // until it expires or is cleared.
                DataTable dtResult = FindSettlementType();
                if (dtResult != null)
                {
                    DataView dataView = new DataView(dtResult);
                    dataView.RowFilter = "CODE='" + code.Replace("'", "''") + "'";
                    if (dataView.Count > 0)
                    {
                        return dataView.ToTable().Rows[0]["NAME"].ToString();
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 根据编码或名称查找结算类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DataRow FindSettlementByCodeOrName(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                DataTable dTable = FindSettlementType();
                if (dTable != null)
                {
                    DataView searchView = new DataView(dTable);
                    string escapedValue = value.Replace("'", "''");
                    // Matches CODE or NAME against the same escaped value; the first matching row
                    // of a copied table is returned.
                    searchView.RowFilter = "CODE = '" + escapedValue + "' or NAME= '" + escapedValue + "'";
                    if (searchView.Count > 0)
                    {
                        return searchView.ToTable().Rows[0];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取到件|派件方式
        /// </summary>
        /// <returns></returns>
        public static DataTable FindIOType()
        {
            // Same cache-or-load steps as FindSettlementType, keyed by the IOType flag and
            // filtered on TYPE='IOType'.
            DataTable dtResult = DataCache.GetData<DataTable>(ConstNode.DataCacheFlag.IOType);
            if (dtResult == null)
            {
                var view = FindDict();

                DataView dv = new DataView(view);


                dv.RowFilter = "TYPE='IOType'";
                if (dv.Count > 0)
                {

                    dtResult = dv.ToTable();


                }
                else
                {
                    // No IOType rows means null, and nothing is cached.
                    return null;
                }
                DataCache.SetData(ConstNode.DataCacheFlag.IOType, dtResult);
            }
            return dtResult;
        }

        /// <summary>
        /// 获取到件|派件方式名称
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string FindIOTypeName(string code)
        {
            if (!string.IsNullOrEmpty(code))
            {
                DataTable dtResult = FindIOType();
                if (dtResult != null)
                {
                    DataView dataView = new DataView(dtResult);
                    dataView.RowFilter = "CODE='" + code.Replace("'", "''") + "'";
                    if (dataView.Count > 0)
                    {
                        return dataView.ToTable().Rows[0]["NAME"].ToString();
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 获取扫描规则方式
        /// </summary>
        /// <returns></returns>
        public static List<ScanRuleInfo> FindScanRole()
        {
            // Passes the DAO's list through unchanged; nothing is cached here.
            return ScanRuleDao.FindScanRole();
        }

        /// <summary>
        /// 查找全部网点区域信息
        /// </summary>
        /// <returns></returns>
        public static DataTable FindAllDict()
        {
            // Returns the table from DistrictDao.FindAll; FindProCodeById searches it by ID.
            return DistrictDao.FindAll();
        }

        /// <summary>
        /// 根据网点ID查找网点的品牌代码
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns></returns>
        public static string FindProCodeById(string id)
        {
            var dTable = CommonDataService.FindAllDict();
            if (dTable != null)
            {
                DataView searchView = new DataView(dTable);
                // A null id is treated as empty, and single quotes are doubled for the filter
                // expression.
                searchView.RowFilter = @"ID = '" + (id ?? string.Empty).Replace("'", "''") + "'";
                if (searchView.Count > 0)
                {
                    if (searchView.ToTable().Rows.Count > 0)
                    {
                        // LEVELDISTRICTPATH holds a |-separated path; a non-string value becomes
                        // null through the as cast and leads to a null result.
                        string levelDistrictPath = searchView.ToTable().Rows[0]["LEVELDISTRICTPATH"] as string;
                        if (!string.IsNullOrEmpty(levelDistrictPath))
                        {
                            string[] array_bizSta = levelDistrictPath.Split('|');
                            // The third segment is returned only when the path has at least four
                            // segments: a|b|c|d gives c, while a|b|c gives null.
                            if (array_bizSta.Length > 3)
                            {
                                return array_bizSta[2];
                            }
                        }
                    }
                }
            }
            return null;
        }
        #region MAC地址绑定功能相关
        public static int CountMac(string macAddress)
        {
            return -1;
        }
        #endregion
        /// <summary>
        /// 获取中心配送区域信息
        /// </summary>
        /// <returns></returns>
        public static List<NetworkInfo> FindCentralDistrictInfo()
        {
            try
            {
                // Reads the values of ConcentratAreaCache.StationCentralDistrict; a value that is
                // not a NetworkInfo makes Cast throw, and the catch turns that into null.
                var centralView = ConcentratAreaCache.StationCentralDistrict.Values.Cast<C5.Mdm.Service.Contract.BasicData.DownLoadInfo.NetworkInfo>().ToList();
                if (centralView == null || centralView.Count == 0)
                {
                    // On an empty result, FindConcentratAreaData is called on a new DAO and the
                    // same dictionary is read again; if it is still empty, the empty list is
                    // returned.
                    ConcentratAreaDao cad = new ConcentratAreaDao();
                    cad.FindConcentratAreaData();
                    centralView = ConcentratAreaCache.StationCentralDistrict.Values.Cast<C5.Mdm.Service.Contract.BasicData.DownLoadInfo.NetworkInfo>().ToList();
                }
                return centralView;
            }
            catch (Exception ex)
            {
                // Exceptions are passed to ExceptionHelper under TechnologyPolicy, and the caller
                // gets null instead of an exception.
                ExceptionHelper.HandleException(ex, PolicyEmnu.TechnologyPolicy);
                return null;
            }
        }


        #region 获取网点跟个人信息
        /// <summary>
        /// 获取网点跟个人信息(调用服务)
        /// </summary>
        /// <param name="stationCode">网点编码</param>
        /// <returns></returns>
        public static DataTable FindEmployee(string stationCode)
        {
            try
            {
                // Each call goes to the remote IMdmStationCodeAllUserService under ModuleName.CRM;
                // the result is not cached.
                return ServiceInvoker.Invoke<IMdmStationCodeAllUserService, DataTable>(service =>

                        {
                            DataTable dtResult = service.FindAllUserStationCode(stationCode);
                            return dtResult;
                        }, ModuleName.CRM);
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex, PolicyEmnu.TechnologyPolicy);
                return null;
            }
        }

        /// <summary>
        /// 获取网点用户(调用基本档案)
        /// </summary>
        /// <returns></returns>
        public static DataTable FindStationEmp()
        {
            // Cached under the StationEmp flag after the first successful conversion.
            DataTable dtResult = DataCache.GetData<DataTable>(ConstNode.DataCacheFlag.StationEmp);
            if (dtResult == null)
            {
                UserDataService userService = new UserDataService();
                var view = userService.FindEmp();

                // Maps the TITLE and CODE properties of each item to columns of the same names.
                Dictionary<string, string> dicProperty = new Dictionary<string, string>();
                dicProperty.Add("TITLE", "TITLE");
                dicProperty.Add("CODE", "CODE");
                dtResult = view.ListToDataTable(dicProperty);
                if (dtResult == null)
                {
                    // A null conversion is returned without caching, so the next call loads again.
                    return null;
                }
                DataCache.SetData(ConstNode.DataCacheFlag.StationEmp, dtResult);
            }
            // Returns a copy so callers can change the table without altering the cached instance.
            return dtResult.Copy();
        }

        /// <summary>
        /// 获取网点客户(调用基本档案)
        /// </summary>
        /// <returns></returns>
        public static DataTable FindCustomer()
        {
            // Same load, map and cache steps as FindStationEmp, using UserDataService.FindCustomer
            // and the Customer flag.
            DataTable dtResult = DataCache.GetData<DataTable>(ConstNode.DataCacheFlag.Customer);
            if (dtResult == null)
            {
                UserDataService userService = new UserDataService();
                var view = userService.FindCustomer();

                Dictionary<string, string> dicProperty = new Dictionary<string, string>();
                dicProperty.Add("TITLE", "TITLE");
                dicProperty.Add("CODE", "CODE");
                dtResult = view.ListToDataTable(dicProperty);
                if (dtResult == null)
                {
                    return null;
                }
                DataCache.SetData(ConstNode.DataCacheFlag.Customer, dtResult);
            }
            return dtResult.Copy();
        }
        #endregion
        /// <summary>
        /// 读取快递员工牌号
        /// </summary>
        /// <returns></returns>
        public static DataTable FindPrinterSNCode()
        {
            try
            {
                // The relative path is appended directly, so the configured
                // WebCarrierSearchService address has to supply its own trailing slash.
                string url = ServiceConfigs.GetServiceElement("WebCarrierSearchService").ServiceAddress + "phone/station/booking/printerCustomer";

                // The station code sent in the request comes from AuthManager.AuthUserInfo.
                var param = new PrinterCustomerInfo { stationCode = AuthManager.AuthUserInfo.StationCode };

                BodyResponse<PrinterSNList> response = EncryptHttpHelper.OpenHttpRequest<PrinterSNList, PrinterCustomerInfo>(url, param);
                // A response whose status is anything other than success yields null.
                if (response != null && (response != null && response.status != "success"))
                {
                    if (response != null)
                        return null;
                }
                else
                {
                    #region
                    if (response.status == "success")
                    {
                        List<string> returnList = new List<string>();
                        returnList = response.Data.printerSNList;
                        if (returnList.Count > 0)
                        {
                            // Builds a one-column table named PrinterSN with one row per returned
                            // serial, in the order received; an empty list yields null rather than
                            // an empty table.
                            DataTable returnTable = new DataTable();
                            returnTable.Columns.Add("PrinterSN");
                            foreach (var item in returnList)
                            {
                                DataRow row = returnTable.NewRow();
                                row["PrinterSN"] = item;
                                returnTable.Rows.Add(row);
                            }
                            return returnTable;
                        }
                        else
                        {
                            return null;
                        }


                    }
                    #endregion
                    else
                    {
                        return null;
                    }
                }
                return null;
            }
            catch (Exception)
            {
                // Any exception, including a failed request, is discarded and reported as null.
                return null;
            }
        }
    }
}
