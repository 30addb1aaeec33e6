/*
 * Builds the audit and delete-flag parameter lists that go with insert, update and delete
 * statements. Each entry is named after an EnumCommonField member. Its value comes from the
 * signed-in user in AuthManager.AuthUserInfo or from the clock in CoreTime.SystemTime. Every call
 * builds a new list and reads the user and time at that moment, so a result belongs to one
 * operation by one user.
 */
using System.Collections.Generic;
using NORRAREL.Framework.Client.DataAccess;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;

namespace C5.Common.Client
{
    public class DataParamsHelper
    {
        /// <summary>
        /// For a new record, both the create stamp and the change stamp are filled from the same
        /// user, and IsDelete starts as the Activity marker cast to int.
        /// </summary>
        public static List<ParameterInfo> GetInsertParams()
        {
            List<ParameterInfo> List = new List<ParameterInfo>();
            List.Add(new ParameterInfo(EnumCommonField.CreateUnitID.ToString(), AuthManager.AuthUserInfo.StationId));
            List.Add(new ParameterInfo(EnumCommonField.CreateUserCode.ToString(), AuthManager.AuthUserInfo.LoginName));
            List.Add(new ParameterInfo(EnumCommonField.CreateUserName.ToString(), AuthManager.AuthUserInfo.UserName));
            List.Add(new ParameterInfo(EnumCommonField.CreateDateTime.ToString(), CoreTime.SystemTime));
            List.Add(new ParameterInfo(EnumCommonField.ChangeUnitID.ToString(), AuthManager.AuthUserInfo.StationId));
            List.Add(new ParameterInfo(EnumCommonField.ChangeUserCode.ToString(), AuthManager.AuthUserInfo.LoginName));
            List.Add(new ParameterInfo(EnumCommonField.ChangeUserName.ToString(), AuthManager.AuthUserInfo.UserName));
            List.Add(new ParameterInfo(EnumCommonField.ChangeDateTime.ToString(), CoreTime.SystemTime));
            List.Add(new ParameterInfo(EnumCommonField.IsDelete.ToString(), (int)DeleteTagType.Activity));
            return List;
        }

        /// <summary>
        /// Only the change stamp is included; the create stamp and IsDelete are not among the
        /// returned parameters.
        /// </summary>
        public static List<ParameterInfo> GetUpdateParams()
        {
            List<ParameterInfo> List = new List<ParameterInfo>();
            List.Add(new ParameterInfo(EnumCommonField.ChangeUnitID.ToString(), AuthManager.AuthUserInfo.StationId));
            List.Add(new ParameterInfo(EnumCommonField.ChangeUserCode.ToString(), AuthManager.AuthUserInfo.LoginName));
            List.Add(new ParameterInfo(EnumCommonField.ChangeUserName.ToString(), AuthManager.AuthUserInfo.UserName));
            List.Add(new ParameterInfo(EnumCommonField.ChangeDateTime.ToString(), CoreTime.SystemTime));
            return List;
        }

        /// <summary>
        /// A delete is expressed as an update: the change stamp plus IsDelete set to the Deleted
        /// marker. This is the same flag GetConstantValue writes into rows that were deleted.
        /// </summary>
        public static List<ParameterInfo> GetDeleteParams()
        {
            List<ParameterInfo> List = new List<ParameterInfo>();
            List.Add(new ParameterInfo(EnumCommonField.ChangeUnitID.ToString(), AuthManager.AuthUserInfo.StationId));
            List.Add(new ParameterInfo(EnumCommonField.ChangeUserCode.ToString(), AuthManager.AuthUserInfo.LoginName));
            List.Add(new ParameterInfo(EnumCommonField.ChangeUserName.ToString(), AuthManager.AuthUserInfo.UserName));
            List.Add(new ParameterInfo(EnumCommonField.ChangeDateTime.ToString(), CoreTime.SystemTime));
            List.Add(new ParameterInfo(EnumCommonField.IsDelete.ToString(), (int)DeleteTagType.Deleted));
            return List;
        }
    }
}
