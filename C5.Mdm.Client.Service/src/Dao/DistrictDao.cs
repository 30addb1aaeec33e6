/*
 * Fetches district data from the MDM service and serves it as DataTables, caching each result set
 * in DataCache for 12 hours. NewFindAll, NewFindCity and NewFindProvince call the service.
 * NewFindCity requests the same full list as NewFindAll but keeps only DISTRICT_LEVEL 3 rows under
 * its own cache key. NewFindDistrict and NewFindCountry filter the cached NewFindAll table by
 * Type, and the Find methods only forward to New methods. AddDefaultColumn fills in any standard
 * column the service omitted, so later filters and readers can rely on those names.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.DataAccess;
using Dapper;
using C5.Mdm.Service.Contract;
using Arhat.Entity;
using Newtonsoft.Json;
using NORRAREL.Framework.Utility;
using System.Diagnostics;
using NORRAREL.Framework.Client.Net;
using C5.Mdm.Client.Service.IDao;
using C5.Common.Client;

namespace C5.Mdm.Client.Service.Dao
{
    public class DistrictDao : IDistrictDao
    {
        /// <summary>
        /// Set from MdmClientUrl; paths are appended directly, so the setting must end with a
        /// separator.
        /// </summary>
        private string baseURL = "";
        public DistrictDao()
        {
            baseURL = SystemData.GetStringValue("MdmClientUrl");
        }

        public DataTable FindCity()
        {
            return NewFindCity();
        }

        public DataTable NewFindCity()
        {
            // Separate cache key from DistrictDao_FindAll, so the city list is stored already
            // filtered and is fetched by its own request.
            DataTable dt = DataCache.GetData<DataTable>("DistrictDao_FindCity");
            //如果缓存里面已经为空，调用接口获取
            if (dt != null) return dt;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                // Empty fallback table, returned when the service does not answer with the success
                // message.
                dt = CreateDistrictTable();
                // int.MaxValue records per page requests every district in one response.
                Dictionary<string, object> dic = new Dictionary<string, object>() {
                { "recordCountPerPage",int.MaxValue},
                { "requestObj", ""}
            };
                var response = BNetHttpHelper.OpenHttpRequest<DataResult, object>(baseURL + "DistrictQuery/QueryAllDistrict", dic, true);
                if (response.message == "通讯成功")
                {
                    // GZip-compressed JSON is decompressed and deserialized, replacing the
                    // fallback table and its columns.
                    dt = JsonConvert.DeserializeObject<DataTable>(GZipUtil.DecompressString(response.Data.result));
                }
                // Runs on success and failure alike; the fallback table already has every checked
                // column, so nothing is added to it.
                AddDefaultColumn(ref dt);
                // The row-count guard matters: the fallback table has no DISTRICT_LEVEL column,
                // and filtering on a missing column would throw, so an empty table is returned
                // unfiltered.
                if (dt.Rows.Count > 0) dt = new DataView(dt) { RowFilter = "DISTRICT_LEVEL = '3'" }.ToTable();
                // Only a successful answer is cached, so after a failure the next call retries the
                // request.
                if (response.message == "通讯成功") DataCache.SetData("DistrictDao_FindCity", dt, DateTimeOffset.Now.AddHours(12));
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs whether the request succeeded or threw, so every uncached call logs its
                // elapsed milliseconds.
                sw.Stop();
                Logger.Write(string.Format("创建全部城市地址完成，耗时----【{0}】ms", sw.ElapsedMilliseconds));
            }
        }

        public DataTable NewFindChinaCity()
        {
            return NewFindCity();
        }


        public DataTable FindChinaCity()
        {
            return NewFindChinaCity();
        }

        public DataTable FindChinaProvince()
        {
            return NewFindProvince();
        }

        public DataTable NewFindProvince()
        {
            // Province results use their own cache key, independent of the full district list.
            DataTable dt = DataCache.GetData<DataTable>("DistrictDao_FindProvinceNew");
            //如果缓存里面已经为空，调用接口获取
            if (dt != null) return dt;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                dt = CreateDistrictTable();
                Dictionary<string, object> dic = new Dictionary<string, object>() {
                { "recordCountPerPage",int.MaxValue},
                { "requestObj", ""}
            };
                var response = BNetHttpHelper.OpenHttpRequest<DataResult, object>(baseURL + "DistrictQuery/QueryAllProvince", dic, true);
                if (response.message == "通讯成功")
                {
                    dt = JsonConvert.DeserializeObject<DataTable>(GZipUtil.DecompressString(response.Data.result));
                }
                AddDefaultColumn(ref dt);
                if (response.message == "通讯成功") DataCache.SetData("DistrictDao_FindProvinceNew", dt, DateTimeOffset.Now.AddHours(12));
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                sw.Stop();
                Logger.Write(string.Format("创建省份地址完成，耗时----【{0}】ms", sw.ElapsedMilliseconds));
            }
        }
        public DataTable FindProvince()
        {
            return NewFindProvince();
        }

        public DataTable FindDistrict()
        {
            return NewFindDistrict();
        }

        public DataTable NewFindDistrict()
        {
            // Reuses the cached full list; the null-conditional makes a null table compare as not
            // greater than zero and fall through to the empty schema.
            DataTable dt = NewFindAll();
            if (dt?.Rows.Count > 0)
            {
                var dv = dt.DefaultView;
                // The filter is set on the cached table's own DefaultView, replacing whatever
                // NewFindCountry left there, and ToTable copies only rows whose Type is 4.
                dv.RowFilter = "Type = '4'";
                return dv.ToTable();
            }
            return CreateDistrictTable();
        }

        public DataTable NewFindAll()
        {
            DataTable dt = DataCache.GetData<DataTable>("DistrictDao_FindAll");
            //如果缓存里面已经为空，调用接口获取
            if (dt != null) return dt;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                dt = CreateDistrictTable();
                Dictionary<string, object> dic = new Dictionary<string, object>() {
                { "recordCountPerPage",int.MaxValue},
                { "requestObj", ""}
            };
                var response = BNetHttpHelper.OpenHttpRequest<DataResult, object>(baseURL + "DistrictQuery/QueryAllDistrict", dic, true);
                if (response.message == "通讯成功")
                {
                    dt = JsonConvert.DeserializeObject<DataTable>(GZipUtil.DecompressString(response.Data.result));
                }
                AddDefaultColumn(ref dt);
                if (response.message == "通讯成功") DataCache.SetData("DistrictDao_FindAll", dt, DateTimeOffset.Now.AddHours(12));
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                sw.Stop();
                Logger.Write(string.Format("创建全部的地址完成，耗时----【{0}】ms", sw.ElapsedMilliseconds));
            }
        }

        /// <summary>
        /// Adds each standard column only when absent, so columns that came from the service keep
        /// their own types. Added columns are strings except Type, an int defaulting to -1, so
        /// existing rows without a type match none of the Type filters here.
        /// </summary>
        public static void AddDefaultColumn(ref DataTable dataTable)
        {
            if (!dataTable.Columns.Contains("Code")) dataTable.Columns.Add(new DataColumn
            {
                ColumnName = "Code",
                DataType = typeof(string)
            });

            if (!dataTable.Columns.Contains("New_Districtcode")) dataTable.Columns.Add(new DataColumn
            {
                ColumnName = "New_Districtcode",
                DataType = typeof(string)
            });

            if (!dataTable.Columns.Contains("Id")) dataTable.Columns.Add(new DataColumn
            {
                ColumnName = "Id",
                DataType = typeof(string)
            });

            if (!dataTable.Columns.Contains("Name")) dataTable.Columns.Add(new DataColumn
            {
                ColumnName = "Name",
                DataType = typeof(string)
            });

            if (!dataTable.Columns.Contains("ShortName")) dataTable.Columns.Add(new DataColumn
            {
                ColumnName = "ShortName",
                DataType = typeof(string)
            });

            if (!dataTable.Columns.Contains("Type")) dataTable.Columns.Add(new DataColumn
            {
                ColumnName = "Type",
                DataType = typeof(int),
                DefaultValue = -1
            });

            if (!dataTable.Columns.Contains("ExtProps")) dataTable.Columns.Add(new DataColumn
            {
                ColumnName = "ExtProps",
                DataType = typeof(string)
            });

            if (!dataTable.Columns.Contains("AuditDateTime")) dataTable.Columns.Add(new DataColumn
            {
                ColumnName = "AuditDateTime",
                DataType = typeof(string)
            });
        }

        /// <summary>
        /// Schema for the fallback table; it already holds every column AddDefaultColumn checks
        /// for, plus parent codes and flags, all as strings.
        /// </summary>
        public DataTable CreateDistrictTable()
        {
            return new DataTable()
            {
                Columns = {
                        "Code",
                        "New_Districtcode",
                        "Id",
                        "Name",
                        "ShortName",
                        "Type",
                        "ExtProps",
                        "AuditDateTime",
                        "ParentCode1",
                        "ParentCode2",
                        "ParentCode9",
                        "IsExp",
                        "IsKey" }
            };
        }
        public DataTable FindAll()
        {
            return NewFindAll();
        }

        public DataTable NewFindCountry()
        {
            DataTable dt = NewFindAll();
            if (dt?.Rows.Count > 0)
            {
                var dv = dt.DefaultView;
                // Keeps country-level rows, Type 0 or 1, from the shared DefaultView, overwriting
                // any filter NewFindDistrict set.
                dv.RowFilter = "Type = '0' or Type = '1'";
                return dv.ToTable();
            }
            return CreateDistrictTable();
        }

        public DataTable FindCountry()
        {
            return NewFindCountry();
        }
    }
}
