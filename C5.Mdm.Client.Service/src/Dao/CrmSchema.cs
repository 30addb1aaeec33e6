/*
 * Runs the SQL script embedded as CrmSchema.sql against a CRM connection from DbFactory, in one
 * Execute call.
 */
using System.IO;
using C5.Common;
using Dapper;
using Dapper.Data;

namespace C5.Mdm.Client.Service.Dao
{
    /// <summary>
    /// 本地主数据库(CRM)的表结构：随程序发布的 CrmSchema.sql，打开数据库时建立缺少的表
    /// </summary>
    internal static class CrmSchema
    {
        public static void Create()
        {
            string script;
            // GetManifestResourceStream returns null when no resource has this name, and
            // StreamReader then throws.
            using (var stream = typeof(CrmSchema).Assembly.GetManifestResourceStream("C5.Mdm.Client.Service.CrmSchema.sql"))
            using (var reader = new StreamReader(stream))
            {
                script = reader.ReadToEnd();
            }
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            try
            {
                conn.Execute(script);
            }
            finally
            {
                // Release runs even when the script throws.
                factory.Release(conn);
            }
        }
    }
}
