/*
 * Holds setting key names as string constants, each value spelled like its constant name.
 */
namespace C5.Exp.Client.BillInput
{
    public class ExpBaseSettingKeys
    {
        #region 变量

        /// <summary>
        /// Being const, these strings are copied into calling assemblies at compile time, so
        /// changing a value needs those callers rebuilt.
        /// </summary>
        public const string DatabaseProviderType = "DatabaseProviderType";
        public const string DatabaseName = "DatabaseName";
        public const string DatabaseAddress = "DatabaseAddress";
        public const string DatabaseType = "DatabaseType";
        public const string DatabaseUser = "DatabaseUser";
        public const string DatabasePassword = "DatabasePassword";
        public const string DatabaseInstanceName = "DatabaseInstanceName";

        public const string InputType = "InputType";
        public const string LastLoginUser = "LastLoginUser";
        public const string StationCode = "StationCode";


        #endregion
    }
}
