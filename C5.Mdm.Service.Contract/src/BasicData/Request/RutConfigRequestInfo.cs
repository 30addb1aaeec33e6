/*
 * Base request for configuration downloads. It carries the station code, a time string and a
 * nullable version for the latest data already held, and a module name. StationCode falls back to
 * the logged-in user's station from AuthManager when it has no value, so callers may leave it
 * unset.
 */
using System.Runtime.CompilerServices;
using NORRAREL.SecurityCenter.Core;

namespace C5.Mdm.Service.Contract.BasicData.Request
{
    public class RutConfigRequestInfo
    {
        private string stationCode;


        /// <summary>
        /// 下级单位编码
        /// </summary>
        public string StationCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Checks for both null and empty, so assigning "" also triggers the fallback.
                if (string.IsNullOrEmpty(this.stationCode))
                {
                    // The fetched value is stored in the field, so later reads keep it even if the
                    // logged-in user changes, until the property is set to null or "" again.
                    this.stationCode = AuthManager.AuthUserInfo.StationId;
                }
                return stationCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stationCode = value;
            }
        }
        private string latestTime;
        /// <summary>
        /// 最新版本的时间
        /// </summary>
        public string LatestTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return latestTime; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { latestTime = value; }
        }


        /// <summary>
        /// Nullable, so an unset version serializes as null rather than 0.
        /// </summary>
        private long? version;
        /// <summary>
        /// 最新版本号
        /// </summary>
        public long? Version
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return version; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { version = value; }
        }

        /// <summary>
        /// 模块名称
        /// </summary>
        private string moduleName;
        public string ModuleName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return moduleName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                moduleName = value;
            }
        }
    }
}
