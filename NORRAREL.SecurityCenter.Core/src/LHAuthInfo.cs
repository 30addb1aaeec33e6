/*
 * Holds the result of a login: the authenticated user, the issued ticket string and an error
 * message. These are plain get/set properties with no checks, so any of them may be null.
 */
namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 登陆后验证信息
    /// </summary>
    public class LHAuthInfo
    {
        private AuthUserInfo authUser;
        public AuthUserInfo AuthUser
        {
            get { return authUser; }
            set { authUser = value; }
        }

        private string ticket;
        public string Ticket
        {
            get { return ticket; }
            set { ticket = value; }
        }

        private string errorMessage;
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }
    }
}
