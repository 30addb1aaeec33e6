/*
 * Attribute tagging a patch script class with its target database file and version, which
 * BaseBatchScript's constructor reads; DbNames holds the database file names passed as its first
 * argument.
 */
using System;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 用于记录数据库版本升级
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class DbVersionAttribute : Attribute
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbName"></param>
        /// <param name="version"></param>
        public DbVersionAttribute(string dbName, string version)
        {
            this.DbName = dbName;
            // The version text is parsed here, so a malformed one surfaces as ArgumentException
            // only when reflection builds the attribute, not at compile time.
            this.Version = new ScriptVersion(version);
        }

        /// <summary>
        /// 数据库名
        /// </summary>
        public string DbName
        {
            get;
            private set;
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public ScriptVersion Version
        {
            get;
            private set;
        }
    }

    /// <summary>
    /// 数据库名
    /// </summary>
    public class DbNames
    {
        /// <summary>
        /// 操作
        /// </summary>
        public const string SubSystemOP = "SubSystemOP.db";


        /// <summary>
        /// 公共数据库
        /// </summary>
        public const string SubSystem = "SubSystem.db";
    }

}
