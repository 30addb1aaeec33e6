/*
 * Holds a token response in the shape of an OAuth 2.0 reply: access token, token type, lifetime,
 * refresh token and scope. Each value is a string behind a plain get/set property.
 */
namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 安全token
    /// </summary>
    public class SecurityToken
    {
        /// <summary>
        /// The snake_case field names match the member names of such a response, while the
        /// properties give them PascalCase names.
        /// </summary>
        private string access_token;
        private string token_type;
        /// <summary>
        /// expires_in stays a string, so callers must parse it before any time arithmetic. A value
        /// that was never set stays null.
        /// </summary>
        private string expires_in;
        private string refresh_token;
        private string scope;


        /// <summary>
        /// 登录令牌
        /// </summary>
        public string AccessToken
        {
            get { return access_token; }
            set { access_token = value; }
        }


        /// <summary>
        /// 令牌类型
        /// </summary>
        public string TokenType
        {
            get { return token_type; }
            set { token_type = value; }
        }

        /// <summary>
        /// 令牌有效时间
        /// </summary>
        public string ExpiresIn
        {
            get { return expires_in; }
            set { expires_in = value; }
        }

        /// <summary>
        /// 刷新令牌
        /// </summary>
        public string RefreshToken
        {
            get { return refresh_token; }
            set { refresh_token = value; }
        }


        /// <summary>
        /// 有效的scope
        /// </summary>
        public string Scope
        {
            get { return scope; }
            set { scope = value; }
        }

    }
}
