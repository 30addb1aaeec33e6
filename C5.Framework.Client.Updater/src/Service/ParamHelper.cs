/*
 * Caches updater settings and folder paths in static fields, which the static constructor loads
 * once on first use of the class and which are exposed through read-only properties. Refresh
 * re-reads three of the settings. IsDisUpdate tests a station code against the cached station list
 * using whole-token matching.
 */
namespace C5.Framework.Client.Updater.Service
{
    using System;

    public class ParamHelper
    {
        private static string baseDirectory;
        private static string districtUpdateFilePath;
        private static string stationCodeList;
        private static string token;
        private static string updateFilePath;
        private static string userCodeList;
        /// <summary>
        /// Filled from DistrictCode at startup; Refresh does not re-read it and no property here
        /// returns it.
        /// </summary>
        private static string versoinlevel;

        static ParamHelper()
        {
            stationCodeList = ConfigOperaHelper.Instance().GetValue("StationCodeList");
            userCodeList = ConfigOperaHelper.Instance().GetValue("UserCodeList");
            Logger.WriteLog("UserCodeList" + userCodeList);
            versoinlevel = ConfigOperaHelper.Instance().GetValue("DistrictCode");
            token = ConfigOperaHelper.Instance().GetValue("Token");
            // The paths are plain concatenations onto the AppDomain base directory and keep their
            // startup values, since Refresh leaves them alone.
            baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            updateFilePath = AppDomain.CurrentDomain.BaseDirectory + @"\UpdateFile\";
            districtUpdateFilePath = AppDomain.CurrentDomain.BaseDirectory + @"\DistrictUpdateFile\";
        }

        public static string GetBaseDirectory
        {
            get
            {
                return baseDirectory;
            }
        }

        public static string GetDistrictUpdateFilePath
        {
            get
            {
                return districtUpdateFilePath;
            }
        }

        public static string GetStationCodeList
        {
            get
            {
                return stationCodeList;
            }
        }

        public static string GetToken
        {
            get
            {
                return token;
            }
        }

        public static string GetUpdateFilePath
        {
            get
            {
                return updateFilePath;
            }
        }

        public static string GetUserCodeList
        {
            get
            {
                return userCodeList;
            }
        }

        public static void Refresh()
        {
            stationCodeList = ConfigOperaHelper.Instance().GetValue("StationCodeList");
            userCodeList = ConfigOperaHelper.Instance().GetValue("UserCodeList");
            token = ConfigOperaHelper.Instance().GetValue("Token");
        }

        /// <summary>
        /// Returns false for a null or empty list, which also keeps ContainsCode from receiving a
        /// null list.
        /// </summary>
        public static bool IsDisUpdate(string stationCode)
        {
            return !string.IsNullOrEmpty(stationCodeList) && ContainsCode(stationCodeList, stationCode);
        }

        /// <summary>
        /// A match counts only when the characters on both sides are not letters or digits, or the
        /// match touches an end of the list. For list "A01,A012" and code "A01", the hit at 0 ends
        /// at 3 where ',' follows, giving true. For list "A012", the hit is followed by '2' and no
        /// later hit exists, giving false. An empty code returns true and a null code throws.
        /// </summary>
        internal static bool ContainsCode(string list, string code)
        {
            if (code.Length == 0)
            {
                return true;
            }
            int index = list.IndexOf(code, StringComparison.Ordinal);
            while (index >= 0)
            {
                int end = index + code.Length;
                bool startOk = index == 0 || !char.IsLetterOrDigit(list[index - 1]);
                bool endOk = end >= list.Length || !char.IsLetterOrDigit(list[end]);
                if (startOk && endOk)
                {
                    return true;
                }
                // Advancing by one instead of by code.Length keeps overlapping occurrences in the
                // search.
                index = (index + 1 < list.Length) ? list.IndexOf(code, index + 1, StringComparison.Ordinal) : -1;
            }
            return false;
        }
    }
}
