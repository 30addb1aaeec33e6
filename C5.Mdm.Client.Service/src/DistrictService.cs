/*
 * Looks up administrative regions (countries, provinces, cities and districts) that a shared DAO
 * returns as DataTables, and resolves IDs, codes and names against each other. Each lookup fetches
 * a whole table from DistrictDao afresh and narrows it in memory with a DataView RowFilter, then
 * takes the first matching row. Every value goes through EscapeFilterValue before it is quoted, so
 * an apostrophe in the input cannot break the filter expression. Code lookups accept an exact or a
 * suffix match, while name lookups accept only an exact match. The Get*Code methods use
 * UtilityHelper.IsChinese to choose between name and code matching, and the two international
 * lookups call InternationalCusDao and return an empty object instead of null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using C5.Mdm.Client.Service.IDao;
using NORRAREL.Framework.Client.CoreManager;
using C5.Mdm.Client.Service.Dao;
using C5.Mdm.Service.Contract;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 行政区划服务。
    /// </summary>
    public class DistrictService
    {
        /// <summary>
        /// Every method in the class reads this field. It is assigned once in the static
        /// constructor, but it is public and writable, so reassigning it changes the data source
        /// for all later lookups.
        /// </summary>
        public static IDistrictDao DistrictDao;
        

        static DistrictService()
        {
            // The static constructor runs before the class is first used, so DistrictDao is set
            // before any Find method reaches it. If the factory throws here, the type fails to
            // initialize and every later call fails too.
            DistrictDao = MdmDaoFactory.CreateInstance<IDistrictDao>();
        }

        /// <summary>
        /// 依据行政区域ID查询行政区域信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DataTable FindAllById(String id)
        {
            // Searches the FindAll table, not the FindDistrict table, so the Id can belong to a
            // row at any level.
            DataTable allDistricts = FindAll();
            if (allDistricts != null)
            {
                // Builds a new table holding only the rows whose Id equals id exactly; with no
                // match it is an empty table, not null. A null id escapes to null and concatenates
                // as nothing, which gives the filter Id=''.
                return new DataView(allDistricts)
                {
                    RowFilter = "Id='" + EscapeFilterValue(id) + "'"
                }.ToTable();
            }
            // null only when the DAO returned no table at all.
            return null;
        }
        public static DataTable FindAll()
        {
            // Passes straight through to the DAO with no caching in this class, so each caller
            // pays for a DAO call.
            return DistrictDao.FindAll();
        }

        public static String FindProCodeById(String id)
        {
            DataTable districtInfo = FindAll();
            if (districtInfo != null)
            {
                DataView dv = new DataView(districtInfo)
                {
                    RowFilter = "Id='" + EscapeFilterValue(id) + "'"
                };
                if (dv.Count > 0 && dv.ToTable().Rows.Count > 0)
                {
                    // UpNode comes from the first matching row; a DBNull value becomes null
                    // through the as cast and falls through to the final return.
                    String upNode = dv.ToTable().Rows[0]["UpNode"] as String;
                    if (!String.IsNullOrEmpty(upNode))
                    {
                        String[] nodes = upNode.Split('|');
                        // Needs at least four '|'-separated parts and then returns the third. For
                        // "a|b|c|d" the result is "c"; "a|b|c" has only three parts and yields
                        // null.
                        if (nodes.Length>3)
                        {
                            return nodes[2];
                        }                      
                    }

                }
            }
            return null;
        }

        /// <summary>
        /// 依据行政区县编码查询行政区县名
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static String FindDistrictNameByCode(String code)
        {
            DataRow row = FindDistrictName(code);
            if (row != null)
            {
                // Name is read with an as cast, so a DBNull or non-string Name yields null, even
                // though a missing row yields "".
                return row["Name"] as String;
            }
            // Returns an empty string, not null, when the code is null, empty or unmatched, unlike
            // the finders that return rows.
            return "";
        }
        /// <summary>
        ///依据行政区县名称 查询行政区县
        /// </summary>
        /// <param name="name">行政区县名称</param>
        /// <returns></returns>
        public static DataTable FindDistrictCode(String name)
        {
            // A null or empty name returns null without calling the DAO.
            if (!String.IsNullOrEmpty(name))
            {
                DataTable allDistricts =  FindDistrict();
                if (allDistricts != null)
                {
                    DataView dv = new DataView(allDistricts)
                    {
                        RowFilter = "Name='" + EscapeFilterValue(name) + "'"
                    };                    
                    // Returns every district with exactly this name, which can be several rows.
                    // GetDistrictCode and GetDistrictInfoByCodeOrName rely on this to choose one
                    // row by UpNode.
                    if (dv.Count > 0)
                    {
                        return dv.ToTable();
                    }
                }
            }
            // Callers get null rather than an empty table when nothing matches.
            return null;
        }
        /// <summary>
        ///依据行政区县编码 查询行政区县信息
        /// </summary>
        /// <param name="code">行政区县编码</param>
        /// <returns></returns>
        public static DataRow FindDistrictName(String code)
        {
            if (!String.IsNullOrEmpty(code))
            {
                DataTable districtInfo = FindDistrict();
                if (districtInfo != null)
                {
                    // Keeps rows whose Code equals code or ends with it, and the first row in view
                    // order wins. For code "01", a row with Code "1101" also matches, so a short
                    // input can resolve to a longer code that ends with it.
                    DataView dv = new DataView(districtInfo)
                    {
                        RowFilter = "Code='" + EscapeFilterValue(code) + "' or Code like '%" + EscapeFilterValue(code) + "'"
                    };
                    if (dv.Count > 0)
                    {
                        // ToTable copies the view, so the returned row belongs to a new table and
                        // not to the DAO's table.
                        return dv.ToTable().Rows[0];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 查询行政区县
        /// </summary>
        /// <returns></returns>
        public static DataTable FindDistrict()
        {
            // This district-level table feeds the district name and code lookups and
            // CityIsHaveCountry.
            return DistrictDao.FindDistrict();
        }

        /// <summary>
        ///依据行政区省名称 查询行政区省信息
        /// </summary>
        /// <param name="name">行政区省名称</param>
        /// <returns></returns>
        public static DataRow FindProvinceCode(String name)
        {
            if (!String.IsNullOrEmpty(name))
            {
                DataTable allDistricts = FindProvince();
                if (allDistricts != null)
                {
                    // Name must match exactly; names get no suffix matching.
                    DataView dv = new DataView(allDistricts)
                    {
                        RowFilter = "Name='" + EscapeFilterValue(name) + "'"
                    };
                    if (dv.Count > 0)
                    {
                        return dv.ToTable().Rows[0];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 依据行政区省编码查询行政区省名
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static String FindProvinceNameByCode(String code)
        {
            // Same contract as FindDistrictNameByCode: an empty string when no row matches, and
            // null when Name is DBNull.
            DataRow row = FindProvinceName(code);
            if (row != null)
            {
                return row["Name"] as String;
            }
            return "";
        }

        /// <summary>
        ///依据行政区省编码 查询行政区省信息
        /// </summary>
        /// <param name="code">行政区省编码</param>
        /// <returns></returns>
        public static DataRow FindProvinceName(String code)
        {
            if (!String.IsNullOrEmpty(code))
            {
                DataTable districtInfo = FindProvince();
                if (districtInfo != null)
                {
                    // Applies the same exact-or-suffix Code rule as FindDistrictName, here to the
                    // province table.
                    DataView dv = new DataView(districtInfo)
                    {
                        RowFilter = "Code='" + EscapeFilterValue(code) + "' or Code like '%" + EscapeFilterValue(code) + "'"
                    };
                    if (dv.Count > 0)
                    {
                        return dv.ToTable().Rows[0];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 查询国家
        /// </summary>
        /// <returns></returns>
        public static DataTable FindCountry()
        {
            // This country table is the source for FindCountryCodeByName and FindCountryByCode.
            return DistrictDao.FindCountry();
        }

        /// <summary>
        /// 根据国家名字查询国家编码
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static DataRow FindCountryCodeByName(String name)
        {
            if (!String.IsNullOrEmpty(name))
            {
                DataTable allDistricts = FindCountry();
                if (allDistricts != null)
                {
                    // Only an exact Name match counts.
                    DataView dv = new DataView(allDistricts)
                    {
                        RowFilter = "Name='" + EscapeFilterValue(name) + "'"
                    };
                    if (dv.Count > 0)
                    {
                        return dv.ToTable().Rows[0];
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// 查询行政区省
        /// </summary>
        /// <returns></returns>
        public static DataTable FindProvince()
        {
            return DistrictDao.FindProvince();
        }

        /// <summary>
        /// 依据城市编码查询城市名称
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static String FindCityNameByCode(String code)
        {
            // Same contract as FindDistrictNameByCode: "" when nothing matches.
            DataRow row = FindCityName(code);
            if (row != null)
            {
                return row["Name"] as String;
            }
            return "";
        }

        /// <summary>
        ///依据行政区域城市名称 查询行政区域城市信息
        /// </summary>
        /// <param name="name">城市名称</param>
        /// <returns></returns>
        public static DataRow FindCityCode(String name)
        {
            if (!String.IsNullOrEmpty(name))
            {
                DataTable allDistricts = FindCity();
                if (allDistricts != null)
                {
                    // Only an exact Name match counts.
                    DataView dv = new DataView(allDistricts)
                    {
                        RowFilter = "Name='" + EscapeFilterValue(name) + "'"
                    };
                    if (dv.Count > 0)
                    {
                        return dv.ToTable().Rows[0];
                    }
                }
            }
            return null;
        }

        /// <summary>
        ///依据行政区域城市编码 查询行政区域城市信息
        /// </summary>
        /// <param name="code">城市编码</param>
        /// <returns></returns>
        public static DataRow FindCityName(String code)
        {
            if (!String.IsNullOrEmpty(code))
            {
                DataTable districtInfo = FindCity();
                if (districtInfo != null)
                {
                    // Applies the same exact-or-suffix Code rule to the city table.
                    DataView dv = new DataView(districtInfo)
                    {
                        RowFilter = "Code='" + EscapeFilterValue(code) + "' or Code like '%" + EscapeFilterValue(code) + "'"
                    };
                    if (dv.Count > 0)
                    {
                        return dv.ToTable().Rows[0];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 依据行政区域ID查询行政区域信息
        /// </summary>
        /// <param name="districtId"></param>
        /// <returns></returns>
        public static DataRow FindDistrict(String districtId)
        {
            if (!String.IsNullOrEmpty(districtId))
            {
                // Looks up the Id in the FindAll table and returns the first row or null, never an
                // empty row.
                DataTable allDistricts = FindAll();
                if (allDistricts != null)
                {
                    DataView dv = new DataView(allDistricts)
                    {
                        RowFilter = "Id='" + EscapeFilterValue(districtId) + "'"
                    };                    
                    // ToTable builds a copy here for the count and another for the returned row;
                    // both copies come from the same filtered view.
                    if (dv.ToTable().Rows.Count > 0)
                    {
                        return dv.ToTable().Rows[0];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 查询城市信息
        /// </summary>
        /// <returns></returns>
        public static DataTable FindCity()
        {
            return DistrictDao.FindCity();
        }
        /// <summary>
        /// 查询大陆城市信息
        /// </summary>
        /// <returns></returns>
        public static DataTable FindChinaCity()
        {
            // Passes straight through to the DAO; nothing else in this class calls it.
            return DistrictDao.FindChinaCity();
        }
        /// <summary>
        /// 查询大陆城市省份信息
        /// </summary>
        /// <returns></returns>
        public static DataTable FindChinaProvince()
        {
            // Passes straight through to the DAO; nothing else in this class calls it.
            return DistrictDao.FindChinaProvince();
        }

        /// <summary>
        /// 依据省份名获取省份编码
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static String GetProvinceCode(String value)
        {
            DataRow provinceDT;
         
            // When UtilityHelper.IsChinese returns true, the value is treated as a province name
            // and must match Name exactly. Otherwise it is treated as a code and matches Code
            // exactly or as a suffix.
            if (UtilityHelper.IsChinese(value))
            {
                provinceDT = FindProvinceCode(value);
            }
            else
            {
                provinceDT = FindProvinceName(value);
            }
            if (provinceDT != null)
            {
                // Code is returned through ToString, so a DBNull Code yields an empty string
                // rather than null.
                return provinceDT["Code"].ToString();
            }
            return null;
        }

        /// <summary>
        /// 查询城市是不是有下级地址
        /// </summary>
        /// <param name="cityId"></param>
        /// <returns></returns>
        public static Boolean CityIsHaveCountry(string cityId)
        {
            // Uses the district table, so only district-level rows count as children. An empty or
            // missing table gives false.
            DataTable districtInfo = FindDistrict();
            if (districtInfo != null && districtInfo.Rows.Count > 0)
            {
                // A district counts as a child when its UpNode equals cityId or ends with it; for
                // example, cityId "11" matches an UpNode of "11" and also one of "2211". With a
                // null or empty cityId the pattern becomes '%', which matches any non-null UpNode.
                DataView dv = new DataView(districtInfo)
                {
                    RowFilter = "UpNode='" + EscapeFilterValue(cityId) + "' or UpNode like '%" + EscapeFilterValue(cityId) + "'"
                };
                if (dv.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 依据区域城市名获取区域城市编码
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static String GetCityCode(String value)
        {
            DataRow cityDT;

            // Uses the same name-or-code choice as GetProvinceCode, here against the city table.
            if (UtilityHelper.IsChinese(value))
            {
                cityDT = FindCityCode(value);
            }
            else
            {
                cityDT = FindCityName(value);
            }
            if (cityDT != null)
            {
                // A DBNull Code yields an empty string here, while a missing row yields null.
                return cityDT["Code"].ToString();
            }
            return null;
        }

        /// <summary>
        /// 依据区县名和城市编码获取区县编码
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cityCode"></param>
        /// <returns></returns>
        public static String GetDistrictCode(String value, String cityCode)
        {
            DataRow cityDT = null;

            if (UtilityHelper.IsChinese(value))
            {
                // Name path: gets every district with this exact name, or null if there is none.
                DataTable dataTable = FindDistrictCode(value);

                if (!String.IsNullOrEmpty(cityCode) && dataTable != null)
                {
                    // When cityCode is given, the first same-named district whose UpNode equals it
                    // exactly wins. For example, if two districts share a name under cities A and
                    // B, a cityCode of B returns B's district code.
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        if ((dr["UpNode"] as String) == cityCode)
                        {

                            return dr["Code"].ToString();
                        }
                    }
                }
                // Falls back to the first same-named row when there is no cityCode or no row has
                // that UpNode. Rows[0] exists here because FindDistrictCode returns null instead
                // of an empty table.
                if (dataTable != null)
                {
                    cityDT = dataTable.Rows[0];
                }

            }
            else
            {
                // Input that IsChinese rejects is treated as a code and resolved through
                // FindDistrictName's exact-or-suffix match.
                cityDT = FindDistrictName(value);
            }
            if (cityDT != null)
            {
                return cityDT["Code"].ToString();
            }
            return null;
        }
        /// <summary>
        /// 依据区县名或编码获取区县编码
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static String GetDistrictCode(String value)
        {
            // A null cityCode skips the UpNode check, so the first row matching the name or code
            // is used.
            return GetDistrictCode(value, null);
        }

        /// <summary>
        /// 依据以下区域城市市名和编码获取区域城市信息
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cityCode"></param>
        /// <returns></returns>
        public static DataRow GetDistrictInfoByCodeOrName(string value, String cityCode)
        {
            DataRow districtInfo = null;

            // Makes the same choice as GetDistrictCode(value, cityCode) but returns the whole row
            // instead of its Code.
            if (UtilityHelper.IsChinese(value))
            {
                DataTable dataTable = FindDistrictCode(value);
                if (!String.IsNullOrEmpty(cityCode) && dataTable != null)
                {
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        if ((dr["UpNode"] as String) == cityCode)
                        {

                            // Returns a row of the table copied by FindDistrictCode, not of the
                            // DAO's table.
                            return dr;
                        }
                    }
                }
                if (dataTable != null)
                {
                    districtInfo = dataTable.Rows[0];
                }
            }
            else
            {
                districtInfo = FindDistrictName(value);
            }
            if (districtInfo != null)
            {
                return districtInfo;
            }
            return null;
        }
        /// <summary>
        /// 依据区域城市市名和编码获取区域城市信息
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DataRow GetDistrictInfoByCodeOrName(string value)
        {
            // A null cityCode means a name match simply takes the first same-named district.
            return GetDistrictInfoByCodeOrName(value, null);
        }

        /// <summary>
        /// 依据编码查询地区id
        /// </summary>
        /// <param name="cityCode"></param>
        /// <returns></returns>
        public static String FindIdByCode(string cityCode)
        {
            DataTable dt = FindAll();
            if (dt != null && dt.Rows.Count > 0)
            {
                DataView data = new DataView(dt)
                { RowFilter = "Code='" + EscapeFilterValue(cityCode) + "'" };
                if (data.Count > 0)
                {
                    // Only an exact Code match counts here, unlike the suffix matching in the
                    // Find*Name methods. Id is read with as, so a non-string Id yields null.
                    return data[0]["Id"] as string;
                }
            }
            return null;
        }

        /// <summary>
        ///依据行政区域国家编码 查询行政区域国家信息
        /// </summary>
        /// <param name="code">国家编码</param>
        /// <returns></returns>
        public static DataRow FindCountryByCode(String code)
        {
            if (!String.IsNullOrEmpty(code))
            {
                DataTable districtInfo = FindCountry();
                if (districtInfo != null)
                {
                    // Applies the same exact-or-suffix Code rule as the other code finders, here
                    // to the country table.
                    DataView dv = new DataView(districtInfo)
                    {
                        RowFilter = "Code='" + EscapeFilterValue(code) + "' or Code like '%" + EscapeFilterValue(code) + "'"
                    };
                    if (dv.Count > 0)
                    {
                        return dv.ToTable().Rows[0];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 依据英文简称查询国家
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static CountryInfo GeCountryByCode(string code)
        {
            // Calls InternationalCusDao, not DistrictDao. When that returns null or an empty list,
            // the caller gets a new CountryInfo, so the result is never null.
            IList<CountryInfo> countries = InternationalCusDao.GetCountryByCode(code);
            if (countries != null && countries.Count>0)
            {
                return countries.First();
            }
            return new CountryInfo();
        }

        /// <summary>
        /// 依据编码查询省份地址 国际件使用
        /// </summary>
        /// <param name="code"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public static ProvinceInfo GetProvinceByCode(string code,string url)
        {
            // Passes url first and code second to InternationalCusDao.GetProvinceByCode. Like
            // GeCountryByCode, it returns a new ProvinceInfo instead of null when the list is null
            // or empty.
            IList<ProvinceInfo> provinces = InternationalCusDao.GetProvinceByCode(url,code);
            if (provinces != null && provinces.Count > 0)
            {
                return provinces.First();
            }
            return new ProvinceInfo();
        }

        /// <summary>
        /// 转义筛选表达式中的字符串值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static String EscapeFilterValue(String value)
        {
            if (value == null)
            {
                return null;
            }
            // Doubling each apostrophe keeps the value inside the quoted literal of a RowFilter
            // expression; for example, O'Brien becomes O''Brien. A null value passes through
            // unchanged.
            return value.Replace("'", "''");
        }
    }
}
