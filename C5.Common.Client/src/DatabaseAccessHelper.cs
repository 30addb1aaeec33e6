/*
 * Turns a DataRow into a parameterized INSERT statement, and stamps audit fields onto the rows of
 * a DataSet before saving. The GetInsertNoValue overloads walk the row's table columns in order.
 * Each chosen column name goes into the column list and a colon-prefixed placeholder goes into the
 * VALUES list. A ParameterInfo carrying only the column name is recorded for each, so values are
 * supplied elsewhere. A named key column receives the sSeq text verbatim instead of a placeholder.
 * GetConstantValue rewrites create and change fields according to row state, turning deletions
 * into flag updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using NORRAREL.Framework.Client.DataAccess;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Common.Client
{
    /// <summary>
    /// 数据库数据访问
    /// </summary>
    public class DatabaseAccessHelper
    {
        /// <summary>
        /// 封装添加的SQL语句,当主键有值时,为添加编辑模式
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="sTableName">表名</param>
        /// <param name="sSeq">当主键有值时,sKey参数为主键名称,否者为数据库序列  不一致则不会调用此参数</param>
        /// <param name="sKey">主键名称</param>
        /// <returns></returns>
        public BatchParamInfo GetInsertNoValue(DataRow dr, string sTableName,string sSeq, string sKey)
        {
            // Example: columns ID, NAME = "A" and MEMO = DBNull, with sKey "ID" and sSeq "S", give
            // "INSERT INTO T (ID,NAME) VALUES (S,:NAME)" with one parameter, NAME. Columns holding
            // DBNull are left out of the statement entirely.
            BatchParamInfo batchParamInfo = new BatchParamInfo("", new List<ParameterInfo>());
            batchParamInfo.SqlString = "INSERT INTO " + sTableName + " (";
            string strValue = " VALUES (";
            foreach (DataColumn dc in dr.Table.Columns)
            {
                if (dr.RowState == DataRowState.Deleted)
                {
                    // A deleted row's current values cannot be read, so its original values are
                    // checked instead. Only the key column takes sSeq.
                    if (sKey == dc.ColumnName)
                    {
                        batchParamInfo.SqlString += dc.ColumnName + ",";
                        // sSeq is concatenated into the SQL text as is, so it must be a valid SQL
                        // expression rather than a value to bind.
                        strValue += sSeq + ",";
                    }
                    else if (dr[dc.ColumnName, DataRowVersion.Original] != DBNull.Value)
                    {
                        batchParamInfo.SqlString += dc.ColumnName + ",";
                        strValue += ":" + dc.ColumnName + ",";
                        batchParamInfo.ParameterList.Add(new ParameterInfo() { Name = dc.ColumnName });
                    }
                }
                else if (sKey != dc.ColumnName)
                {
                    // Current values can be read here because this branch never handles a Deleted
                    // row.
                    if (dr[dc.ColumnName] != DBNull.Value)
                    {
                        batchParamInfo.SqlString += dc.ColumnName + ",";
                        strValue += ":" + dc.ColumnName + ",";
                        batchParamInfo.ParameterList.Add(new ParameterInfo() { Name = dc.ColumnName });
                    }
                }
                else
                {
                    batchParamInfo.SqlString += dc.ColumnName + ",";
                    strValue +=sSeq+",";
                }
            }
            // Every append ends with a comma, so the last one is cut from both lists before they
            // are closed with parentheses.
            batchParamInfo.SqlString = batchParamInfo.SqlString.Substring(0, batchParamInfo.SqlString.Length - 1);
            strValue = strValue.Substring(0, strValue.Length - 1);
            batchParamInfo.SqlString = batchParamInfo.SqlString + ")" + strValue + ")";
            return batchParamInfo;
        }

        /// <summary>
        /// Same construction but without the Deleted-row branch, so current values are always read
        /// and a Deleted row would throw DeletedRowInaccessibleException. staionCode and
        /// stationName are column names: those columns are skipped even when they hold values.
        /// </summary>
        public BatchParamInfo GetInsertNoValue(DataRow dr, string sTableName, string sSeq, string sKey, string staionCode, string stationName)
        {
            BatchParamInfo batchParamInfo = new BatchParamInfo("", new List<ParameterInfo>());
            batchParamInfo.SqlString = string.Format("INSERT INTO {0} (", sTableName);
            string strValue = " VALUES (";
            foreach (DataColumn dc in dr.Table.Columns)
            {
                if (sKey != dc.ColumnName)
                {
                    // The key test comes first, so a key column whose name equals staionCode or
                    // stationName is still emitted with sSeq.
                    if (dr[dc.ColumnName] != DBNull.Value && dc.ColumnName != staionCode && dc.ColumnName != stationName)
                    {
                        batchParamInfo.SqlString += dc.ColumnName + ",";
                        strValue += string.Format(":{0},", dc.ColumnName);
                        batchParamInfo.ParameterList.Add(new ParameterInfo() { Name = dc.ColumnName });
                    }
                }
                else
                {
                    batchParamInfo.SqlString += dc.ColumnName + ",";
                    strValue += sSeq + ",";
                }
                
            }
            batchParamInfo.SqlString = batchParamInfo.SqlString.Substring(0, batchParamInfo.SqlString.Length - 1);
            strValue = strValue.Substring(0, strValue.Length - 1);
            batchParamInfo.SqlString += string.Format("){0})", strValue);
            return batchParamInfo;
        }

        /// <summary>
        /// 封装添加的SQL语句 默认为添加模式
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="sTableName">表名</param>
        /// <returns></returns>
        public BatchParamInfo GetInsertNoValue(DataRow dr, string sTableName)
        {
            // No key handling: every non-null column, the key included, becomes a placeholder and
            // a parameter. The key therefore must already hold a value to be inserted.
            BatchParamInfo batchParamInfo = new BatchParamInfo("", new List<ParameterInfo>());
            batchParamInfo.SqlString = "INSERT INTO " + sTableName + " (";
            string strValue = " VALUES (";
            foreach (DataColumn dc in dr.Table.Columns)
            {
               
                    if (dr[dc.ColumnName] != DBNull.Value)
                    {
                        batchParamInfo.SqlString += dc.ColumnName + ",";
                        strValue += ":" + dc.ColumnName + ",";
                        batchParamInfo.ParameterList.Add(new ParameterInfo() { Name = dc.ColumnName });
                    }
                    
                
            }
            batchParamInfo.SqlString = batchParamInfo.SqlString.Substring(0, batchParamInfo.SqlString.Length - 1);
            strValue = strValue.Substring(0, strValue.Length - 1);
            batchParamInfo.SqlString = batchParamInfo.SqlString + ")" + strValue + ")";
            return batchParamInfo;
        }


        #region 添加公共字段

        /// <summary>
        /// 设置DataSet绑定的EDITTAGTYPE更改值的方式为添加 更新 已经删除的修改方式
        /// </summary>  
        public DataSet GetConstantValue(DataSet ds)
        {
            // Only Tables[0] is processed, and unchanged rows are left alone. Fields are assigned
            // by name, so the table must contain every EnumCommonField column written here except
            // VersionNumber; otherwise the DataRow indexer throws ArgumentException.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    dr[EnumCommonField.CreateUnitID.ToString()] = AuthManager.AuthUserInfo.StationId;
                    dr[EnumCommonField.CreateUserCode.ToString()] = AuthManager.AuthUserInfo.LoginName;
                    dr[EnumCommonField.CreateUserName.ToString()] = AuthManager.AuthUserInfo.UserName;
                    dr[EnumCommonField.CreateDateTime.ToString()] = CoreTime.SystemTime;
                    dr[EnumCommonField.ChangeUnitID.ToString()] = AuthManager.AuthUserInfo.StationId;
                    dr[EnumCommonField.ChangeUserCode.ToString()] = AuthManager.AuthUserInfo.LoginName;
                    dr[EnumCommonField.ChangeUserName.ToString()] = AuthManager.AuthUserInfo.UserName;
                    dr[EnumCommonField.ChangeDateTime.ToString()] = CoreTime.SystemTime;
                    // VersionNumber is optional: it is written only when the column exists, and it
                    // receives the description text of the enum member.
                    if (dr.Table.Columns.Contains(EnumCommonField.VersionNumber.ToString()))
                    {
                        dr[EnumCommonField.VersionNumber.ToString()] = EnumCommonField.VersionNumber.GetDescription();
                    }
                    dr[EnumCommonField.IsDelete.ToString()] = DeleteTagType.Activity;
                }
                else if (dr.RowState == DataRowState.Modified)
                {
                    dr[EnumCommonField.ChangeUnitID.ToString()] = AuthManager.AuthUserInfo.StationId;
                    dr[EnumCommonField.ChangeUserCode.ToString()] = AuthManager.AuthUserInfo.LoginName;
                    dr[EnumCommonField.ChangeUserName.ToString()] = AuthManager.AuthUserInfo.UserName;
                    dr[EnumCommonField.ChangeDateTime.ToString()] = CoreTime.SystemTime;
                }
                else if (dr.RowState == DataRowState.Deleted)//删除操作变为更新
                {
                    // A Deleted row cannot be written to, so RejectChanges first returns it to its
                    // original values and the Unchanged state. Edits made before the delete are
                    // discarded. The assignments that follow make the row Modified, so the row
                    // becomes an update that sets IsDelete to Deleted.
                    dr.RejectChanges();
                    dr[EnumCommonField.ChangeUnitID.ToString()] = AuthManager.AuthUserInfo.StationId;
                    dr[EnumCommonField.ChangeUserCode.ToString()] = AuthManager.AuthUserInfo.LoginName;
                    dr[EnumCommonField.ChangeUserName.ToString()] = AuthManager.AuthUserInfo.UserName;
                    dr[EnumCommonField.ChangeDateTime.ToString()] = CoreTime.SystemTime;
                    dr[EnumCommonField.IsDelete.ToString()] = DeleteTagType.Deleted;
                }
            }
            // The same DataSet instance is returned, changed in place.
            return ds;
        }
        #endregion
    }
}
