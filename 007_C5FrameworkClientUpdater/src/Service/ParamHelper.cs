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
        private static string versoinlevel;

        static ParamHelper()
        {
            stationCodeList = ConfigOperaHelper.Instance().GetValue("StationCodeList");
            userCodeList = ConfigOperaHelper.Instance().GetValue("UserCodeList");
            Logger.WriteLog("UserCodeList" + userCodeList);
            versoinlevel = ConfigOperaHelper.Instance().GetValue("DistrictCode");
            token = ConfigOperaHelper.Instance().GetValue("Token");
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

        public static bool IsDisUpdate(string stationCode)
        {
            return ((!string.IsNullOrEmpty(stationCodeList) && stationCodeList.Contains(stationCode)) || false);
        }
    }
}
