/*
 * Carries a single optional application identifier, left null until a caller sets it.
 */
using System;

namespace NORRAREL.SecurityCenter.Core
{
    public class AuthMenuCriterion
    {
        private Guid? appId;

        public Guid? ApplicationId
        {
            get { return appId; }
            set { appId = value; }
        }

    }
}
