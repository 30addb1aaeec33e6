/*
 * Base for patch scripts: the constructor copies Version and DbName from the DbVersion attribute
 * on the concrete type, and each subclass supplies only the SQL through PatchScript.
 */
using System;
using System.Linq;

namespace NORRAREL.Framework.Client.CoreManager
{

    /// <summary>
    /// 脚本基类
    /// </summary>
    public abstract class BaseBatchScript : IPatchScript
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseBatchScript()
        {
            // GetType() is the runtime subclass and inherited lookup is off, so every concrete
            // script needs its own DbVersion. Without one, construction throws
            // NotSupportedException; a malformed version string throws ArgumentException from
            // ScriptVersion when the attribute is read.
            DbVersionAttribute dbVersion = GetType().GetCustomAttributes(typeof(DbVersionAttribute), false).FirstOrDefault() as DbVersionAttribute;

            if (dbVersion == null)
            {
                throw new NotSupportedException("该类不存在DbVersion特性");
            }

            this.Version = dbVersion.Version;
            this.DbName = dbVersion.DbName;
        }

        /// <summary>
        /// 脚本版本
        /// </summary>
        public ScriptVersion Version
        {
            get;
            private set;
        }

        /// <summary>
        /// 如果为空字符串或null，则不是数据库文件的升级。可以是类似清理系统无用缓存数据等等。该类脚本会每次运行
        /// </summary>
        public string DbName
        {
            get;
            private set;
        }

        /// <summary>
        /// 脚本内容，也可通过DBcript文件加载
        /// </summary>
        public abstract string PatchScript
        {
            get;
        }
    }
}
