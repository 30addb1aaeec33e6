namespace NORRAREL.SecurityCenter.Core
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class AuthUserInfo : System.Security.Principal.IIdentity
    {
        private string stationId;
        private AuthUserType userType;
        private string loginName;
        private string userId;
        private string userName;
        private int stationLevel;
        private string stationType;
        private string departmentCode;
        private string departmentName;
        private string jingangUserId;
        private string jingangStationId;
        private string stationName;
        private string password;
        private AuthUserState state;
        private int times;
        private string macAddress;
        private string ipIn;
        private string ipOut;
        private string machineCode;
        private bool pilotCode;
        private string extend01;
        private string extend02;
        private string extend03;
        private string extend04;
        private string extend05;
        private string extend06;
        private string extend07;
        private string extend08;
        private string extend09;
        private string extend10;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuthUserInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuthUserInfo(string userId, string userName, string stationId, string stationName)
        {
            this.UserId = userId;
            this.UserName = userName;
            this.StationId = stationId;
            this.StationName = stationName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuthUserInfo(string userId, string userName, string stationId, string stationName, int stationLevel)
        {
            this.UserId = userId;
            this.UserName = userName;
            this.StationId = stationId;
            this.StationName = stationName;
            this.StationLevel = stationLevel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuthUserInfo(string userId, string userName, string stationId, string stationName, int stationLevel, string departmentCode, string departmentName)
        {
            this.UserId = userId;
            this.UserName = userName;
            this.StationId = stationId;
            this.StationName = stationName;
            this.StationLevel = stationLevel;
            this.DepartmentCode = departmentCode;
            this.DepartmentName = departmentName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuthUserInfo(string userId, string loginName, string userName, string stationId, string stationName, int stationLevel, string departmentCode, string departmentName)
        {
            this.UserId = userId;
            this.LoginName = loginName;
            this.UserName = userName;
            this.StationId = stationId;
            this.StationName = stationName;
            this.StationLevel = stationLevel;
            this.DepartmentCode = departmentCode;
            this.DepartmentName = departmentName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuthUserInfo(string userId, string loginName, string userName, string stationId, string stationName, int stationLevel, string stationType, string departmentCode, string departmentName)
        {
            this.UserId = userId;
            this.LoginName = loginName;
            this.UserName = userName;
            this.StationId = stationId;
            this.StationName = stationName;
            this.StationLevel = stationLevel;
            this.StationType = stationType;
            this.DepartmentCode = departmentCode;
            this.DepartmentName = departmentName;
        }

        public AuthUserType UserType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.userType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.userType = value;
            }
        }

        public string LoginName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.loginName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.loginName = value;
            }
        }

        public string UserId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.userId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.userId = value;
            }
        }

        public string UserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.userName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.userName = value;
            }
        }

        public string StationCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.StationId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.StationId = value;
            }
        }

        public string UserCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.LoginName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.LoginName = value;
            }
        }

        public int StationLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stationLevel;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stationLevel = value;
            }
        }

        public string StationType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stationType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stationType = value;
            }
        }

        public string DepartmentCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.departmentCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.departmentCode = value;
            }
        }

        public string DepartmentName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.departmentName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.departmentName = value;
            }
        }

        public string JingangUserId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.jingangUserId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.jingangUserId = value;
            }
        }

        public string JingangStationId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.jingangStationId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.jingangStationId = value;
            }
        }

        /// <summary>
        /// 站点编码
        /// 所有站点编码都是大写,这里暴露时提前转换
        /// </summary>
        public string StationId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (!string.IsNullOrEmpty(this.stationId))
                {
                    return this.stationId.ToUpper();
                }
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stationId = value != null ? value.ToUpper() : null;
            }
        }

        public string StationName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stationName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stationName = value;
            }
        }

        public string Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.password;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.password = value;
            }
        }

        public AuthUserState State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.state;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.state = value;
            }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.UserName;
            }
        }

        public string AuthenticationType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        public bool IsAuthenticated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }

        public int Times
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.times;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.times = value;
            }
        }

        public string MacAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.macAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.macAddress = value;
            }
        }

        public string IpIn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ipIn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ipIn = value;
            }
        }

        public string IpOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ipOut;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ipOut = value;
            }
        }

        public string MachineCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.machineCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.machineCode = value;
            }
        }

        public bool PilotCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pilotCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.pilotCode = value;
            }
        }

        public string Extend01
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.extend01;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.extend01 = value;
            }
        }

        public string Extend02
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.extend02;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.extend02 = value;
            }
        }

        public string Extend03
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.extend03;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.extend03 = value;
            }
        }

        public string Extend04
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.extend04;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.extend04 = value;
            }
        }

        public string Extend05
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.extend05;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.extend05 = value;
            }
        }

        public string Extend06
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.extend06;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.extend06 = value;
            }
        }

        public string Extend07
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.extend07;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.extend07 = value;
            }
        }

        public string Extend08
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.extend08;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.extend08 = value;
            }
        }

        public string Extend09
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.extend09;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.extend09 = value;
            }
        }

        public string Extend10
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.extend10;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.extend10 = value;
            }
        }
    }
}
