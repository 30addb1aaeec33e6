/*
 * Declares setting key names as constants and a two-column table that pairs each key with its
 * default value.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.Net;
using Newtonsoft.Json;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class SettingKeys
    {
        /// <summary>
        /// 输入模式
        /// </summary>
        public const string InputMethod = "InputMethod";
        /// <summary>
        /// 默认驿站账号id
        /// </summary>
        public const string StationId = "StationId";
    }

    public class SettingDefaults
    {
        /// <summary>
        /// Each row is {key, default}: column 0 holds the key and column 1 its default, so
        /// InputMethod defaults to an empty string and StationId to "999999".
        /// </summary>
        public static string[,] Values = {
            {SettingKeys.InputMethod, ""},                  //输入模式
            {SettingKeys.StationId, "999999"}               //默认驿站账号id
        };
    }
}
