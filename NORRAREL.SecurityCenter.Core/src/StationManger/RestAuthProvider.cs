/*
 * Keeps one signed-in session per instance. Each Authenticate overload first drops any existing
 * principal and ticket, then asks RestAuthDataService to check the credentials, and passes the
 * returned AuthInfo to Auth. Auth builds the AuthPrincipal, loads the full rights dictionary and
 * stores the ticket. The principal is the shared state: IsAuthenticated is only a non-null check
 * on it, and HasViewRight, HasFunctionRight(url, key) and AuthUserInfo read from it, throwing
 * AuthorizeException before a successful sign-in or after SignOut. Menu, application and per-URL
 * rights queries go straight to the data service.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Utility;
using NORRAREL.SecurityCenter.Core.StationManger;
using System.Runtime.CompilerServices;

namespace NORRAREL.SecurityCenter.Core.StationManger
{
	/// <summary>
	/// 认证provider
	/// </summary>
	public class RestAuthProvider : IAuthProvider
	{
		/// <summary>
		/// Every remote query and credential check goes through this service, which the constructor
		/// creates once.
		/// </summary>
		private RestAuthDataService AuthDataService;

		/// <summary>
		/// Non-null exactly while a user is signed in; IsAuthenticated and every local rights check
		/// depend on it.
		/// </summary>
		private AuthPrincipal _authPrincipal;

		/// <summary>
		/// Ticket of the current session; it is cleared together with the principal, and the
		/// single-sign-on overload that takes a station name reuses it as it is.
		/// </summary>
		private string ticket;

		private IAuthDataProvider _authDataProvider;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RestAuthProvider()
		{
			AuthDataService = new RestAuthDataService();
		}

		public AuthPrincipal AuthPrincipal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _authPrincipal;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_authPrincipal = value;
			}
		}

		/// <summary>
		/// 获取当前用户有权访问的菜单
		/// </summary>
		/// <returns>菜单列表</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion)
		{
			return AuthDataService.GetAuthorizedMenu(criterion);
		}

		/// <summary>
		/// 判断是否拥有访问url的权限
		/// </summary>
		/// <param name="url">url</param>
		/// <returns>true为有权访问</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasViewRight(string url)
		{
			// The lookup runs against the rights loaded at sign-in, keyed by the lowercased URL,
			// so it matches only keys stored in the same case unless the dictionary ignores case.
			// It throws AuthorizeException when no one is signed in.
			return RightDictionary.ContainsKey(url.ToLower());
		}

		/// <summary>
		/// 判断是否拥有某个url下功能级别的权限
		/// </summary>
		/// <param name="url">url</param>
		/// <param name="key">功能key</param>
		/// <returns>true为有权访问</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasFunctionRight(string url, string key)
		{
			// The key is the URL and the function key joined by an underscore, both lowercased:
			// url "/Order/List" with key "Add" looks up "/order/list_add".
			return RightDictionary.ContainsKey(url.ToLower() + "_" + key.ToLower());
		}

		/// <summary>
		/// 获取某个资源下的所有权限，以key-value键值对形式返回
		/// </summary>
		/// <param name="url">URL</param>
		/// <returns>key为功能的拥有唯一性的key，value:为是否有权，true表示有权。</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IDictionary<string, bool> HasFunctionRight(string url)
		{
			return this.AuthDataService.HasFunctionRight(url);
		}

		/// <summary>
		/// 获取所有权限，以键值对形式返回
		/// </summary>
		/// <returns>返回Key-Value键值对，key包含URL和资源key,用_连接，value值为“”（空字符串）</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IDictionary<string, string> GetAllRights()
		{
			return this.AuthDataService.GetAllRights();
		}

		/// <summary>
		/// 获取授权的应用
		/// </summary>
		/// <returns>当前授权给当前用户的应用列表形式返回</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IList<AuthApplicationInfo> GetAuthorizedApplication()
		{
			return AuthDataService.GetAuthorizedApplication();
		}

		/// <summary>
		/// 获取应用
		/// </summary>
		/// <returns>所有应用列表</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IList<AuthApplicationInfo> GetApplication()
		{
			return AuthDataService.GetApplication();
		}

		/// <summary>
		/// 根据登录用户授权票据获取权限系统授权的应用列表
		/// </summary>
		/// <param name="authThoke">授权票据</param>
		/// <returns>权限系统授权的应用列表</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IList<AuthApplicationInfo> GetAuthorizedApplication(string authThoke)
		{
			return AuthDataService.GetAuthorizedApplication();
		}

		/// <summary>
		/// 认证
		/// </summary>
		/// <param name="loginName">登录名</param>
		/// <param name="password">密码</param>
		/// <returns>授权票据</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Authenticate(string loginName, string password)
		{
			// The previous session is dropped first, so a failed attempt below leaves the caller
			// signed out rather than still holding the old identity.
			if (IsAuthenticated)
			{
				AuthPrincipal = null;
				ticket = null;
			}
			AuthInfo authInfo = AuthDataService.Authenticate(loginName, password);
			if (authInfo == null)
			{
				// A failed check is reported as a null ticket, not as an exception.
				return null;
			}
			ticket = authInfo.Ticket;
			return Auth(authInfo);
		}

		/// <summary>
		/// 验证码等方式登录
		/// </summary>
		/// <param name="loginName">登录名</param>
		/// <param name="mobile">手机号</param>
		/// <param name="verificationCode">验证码</param>
		/// <returns>授权票据</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string AuthenticateByMobile(string loginName, string mobile, string verificationCode)
		{
			if (IsAuthenticated)
			{
				AuthPrincipal = null;
				ticket = null;
			}
			AuthInfo authInfo = AuthDataService.AuthenticateByMobile(loginName, mobile, verificationCode);
			if (authInfo == null)
			{
				return null;
			}
			ticket = authInfo.Ticket;
			return Auth(authInfo);
		}

		/// <summary>
		/// 认证
		/// </summary>
		/// <param name="loginName">登录名</param>
		/// <param name="password">密码</param>
		/// <param name="isQR">是否扫描二维码登录</param>
		/// <returns>授权票据</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Authenticate(string loginName, string password, bool isQR)
		{
			if (IsAuthenticated)
			{
				AuthPrincipal = null;
				ticket = null;
			}
			AuthInfo authInfo = AuthDataService.Authenticate(loginName, password, isQR);
			if (authInfo == null)
			{
				return null;
			}
			ticket = authInfo.Ticket;
			return Auth(authInfo);
		}

		/// <summary>
		/// 只凭登录名认证（不带密码，由认证服务决定是否通过）
		/// </summary>
		public string Authenticate(string loginName)
		{
			// Forwards a null password; the service decides whether that passes.
			return Authenticate(loginName, null);
		}

		/// <summary>
		/// 按站点认证
		/// </summary>
		/// <param name="loginName">登录名</param>
		/// <param name="password">密码</param>
		/// <param name="stationId">站点ID</param>
		/// <returns>授权票据</returns>
		public string Authenticate(string loginName, string password, string stationId)
		{
			if (IsAuthenticated)
			{
				AuthPrincipal = null;
				ticket = null;
			}
			AuthInfo authInfo = AuthDataService.Authenticate(loginName, password, stationId);
			if (authInfo == null)
			{
				return null;
			}
			ticket = authInfo.Ticket;
			return Auth(authInfo);
		}

		/// <summary>
		/// 单点登录后按登录ID、登录名、站点建立当前用户并获取权限，不经过认证，沿用当前票据
		/// </summary>
		public string Authenticate(string loginId, string loginName, string stationId, string stationName)
		{
			// No credential check happens here. A principal is built from the given identity and
			// whatever ticket is currently held, and rights are loaded for it. The previous
			// principal is replaced without being cleared first.
			return Auth(new AuthInfo
			{
				AuthUserInfo = new AuthUserInfo(loginId, loginName, stationId, stationName) { LoginName = loginName },
				Ticket = ticket
			});
		}

		/// <summary>
		/// 客户端认证：按机器所属站点认证
		/// </summary>
		public string AuthenticateClient(string userCode, string userPwd, AuthMacInfo scMachine)
		{
			// The station comes from the machine record; a null scMachine throws before any
			// service call is made.
			return Authenticate(userCode, userPwd, scMachine.StationCode);
		}

		/// <summary>
		/// 退出并返回登录（注销）地址
		/// </summary>
		public string CasSignOut()
		{
			SignOut();
			// State is cleared before the login URL is fetched, so the provider is already signed
			// out whatever that call returns.
			return AuthManager.GetLoginUrl();
		}

		/// <summary>
		/// 获取授权的用户信息
		/// </summary>
		public AuthUserInfo AuthUserInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (!IsAuthenticated)
				{
					throw new AuthorizeException();
				}
				// Returns null if the principal's identity is not an AuthUserInfo.
				return this.AuthPrincipal.Identity as AuthUserInfo;
			}
		}

		/// <summary>
		/// 授权票据
		/// </summary>
		public string AuthTicket
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ticket;
			}
		}

		/// <summary>
		/// 退出登录
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SignOut()
		{
			AuthPrincipal = null;
			ticket = null;
		}

		/// <summary>
		/// 权限系统访问时用以获取权限数据的数据访问器
		/// </summary>
		public IAuthDataProvider AuthDataProvider
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _authDataProvider;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_authDataProvider = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string Auth(AuthInfo authInfo)
		{
			// The principal is published before rights are requested, so the instance already
			// counts as authenticated during the GetAllRights call.
			AuthPrincipal authPrincipal = new AuthPrincipal(authInfo.AuthUserInfo, authInfo.Ticket);
			AuthPrincipal = authPrincipal;
			try
			{
				// The keys of this dictionary are what HasViewRight and HasFunctionRight look up.
				authPrincipal.RightDictionary = AuthDataService.GetAllRights();
			}
			catch (Exception ex)
			{
				// A failed rights fetch is only logged. Sign-in still succeeds and the ticket is
				// returned, but RightDictionary is not assigned here.
				Logger.Write("[权限框架]换取权限列表失败!" + ex);
			}
			AuthPrincipal = authPrincipal;
			ticket = authInfo.Ticket;
			return ticket;
		}

		public bool IsAuthenticated
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (AuthPrincipal != null)
				{
					return true;
				}
				return false;
			}
		}

		private IDictionary<string, string> RightDictionary
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (IsAuthenticated)
				{
					return AuthPrincipal.RightDictionary;
				}
				// Any local rights check made before sign-in or after SignOut ends here.
				throw new AuthorizeException();
			}
		}
	}
}
