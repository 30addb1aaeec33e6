/*
 * Reads and writes rows of TB_DATA_MAX_VERSION, which hold the highest synchronized version per
 * data module, using Dapper on a CRM connection. SaveMaxVersion is the entry point for storing: it
 * counts matching rows with FindByDataType, then either raises the stored version through
 * FindMaxVersion or inserts a new row. Rows for the three waybill types are matched by module
 * alone; other types are matched by station code and module. Each method that touches the database
 * directly opens its own connection, logs and rethrows any failure, and releases the connection in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using C5.Common;
using C5.Common.Client.Log;
using C5.Mdm.Service.Contract;
using Dapper;
using Dapper.Data;
using NORRAREL.SecurityCenter.Core;

namespace C5.Mdm.Client.Service.Dao
{
    class VersionDao
    {
        /// <summary>
        /// 1、少量数据一次同步
        /// 获取所有的最大版本列表
        /// </summary>
        /// <returns></returns>
        public List<MdmVersionInfo> GetAllVersion(MdmVersionInfo mdmVersionInfo)
        { 
            // A fresh connection per call; it is handed back through dbFactory.Release in finally,
            // on success and on failure alike.
            DbFactory dbFactory = new DbFactory(DataBaseName.CRM);
            IDbConnection conn = dbFactory.CreateDbConnection();

            string _Sql =
                "select F_LocalMaxVer as version,F_DataModule as basicDataType,F_DataModuleBelong as belongModule,F_StationCode as stationCode from TB_DATA_MAX_VERSION where F_StationCode=@stationCode and F_DataModuleBelong=@belongModule and F_DataModule=@basicDataType";

            try
            {
                DynamicParameters param = new DynamicParameters();
                param.Add(DataColumnName.F_StationCode, mdmVersionInfo.StationCode);
                param.Add(DataColumnName.F_DataModuleBelong, mdmVersionInfo.BelongModule);
                // The module filter is bound to Customer rather than to
                // mdmVersionInfo.BasicDataType, so only the Customer row for the given station and
                // owning module is read.
                param.Add(DataColumnName.F_DataModule, BasicDataType.Customer.ToString());

                // The callback copies each row into an MdmVersionInfo by column name and closes
                // the reader itself; when no row matches, the loop never runs and an empty list is
                // returned.
                List<MdmVersionInfo> mdmVersionInfoList = conn.ExecuteReader(_Sql, dr =>
                {

                    var enumerable = new List<MdmVersionInfo>();
                    while (dr.Read())
                    {
                        var ret = new MdmVersionInfo()
                        {
                            BasicDataType = dr.GetString(DataColumnName.F_DataModule),
                            BelongModule = dr.GetString(DataColumnName.F_DataModuleBelong),
                            Version = dr.GetInt64(DataColumnName.F_LocalMaxVer),
                            StationCode = dr.GetString(DataColumnName.F_StationCode),
                        };
                        enumerable.Add(ret);
                    }
                    dr.Close();
                    return enumerable;
                }, param);

                return mdmVersionInfoList;
            }
            catch (Exception e)
            {
                // The full exception text is logged and the exception is rethrown, so callers
                // still see the failure.
                ToolLogger.ErrorOracle("MDM数据同步日志记录", e + e.Message + e.ToString());
                throw e;
            }
            finally
            {
                dbFactory.Release(conn);
            }

        }

        /// <summary>
        /// Returns the stored max version for one data module, or 0 when no row matches, because
        /// Dapper turns a null scalar into default(long).
        /// </summary>
        public long GetVersion(MdmVersionInfo mdmVersionInfo)
        {
            DbFactory dbFactory = new DbFactory(DataBaseName.CRM);
            IDbConnection conn = dbFactory.CreateDbConnection();
            string _Sql = "";
            try
            {
                DynamicParameters param = new DynamicParameters();
                param.Add(DataColumnName.F_DataModule, mdmVersionInfo.BasicDataType);
                // Waybill types are looked up without a station filter. When several rows share
                // the module, ORDER BY F_CreateTime DESC makes the scalar the value of the most
                // recently created row.
                if (mdmVersionInfo.BasicDataType == BasicDataType.WaybillTransact.ToString() ||
                    mdmVersionInfo.BasicDataType == BasicDataType.WaybillCome.ToString() ||
                    mdmVersionInfo.BasicDataType == BasicDataType.WaybillScium.ToString())
                {
                    _Sql = "SELECT T.F_LocalMaxVer AS VERSION FROM TB_DATA_MAX_VERSION T WHERE T.F_DataModule="
                             + "@basicDataType" + " ORDER BY F_CreateTime DESC";
                    return conn.ExecuteScalar<long>(_Sql, param);
                }

                // The station parameter is added only for non-waybill types, since the waybill
                // query does not reference it.
                param.Add(DataColumnName.F_StationCode, mdmVersionInfo.StationCode);
                _Sql = "SELECT T.F_LocalMaxVer AS VERSION FROM TB_DATA_MAX_VERSION T WHERE T.F_StationCode=" +
                       "@stationCode" + " AND T.F_DataModule=" + "@basicDataType";

                long result = conn.ExecuteScalar<long>(_Sql, param);
                return result;
            }
            catch (Exception e)
            {
                ToolLogger.ErrorOracle("MDM数据同步日志记录", e + e.Message + e.ToString());
                throw e;
            }
            finally
            {
                dbFactory.Release(conn);
            }

        }

        /// <summary>
        /// With a count of 1 or more, the existing row is raised via FindMaxVersion; with 0, a new
        /// row is inserted holding mdmVersionInfo.Version as given. The count and the write run on
        /// separate connections.
        /// </summary>
        public void SaveMaxVersion(BasicDataType dataType, MdmVersionInfo mdmVersionInfo)
        {
            if (FindByDataType(mdmVersionInfo, DataBaseName.CRM) > 0)
            {
                FindMaxVersion(mdmVersionInfo, DataBaseName.CRM);
            }
            else
            {
                Insert(mdmVersionInfo, DataBaseName.CRM);
            }
        }

        /// <summary>
        /// 提升版本号
        /// </summary>
        /// <param name="mdmVersionInfo"></param>
        public void FindMaxVersion(MdmVersionInfo mdmVersionInfo, string data)
        {
            DbFactory dbFactory = new DbFactory(data);
            IDbConnection conn = dbFactory.CreateDbConnection();
            // The read and the conditional update share this transaction, which is committed even
            // when no update was needed.
            IDbTransaction transaction = conn.BeginTransaction();

            string _Sql = "";
            try
            {
                DynamicParameters param = new DynamicParameters();
                param.Add(DataColumnName.F_DataModule, mdmVersionInfo.BasicDataType);
                if (mdmVersionInfo.BasicDataType == BasicDataType.WaybillTransact.ToString() || 
                    mdmVersionInfo.BasicDataType == BasicDataType.WaybillCome.ToString() ||
                    mdmVersionInfo.BasicDataType == BasicDataType.WaybillScium.ToString())
                {
                    _Sql = "SELECT T.F_LocalMaxVer AS VERSION FROM TB_DATA_MAX_VERSION T WHERE T.F_DataModule="
                               + "@basicDataType" + " ORDER BY F_CreateTime DESC";
                    long ver = conn.ExecuteScalar<long>(_Sql, param);
                    // Only a strictly higher version is written. With 12 stored, an incoming 15
                    // updates it to 15, while an incoming 12 or 9 leaves 12, so this path never
                    // lowers the stored value.
                    if (mdmVersionInfo.Version > ver)
                    {
                        param.Add(DataColumnName.F_LocalMaxVer, mdmVersionInfo.Version);
                        // The waybill update has no station condition, so it sets the version on
                        // every row of that module.
                        _Sql = "UPDATE TB_DATA_MAX_VERSION SET F_LocalMaxVer=@version WHERE F_DataModule=@basicDataType";

                        conn.Execute(_Sql, param, transaction);
                    }
                }
                else
                {
                    param.Add(DataColumnName.F_StationCode, mdmVersionInfo.StationCode);
                    _Sql = "SELECT T.F_LocalMaxVer AS VERSION FROM TB_DATA_MAX_VERSION T WHERE T.F_StationCode=" +
                           "@stationCode" + " AND T.F_DataModule=" + "@basicDataType";
                    long ver = conn.ExecuteScalar<long>(_Sql, param);
                    if (mdmVersionInfo.Version > ver)
                    {
                        param.Add(DataColumnName.F_LocalMaxVer, mdmVersionInfo.Version);
                        _Sql = "UPDATE TB_DATA_MAX_VERSION SET F_LocalMaxVer=@version WHERE F_StationCode=@stationCode AND F_DataModule=@basicDataType";

                        conn.Execute(_Sql, param, transaction);
                    }
                }


                transaction.Commit();
            }
            catch (Exception e)
            {
                // Rolling back discards a partial update before the error is logged and rethrown.
                transaction.Rollback();
                ToolLogger.ErrorOracle("MDM数据同步日志记录", e + e.Message + e.ToString());
                throw e;
            }
            finally
            {
                dbFactory.Release(conn);
            }
        }

        /// <summary>
        /// Counts the version rows SaveMaxVersion uses to choose between update and insert. Waybill
        /// types are counted across all stations, and other types for the given station only.
        /// </summary>
        public int FindByDataType(MdmVersionInfo mdmVersionInfo, string data)
        {
            DbFactory dbFactory = new DbFactory(data);
            IDbConnection conn = dbFactory.CreateDbConnection();
            string _Sql = "";
            try
            {
                DynamicParameters param = new DynamicParameters();
                param.Add(DataColumnName.F_DataModule, mdmVersionInfo.BasicDataType);
                if (mdmVersionInfo.BasicDataType == BasicDataType.WaybillTransact.ToString() ||
                    mdmVersionInfo.BasicDataType == BasicDataType.WaybillCome.ToString() ||
                    mdmVersionInfo.BasicDataType == BasicDataType.WaybillScium.ToString())
                {
                    _Sql = "SELECT COUNT(1)  FROM TB_DATA_MAX_VERSION T WHERE T.F_DataModule="
                            + "@basicDataType";
                    return conn.ExecuteScalar<int>(_Sql, param);
                }

                param.Add(DataColumnName.F_StationCode, mdmVersionInfo.StationCode);
                _Sql = "SELECT COUNT(1)  FROM TB_DATA_MAX_VERSION T WHERE T.F_DataModule=" + "@basicDataType" + " AND T.F_StationCode=" + "@stationCode";
                int result = conn.ExecuteScalar<int>(_Sql, param);
                return result;
            }
            catch (Exception e)
            {
                ToolLogger.ErrorOracle("MDM数据同步日志记录", e + e.Message + e.ToString());
                throw e;
            }
            finally
            {
                dbFactory.Release(conn);
            }

        }

        /// <summary>
        /// 修改最大版本号
        /// </summary>
        /// <param name="mdmVersionInfo"></param>
        /// <param name="data"></param>
        public void Update(MdmVersionInfo mdmVersionInfo, string data)
        {
            // Unlike FindMaxVersion, this writes the given version unconditionally, so it can also
            // lower the stored value. Rows are matched the same way: by module for waybill types,
            // by station and module otherwise.
            DbFactory dbFactory = new DbFactory(data);
            IDbConnection conn = dbFactory.CreateDbConnection();
            IDbTransaction transaction = conn.BeginTransaction();

            string _Sql = "";
            try
            {
                DynamicParameters param = new DynamicParameters();
                param.Add(DataColumnName.F_DataModule, mdmVersionInfo.BasicDataType);
                param.Add(DataColumnName.F_LocalMaxVer, mdmVersionInfo.Version);
                if (mdmVersionInfo.BasicDataType == BasicDataType.WaybillTransact.ToString() ||
                    mdmVersionInfo.BasicDataType == BasicDataType.WaybillCome.ToString() ||
                    mdmVersionInfo.BasicDataType == BasicDataType.WaybillScium.ToString())
                {
                    _Sql = "UPDATE TB_DATA_MAX_VERSION SET F_LocalMaxVer=@version WHERE F_DataModule=@basicDataType";

                    conn.Execute(_Sql, param, transaction);
                }
                else
                {
                    param.Add(DataColumnName.F_StationCode, mdmVersionInfo.StationCode);
                    _Sql = "UPDATE TB_DATA_MAX_VERSION SET F_LocalMaxVer=@version WHERE F_StationCode=@stationCode AND F_DataModule=@basicDataType";

                    conn.Execute(_Sql, param, transaction);
                }


                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Rollback();
                ToolLogger.ErrorOracle("MDM数据同步日志记录", e + e.Message + e.ToString());

                throw e;
            }
            finally
            {
                dbFactory.Release(conn);
            }
        }

        public void Insert(MdmVersionInfo mdmVersionInfo, string data)
        {
            DbFactory dbFactory = new DbFactory(data);
            IDbConnection conn = dbFactory.CreateDbConnection();
            IDbTransaction transaction = conn.BeginTransaction();

            try
            {
                string _Sql =
                    "INSERT INTO TB_DATA_MAX_VERSION (F_DataModule,F_DataModuleBelong,F_LocalMaxVer,F_StationCode) VALUES (@basicDataType,@belongModule,@latestUpdateVersion,@stationCode)";
                DynamicParameters param = new DynamicParameters();
                param.Add(DataColumnName.F_DataModule, mdmVersionInfo.BasicDataType);
                param.Add(DataColumnName.F_DataModuleBelong, mdmVersionInfo.BelongModule);
                // The version binds to @latestUpdateVersion, a name used only by this INSERT,
                // while the other three parameters use the shared column keys.
                param.Add("latestUpdateVersion", mdmVersionInfo.Version);
                param.Add(DataColumnName.F_StationCode, mdmVersionInfo.StationCode);
                conn.Execute(_Sql, param);
                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Rollback();
                ToolLogger.ErrorOracle("MDM数据同步日志记录", e + e.Message + e.ToString());

                throw e;
            }
            finally
            {
                dbFactory.Release(conn);
            }
        }
    }
}
