/*
 * Converts between object lists and DataTables by reflection. The ListToDataTable overloads and
 * ListToDataTableNotTheSame build columns from the public properties of the first element's
 * runtime type. The dictionary versions keep only properties whose names are dictionary keys, then
 * rename those columns to the dictionary values. ToDataList goes the other way, creating one T per
 * row and setting properties whose upper-cased names equal column names.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 集合转换帮助类
    /// </summary>
    public class ListDataTableHelper
    {
        /// <summary>  
        /// 将泛型集合类转换成DataTable  
        /// </summary>  
        /// <typeparam name="T">集合项类型</typeparam>  
        /// <param name="entitys">集合</param>  
        /// <returns>数据集(表)</returns>  
        public static DataTable ListToDataTable<T>(List<T> entitys)
        {
            // Unlike the dictionary overloads, which return null, this one throws on a null or
            // empty list.
            if (entitys == null || entitys.Count <1)
            {
                throw new Exception("需转换的集合为空");
            }
            //取出第一个实体的所有Propertie  
            Type entityType = entitys[0].GetType();
            // The runtime type of the first element is used, not T. For a List<Base> whose first
            // item is a Derived, the columns are Derived's properties, and a later Base item fails
            // the type check below.
            PropertyInfo[] entityProperties = entityType.GetProperties();

            //生成DataTable的structure  
            DataTable dt = new DataTable();
            for (int i = 0; i < entityProperties.Length; i++)
            {
                // Columns are added by name only, so they have the default string type and every
                // value is stored as text.
                dt.Columns.Add(entityProperties[i].Name);
            }

            //将集合中的数据加入到DataTable中  
            foreach (T entity in entitys)
            {
                object entityObj = entity;
                if (entityObj.GetType() != entityType) { throw new Exception("要转换的集合元素类型不一致"); }
                //将所有entityProperties的值存入一个Object[]  
                object[] entityValues = new object[entityProperties.Length];
                for (int i = 0; i < entityProperties.Length; i++)
                {
                    // Values are collected in the same order as the columns, so positional
                    // Rows.Add puts each value under its property's column.
                    entityValues[i] = entityProperties[i].GetValue(entityObj, null);
                }
                dt.Rows.Add(entityValues);
            }
            return dt;
        }
        /// <summary>  
        /// 指定的字段转换成DataTable  
        /// </summary>  
        /// <typeparam name="T">集合项类型</typeparam>  
        /// <param name="entitys">集合</param>  
        /// <param name="dic">字段与列名的映射</param>  
        /// <returns>数据集(表)</returns>  
        public static DataTable ListToDataTable<T>(List<T> entitys, Dictionary<string, string> dic)
        {
            if (entitys == null || entitys.Count < 1)
            {
                // Returns null instead of throwing, so callers must check the result.
                return null;
            }

            //取出第一个实体的所有Propertie  
            Type entityType = entitys[0].GetType();
            PropertyInfo[] entityProperties = entityType.GetProperties();
            //生成DataTable的structure  

            DataTable dt = new DataTable();
            for (int i = 0; i < entityProperties.Length; i++)
            {
                //先判断是否需要转换为结果集
                if (dic.ContainsKey(entityProperties[i].Name))
                {
                    dt.Columns.Add(entityProperties[i].Name);
                }
            }

            //将集合中的数据加入到DataTable中  
            foreach (T entity in entitys)
            {
                object entityObj = entity;
                DataRow drow = dt.NewRow();
                // Every element must have exactly the first element's type; the row is created but
                // not yet added when this throws.
                if (entityObj.GetType() != entityType) { throw new Exception("要转换的集合元素类型不一致"); }
                for (int i = 0; i < entityProperties.Length; i++)
                {
                    if (dt.Columns.Contains(entityProperties[i].Name))
                    {
                        drow[entityProperties[i].Name] = entityProperties[i].GetValue(entityObj, null);
                    }
                }
                dt.Rows.Add(drow);
            }
            //将列换成需要的名称
            foreach (DataColumn dc in dt.Columns)
            {
                // Every column came from a dictionary key, so this lookup always finds an entry.
                // With {"Name":"客户名称"}, the column Name is renamed to 客户名称.
                dc.ColumnName = dic[dc.ColumnName];
            }
            return dt;
        }

        /// <summary>  
        /// 指定的字段转换成DataTable，列名与字段名称不一致
        /// </summary>  
        /// <typeparam name="T">集合项类型</typeparam>  
        /// <param name="entitys">集合</param>  
        /// <param name="dic">字段与列名的映射</param>  
        /// <returns>数据集(表)</returns>  
        public static DataTable ListToDataTableNotTheSame<T>(List<T> entitys, Dictionary<string, string> dic)
        {
            if (entitys == null || entitys.Count < 1)
            {
                return null;
            }

            //取出第一个实体的所有Propertie  
            PropertyInfo[] entityProperties = entitys[0].GetType().GetProperties();
            //生成DataTable的structure  

            DataTable dt = new DataTable();
            for (int i = 0; i < entityProperties.Length; i++)
            {
                //先判断是否需要转换为结果集
                if (dic.ContainsKey(entityProperties[i].Name))
                {
                    dt.Columns.Add(entityProperties[i].Name);
                }
            }

            //将集合中的数据加入到DataTable中  
            foreach (T entity in entitys)
            {
                object entityObj = entity;
                DataRow drow = dt.NewRow();
                for (int i = 0; i < entityProperties.Length; i++)
                {
                    if (dt.Columns.Contains(entityProperties[i].Name))
                    {
                        drow[entityProperties[i].Name] = entityProperties[i].GetValue(entityObj, null);
                    }
                }
                dt.Rows.Add(drow);
            }
            //将列换成需要的名称
            foreach (DataColumn dc in dt.Columns)
            {
                // Renames each kept column to its mapped display name, as in the dictionary
                // overload of ListToDataTable.
                dc.ColumnName = dic[dc.ColumnName];
            }
            return dt;
        }

        /// <summary>
        /// 将数据集转成列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<T> ToDataList<T>(DataTable dt)
        {
            // Instance method, unlike the static converters, so callers need a ListDataTableHelper
            // object.
            var list = new List<T>();
            var plist = new List<PropertyInfo>(typeof(T).GetProperties());
            foreach (DataRow item in dt.Rows)
            {
                // T needs a public parameterless constructor, or Activator.CreateInstance throws
                // before any row is read.
                T entity = Activator.CreateInstance<T>();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Only the property name is upper-cased, so the column name must already be
                    // upper case. The column CUSTOMER_NAME matches the property Customer_Name, but
                    // the column Name matches nothing and is skipped.
                    PropertyInfo info = plist.Find(p => p.Name.ToUpper() == dt.Columns[i].ColumnName);
                    if (info != null)
                    {
                        try
                        {
                            // DBNull cells are skipped, leaving the property at its default value.
                            if (!Convert.IsDBNull(item[i]))
                            {
                                object value = null;
                                // Convert.ChangeType cannot target Nullable<T>, so the value is
                                // converted to the underlying type: "5" for an int? becomes
                                // ChangeType("5", int) = 5.
                                if (info.PropertyType.ToString().Contains("System.Nullable"))
                                {
                                    //如果是可空类型，则进行转化为可空对象
                                    value = Convert.ChangeType(item[i], Nullable.GetUnderlyingType(info.PropertyType));
                                }
                                else
                                {
                                   
                                    value = Convert.ChangeType(item[i], info.PropertyType);
                                }
                                info.SetValue(entity, value, null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The rethrown exception names the failing property and copies only
                            // the original message; the original exception is not attached.
                            throw new Exception("发生错误字段为：" + info.Name + ",异常信息：" + ex.Message);
                        }
                    }
                }
                list.Add(entity);
            }
            return list;
        }
    }
}
