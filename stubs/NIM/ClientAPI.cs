// Stand-in for the NIM SDK: ClientAPI, sign-in and sign-out against the stand-in server, and the link
// callbacks (lost link, kicked out by another login of the account, signed in again after the link came back).
using System;
using NimUtility;

namespace NIM
{
    public static class ClientAPI
    {
        public delegate void LoginResultDelegate(NIMLoginResult result, string message);
        public delegate void LogoutResultDelegate(NIMLogoutResult result);
        public delegate void KickoutResultHandler(NIMKickoutResult result);

        private static Action disconnected;
        private static KickoutResultHandler kickout;
        private static LoginResultDelegate autoRelogin;
        private static ConfigMultiportPushDelegate multiportPushChanged;
        private static string initializedAppKey;

        /// <summary>Readies the SDK for an app key; false without one.</summary>
        public static bool Init(string appKey, string appDataDir, string appInstallDir, NimConfig config)
        {
            initializedAppKey = appKey;
            return !string.IsNullOrEmpty(appKey);
        }

        /// <summary>Signs the account in with its token; the handler gets the login step's result.</summary>
        public static void Login(string appKey, string account, string token, Action<NIMLoginResult> handler)
        {
            NimLink.Run(() =>
            {
                ResponseCode code = initializedAppKey == null ? ResponseCode.kNIMResError : NimLink.Login(appKey, account, token);
                if (handler != null)
                {
                    handler(new NIMLoginResult { LoginStep = NIMLoginStep.kNIMLoginStepLogin, Code = (NIMResCode)code });
                }
                if (code == ResponseCode.kNIMResSuccess)
                {
                    DataSync.DataSyncAPI.OnSynced();
                }
            });
        }

        public static void Logout(NIMLogoutType logoutType, LogoutResultDelegate handler)
        {
            NimLink.Run(() =>
            {
                ResponseCode code = NimLink.Logout();
                if (handler != null)
                {
                    handler(new NIMLogoutResult { Code = code });
                }
            });
        }

        /// <summary>Drops the registered link callbacks; Init must be called again before the next login.</summary>
        public static void Cleanup()
        {
            disconnected = null;
            kickout = null;
            autoRelogin = null;
            multiportPushChanged = null;
            initializedAppKey = null;
        }

        public static void RegDisconnectedCb(Action handler)
        {
            disconnected = handler;
        }

        public static void RegKickoutCb(KickoutResultHandler handler)
        {
            kickout = handler;
        }

        public static void RegAutoReloginCb(LoginResultDelegate handler, string jsonExtension = null)
        {
            autoRelogin = handler;
        }

        /// <summary>Whether messages are also pushed to the account's phone while it is signed in here:
        /// the stand-in has no phone push, so it answers that the push is off.</summary>
        public static void IsMultiportPushEnabled(ConfigMultiportPushDelegate handler)
        {
            NimLink.Run(() => handler(ResponseCode.kNIMResSuccess, new ConfigMultiportPushParam { Enabled = false }));
        }

        public static void RegMulitiportPushEnableChangedCb(ConfigMultiportPushDelegate handler)
        {
            multiportPushChanged = handler;
        }

        internal static void OnDisconnected()
        {
            disconnected?.Invoke();
        }

        internal static void OnKickout(NIMKickoutResult result)
        {
            kickout?.Invoke(result);
        }

        internal static void OnAutoRelogin(ResponseCode code)
        {
            autoRelogin?.Invoke(new NIMLoginResult { LoginStep = NIMLoginStep.kNIMLoginStepLogin, Code = (NIMResCode)code}, "");
        }
    }
}
