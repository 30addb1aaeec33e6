using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NORRAREL.Framework.Core.OAuthProvider;
using NORRAREL.Framework.Core.OAuthProvider.Authorize;
using NORRAREL.Framework.Core.OAuthProvider.Authorize.Bean;
using NORRAREL.Framework.Core.OAuthProvider.Exceptions;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SecurityCenter.Core.StationManger;


namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 安全策略管理对象
    /// </summary>
    public class AuthProviderFactory
    {
    }
}
