using System;

namespace NORRAREL.SecurityCenter.Core
{
    public class AuthMenuCriterion
    {
        /// <summary>
        /// 应用系统ID
        /// </summary>
        private Guid? _ApplicationId;

        /// <summary>
        /// 应用系统ID
        /// </summary>
        public Guid? ApplicationId
        {
            get
            {
                return _ApplicationId;
            }
            set
            {
                _ApplicationId = value;
            }
        }
    }
}
