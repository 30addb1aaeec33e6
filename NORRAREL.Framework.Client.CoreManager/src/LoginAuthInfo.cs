/*
 * Bridge object between a browser front end and the desktop client; its public methods are meant
 * for calls from the page, and sendPost takes a CefSharp IJavascriptCallback. Most of those
 * methods only raise a matching event that form code subscribes to. A single shared instance comes
 * from AuthInfo and is built lazily under a lock. Dispose clears it, so the next access builds a
 * new one with no event subscriptions or stored tokens. Login state comes in through LoginByQRcode
 * and CheckByQRcode, which store tokens and raise OnCallBack. Query methods such as initmenu,
 * getAuth and getToken return AuthManager data, as JSON where objects are involved, while downFile
 * and sendPost do their work off the calling thread.
 */
using CefSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.HPSF;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 传输交互类
    /// </summary>
    public class LoginAuthInfo:IDisposable
    {
        #region 单例

        public LoginAuthInfo()
        {
        }
        /// <summary>
        /// 静态锁
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// 单例实例
        /// </summary>
        private static volatile LoginAuthInfo instance;

        //公共静态属性
        public static LoginAuthInfo AuthInfo
        {
            get {
                // Double-checked locking: the outer null test skips the lock once the instance
                // exists, and the inner test stops two threads that both saw null from each
                // building one; volatile makes the assignment visible to other threads.
                if (instance == null)
                {
                    lock (locker)
                    {
                        if (instance == null)
                            instance = new LoginAuthInfo();

                    }
                }
                return instance;
            }

        }     
        #endregion
        /// <summary>
        /// 接收前台操作的事件
        /// </summary>
        public event System.Action OnCallBack;

        /// <summary>
        /// 当前权限
        /// </summary>
        public AuthUserInfo AuthUserInfo { get; set; }

        /// <summary>
        /// 当前用户code
        /// </summary>
        public string oldUserCodde { get; set; }
        /// <summary>
        /// 当前用户手机验证码
        /// </summary>
        public string verificationCode { get; set; }
        /// <summary>
        /// 当前用户code
        /// </summary>
        public string userCode { get; set; }
        /// <summary>
        /// 当前用户密码
        /// </summary>
        public string passwrod { get; set; }
        /// <summary>
        /// 当前用户手机号
        /// </summary>
        public string mobilePhone { get; set; }
        /// <summary>
        /// 当前用户token
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// 当前用户jwtToken
        /// </summary>
        public string jwtToken { get; set; }
        /// <summary>
        /// 当前用户stateToken
        /// </summary>
        public string state { get; set; }
        /// <summary>
        /// 扫码/验证码登录，返回提示信息
        /// </summary>
        public string msgOrQRcode { get; set; }
        #region  切换账号相关
        /// <summary>
        /// 接收后台切换账号操作的事件
        /// </summary>
        public event System.Action<string, string> ChangeUser;
        /// <summary>
        /// 触发账号切换
        /// </summary>
        public void changeUser(string fromUserCodeEncrypt,string toUserCodeEncrypt)
        {
            // Raises ChangeUser with both encrypted user codes passed through unchanged; with no
            // subscriber the call does nothing.
            if (ChangeUser != null)
                ChangeUser(fromUserCodeEncrypt, toUserCodeEncrypt);
        }

        /// <summary>
        /// 接收后台关闭窗体
        /// </summary>
        public event System.Action CloseForm;
        /// <summary>
        /// 接收窗体关闭事件
        /// </summary>
        public void closeForm()
        {
            if (CloseForm != null)
                CloseForm();
        }

        /// <summary>
        /// 接收扫码登陆事件
        /// </summary>
        public event System.Action<string> QRLogin;
        /// <summary>
        /// 扫码 登陆方法 ,返回前台提示
        /// </summary>
        /// <param name="token"></param>
        public void LoginByQRcode(int code,string token,string state)
        {
            try
            {
                // Only status 487 is acted on; any other code leaves token and state untouched and
                // raises no event.
                if (code == 487)
                {
                    // Token and state are stored before any event fires, so handlers can read them
                    // from this instance.
                    this.state = state;
                    this.token = token;
                    //执行切换
                    if (!string.IsNullOrEmpty(oldUserCodde))
                    {
                        // With a previous user code set, the status message goes out and
                        // OnCallBack follows; otherwise only the message is sent.
                        QRLogin?.Invoke("扫码成功,请稍等");
                       // Both branches raise OnCallBack, but the comparison still runs first and
                       // throws into the catch below if AuthManager.AuthUserInfo is null.
                       if (AuthManager.AuthUserInfo.LoginName== oldUserCodde)
                        {
                            OnCallBack?.Invoke();
                        }
                       else
                        {
                            OnCallBack?.Invoke();
                        }                     
                    }
                    else{
                        QRLogin?.Invoke("扫码成功,请稍等");
                    }
                }
            }
            catch(Exception exx)
            {
                // The error is shown through the main form's UIInvoke rather than on the caller's
                // thread.
                FrmMainParent.GetFrmMain.UIInvoke((Action)(() =>
                {
                    CommonUI.ShowMessageBox(exx.Message);
                }));
            }
        }

        /// <summary>
        /// 接收前端检测完成的事件
        /// </summary>
        public event Func<String> OnCheck;

        /// <summary>
        /// 二维码检测 
        /// </summary>
        /// <param name="state"></param>
        public void CheckByQRcode(int code,string token,string state)
        {
            // The incoming token is kept as jwtToken before the check, so OnCheck subscribers can
            // read it.
            jwtToken = token;
            // With no subscriber the result is null, and with several subscribers only the last
            // handler's return value is kept; a null or empty result ends the method without
            // raising OnCallBack.
            string r= this.OnCheck?.Invoke();
            if (!string.IsNullOrEmpty(r))
            {
                jwtCheckToken = r;
                if (this.OnCallBack != null)
                    this.OnCallBack();             
            }
        }

        #endregion

        /// <summary>
        /// 当前用户jwtCheckToken
        /// </summary>
        public string jwtCheckToken { get; set; }
        #region 操作菜单

      
        /// <summary>
        /// 打开菜单
        /// </summary>
        public event Action<string> _OpenMenu;

       
        /// <summary>
        /// 操作菜单
        /// </summary>
        /// <param name="menuId"></param>
        public void openMenu(string menuId)
        {
            // Passes only the menu id; openmenu below is the obsolete two-argument form, which
            // raises OpenMenu instead.
            _OpenMenu?.Invoke(menuId);
        }
        /// <summary>
        /// （旧方法）前端点击菜单传给后端菜单信息，后端调用菜单显示维护方法
        /// </summary>
        public event System.Action<string, string> OpenMenu;

        /// <summary>
        /// （旧方法）操作菜单
        /// </summary>
        /// <param name="menuinfo"></param>
        /// <param name="levelinfo"></param>
        [Obsolete("该方法后续版本会移除，请使用openMenu(String menuId)")]
        public void openmenu(string menuinfo, string levelinfo)
        {
            if (OpenMenu != null)
                OpenMenu(menuinfo, levelinfo);
        }
        /// <summary>
        /// 切换菜单位置（顶部、左侧、右侧），后端调用菜单显示维护方法
        /// </summary>
        public event System.Action MoveMenu;

        /// <summary>
        /// 操作菜单
        /// </summary>
        public void movemenu()
        {
            if (MoveMenu != null)
                MoveMenu();

            
        }

        /// <summary>
        /// 初始化菜单
        /// </summary>
        public string initmenu()
        {
            // Serializes AuthManager.AuthMenus to JSON through DataConvert and returns that string
            // to the page.
            return DataConvert.TypeToJson(AuthManager.AuthMenus);
        }

        /// <summary>
        /// 获取当前菜单是否收缩
        /// </summary>
        public bool iscollapse()
        {
            try
            {
                // Any exception from LHLoginTool.getRoleAll becomes false, so the page always
                // receives a plain boolean.
                return LHLoginTool.getRoleAll();
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #endregion

        #region 显示隐藏窗体
        /// <summary>
        /// 接收前台显示窗体到桌面右下角
        /// </summary>
        public event Action<string> OnShow;

        /// <summary>
        /// 前端显示窗体点击事件
        /// </summary>
        /// <param name="menuId"></param>
        public void showForm(string menuId)
        {
            // The show and hide methods only forward their arguments to the matching event; all
            // window work happens in the subscribers.
            this.OnShow?.Invoke(menuId);
        }


        /// <summary>
        /// 接收前台显示窗体到桌面右下角
        /// </summary>
        public event Action<string,string> OnShowChatForm;

        /// <summary>
        /// 前端显示窗体点击事件
        /// </summary>
        /// <param name="userCode"></param>
        /// <param name="waybillNo"></param>
        public void showChatForm(string userCode,string waybillNo)
        {
            this.OnShowChatForm?.Invoke(userCode, waybillNo);
        }
        /// <summary>
        /// 接收前台显示窗体到桌面右下角
        /// </summary>
        public event Action<string, string> OnShowGpt;

        /// <summary>
        /// 前端显示窗体点击事件
        /// </summary>
        /// <param name="userCode"></param>
        /// <param name="waybillNo"></param>
        public void showGptForm(string userCode, string waybillNo)
        {
            this.OnShowGpt?.Invoke(userCode, waybillNo);
        }

        /// <summary>
        /// GPT 设置更改
        /// </summary>
        public event Action<string> OnGetGptConfig;

        /// <summary>
        /// 更改GPT设置
        /// </summary>
        /// <param name="settings"></param>
        public void changeGPTSetting(string settings)
        {
            // The settings string is forwarded as received; any parsing is left to OnGetGptConfig
            // handlers.
            this.OnGetGptConfig?.Invoke(settings);
        }

        /// <summary>
        /// 接收前台显示窗体到桌面右下角
        /// </summary>
        public event Action<string, string> OnShowGroupChatForm;

        /// <summary>
        /// 前端显示窗体点击事件
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="waybillNo"></param>
        public void showGroupChatForm(string groupId, string waybillNo)
        {
            this.OnShowGroupChatForm?.Invoke(groupId, waybillNo);
        }


        /// <summary>
        /// 接收前台关闭窗体到桌面右下角
        /// </summary>
        public event Action OnHide;

        /// <summary>
        /// 前端关闭窗体点击事件
        /// </summary>
        public void hideForm()
        {
            this.OnHide?.Invoke();
        }

        #endregion
        /// <summary>
        /// 前端收藏点击事件
        /// </summary>
        public event Action OnCollection;

        /// <summary>
        /// 收藏
        /// </summary>
        public void onCollection()
        {
            this.OnCollection?.Invoke();
        }
        /// <summary>
        /// 鼠标停留菜单显示事件
        /// </summary>
        public event Action OnMouseEnter;

        /// <summary>
        /// 鼠标停留
        /// </summary>
        public void onMouseEnter()
        {
            this.OnMouseEnter?.Invoke();
        }

        /// <summary>
        /// 鼠标离开菜单显示事件
        /// </summary>
        public event Action OnMouseLeave;

        /// <summary>
        /// 鼠标离开
        /// </summary>
        public void onMouseLeave()
        {
            this.OnMouseLeave?.Invoke();
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="fileName"></param>
        public void downFile(String url, string fileName,string message)
        {
            
            // The dialog and download run on a new thread that is set to STA below, because
            // WinForms common dialogs need a single-threaded apartment; the caller returns at
            // once.
            Thread thread = new Thread(new ThreadStart(() => {
                using (var dialog = new SaveFileDialog())
                {
                    dialog.Title = fileName;
                    dialog.FileName = fileName;
                    // Cancelling the dialog ends the thread with no download and no message.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            using (System.Net.WebClient webclient = new System.Net.WebClient())
                            {
                                // An existing file at the chosen path is deleted first, so the
                                // download replaces it.
                                if (System.IO.File.Exists(dialog.FileName))
                                {
                                    System.IO.File.Delete(dialog.FileName);
                                }
                                // DownloadFile blocks this worker thread until the whole file is
                                // written, so the open prompt appears only after a successful
                                // download.
                                webclient.DownloadFile(url, dialog.FileName);
                                DialogResult result = CommonUI.ShowMessageBox(message, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                // Answering Yes opens the saved file with its associated program
                                // through Process.Start.
                                if (result == DialogResult.Yes)
                                {
                                    //打开文件
                                    System.Diagnostics.Process.Start(dialog.FileName);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The message includes the full exception text, not just its Message.
                            CommonUI.ShowMessageBox("下载文件失败:" + ex);
                        }
                    }
                }

            }));
            // This must be set before Start, because the apartment state can't change once the
            // thread is running.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        #region 发送数据


        /// <summary>
        /// 发送post 请求
        /// </summary>
        /// <param name="address"></param>
        /// <param name="data"></param>
        /// <param name="isUseEncryptOrNot"></param>
        public void sendPost(string address, object data, bool isUseEncryptOrNot, IJavascriptCallback callback)
        {
            // The request runs on a Task so that the method returns immediately; the result
            // reaches the page only through the callback.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // The whole BodyResponse is serialized to JSON, whatever its payload type.
                    BodyResponse<object> returnMsg = BNetHttpHelper.OpenHttpRequest<object, object>(address, data, isUseEncryptOrNot);
                    string responeJsonString = Newtonsoft.Json.JsonConvert.SerializeObject(returnMsg);
                    // Without a callback, the response is dropped silently.
                    if (callback != null)
                    {
                        var task = callback.ExecuteAsync(responeJsonString);
                        // Waiting keeps the callback alive until the page has received the value,
                        // and only then is it disposed.
                        task.Wait();
                        callback.Dispose();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("请求数据异常:" + ex);
                    if (callback != null)
                    {
                        using (callback)
                        {
                            // On failure the page gets a JSON object with message set to the
                            // exception message and status "-5000" in place of a BodyResponse.
                            var task = callback.ExecuteAsync(Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, string> { { "message", ex.Message }, { "status", "-5000" } }));
                            task.Wait();
                            return;
                        }
                    }
                }
            });
        }

        #endregion

        /// <summary>
        /// 获取可用权限
        /// </summary>
        /// <returns></returns>
        public string getAuth()
        {
            // getAuth and getCurrentInformation return the same JSON of AuthManager.AuthUserInfo,
            // not the AuthUserInfo property of this instance.
            return Newtonsoft.Json.JsonConvert.SerializeObject(AuthManager.AuthUserInfo);
        }

        /// <summary>
        /// 获取当前登录用户信息（员工工号、员工姓名、员工登录账号、部门信息等）
        /// AuthUserInfo类
        /// </summary>
        /// <returns></returns>
        public string getCurrentInformation()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(AuthManager.AuthUserInfo);
        }

        /// <summary>
        /// 获取当前用户受限权限
        /// </summary>
        /// <returns></returns>
        public string getToken()
        {
            return AuthManager.AuthTicket;
        }

        /// <summary>
        /// 获取当前使用哪个版本
        /// </summary>
        /// <returns></returns>
        public string getsystem()
        {
            return ChooseSystem.SystemName;
        }


        public void Dispose()
        {
            // Clears only the static instance; events and tokens on this object stay as they are,
            // and the next AuthInfo access creates a fresh instance.
            instance = null;
        }
    }
}
