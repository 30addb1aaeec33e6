/*
 * QRcode exposes the menu list and system name as strings, forwards open and close menu requests
 * to subscribers of its two events, and finishes a QR login on the login forms reached through
 * FrmMainParent. LoginByQRcode acts only when the code it gets equals SuccessCode, which the
 * constructor sets. It fills the re-login form when both a main window and a re-login form exist,
 * and the plain login form otherwise. In both paths Token and State are stored before QRLogin
 * runs.
 */
using System;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
   public class QRcode
    {
        private int SuccessCode;
        public QRcode()
        {
            SuccessCode = 487;
        }
        /// <summary>
        /// 菜单事件
        /// </summary>
        public event Action<string, string> OpenMenu;
        /// <summary>
        /// 关闭菜单事件
        /// </summary>
        public event Action MoveMenu;

        public string initmenu()
        {

            // Serializes the current user's authorized menus to a JSON string through
            // DataConvert.TypeToJson.
            return NORRAREL.Framework.Client.Net.DataConvert.TypeToJson(NORRAREL.SecurityCenter.Core.AuthManager.AuthMenus);
        }

        public string getsystem()
        {
           return ChooseSystem.SystemName;
        }
        public void openmenu(string _menuinfo, string levelinfo)
        {
            // An empty or null menu string is dropped, and the event is raised only when it has a
            // subscriber, so a call with nobody listening does nothing.
            if (!string.IsNullOrEmpty(_menuinfo))
            {
                if (OpenMenu != null)
                {
                    OpenMenu(_menuinfo, levelinfo);
                }
            }
        }

        public void movemenu()
        {
            if (MoveMenu != null)
            {
                MoveMenu();
            }
        }

        public void LoginByQRcode(int code,string token,string state)
        {
            
            try {
                // Any other code is ignored without a message.
                if (SuccessCode == code)
                {
                    // The re-login path needs both an open main window and a re-login form;
                    // otherwise the first login form handles the scan.
                    if (FrmMainParent.GetFormLogin.frmMainBase != null && FrmMainParent.GetFormReLogin != null)
                    {
                        // The login form gets the same Token and State as the re-login form, so
                        // both hold the values from this scan.
                        FrmMainParent.GetFormLogin.isNotPsw = true;
                        FrmMainParent.GetFormReLogin.frmMainBase = FrmMainParent.GetFormLogin.frmMainBase;
                        FrmMainParent.GetFormReLogin.SetMarQueeText(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(78));
                        FrmMainParent.GetFormReLogin.Token = token;
                        FrmMainParent.GetFormReLogin.State = state;
                        FrmMainParent.GetFormLogin.Token = token;
                        FrmMainParent.GetFormLogin.State = state;

                        // After QRLogin, the name the re-login form kept is compared with the
                        // newly authenticated user. If they match, the form closes and the session
                        // goes on. If they differ, the ticket is cleared and a notice is shown.
                        FrmMainParent.GetFormReLogin.QRLogin();
                        //判断是否是重复登陆
                        if (FrmMainParent.GetFormReLogin.oldLoginName == NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.LoginName)
                        {
                            FrmMainParent.GetFormReLogin.Close();
                        }
                        else
                        {
                            NORRAREL.SecurityCenter.Core.AuthManager.AuthTicket = null;
                            CommonUI.ShowNoticeMessageBox(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(98));
                        }

                    }
                    else
                    {
                        FrmMainParent.GetFormLogin.SetMarQueeText(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(78));
                        FrmMainParent.GetFormLogin.Token = token;
                        FrmMainParent.GetFormLogin.State = state;
                        FrmMainParent.GetFormLogin.QRLogin();
                    }

                }
            }
            catch (Exception ex) {
                // Exceptions from either path are shown to the user instead of being passed to the
                // caller.
                MessageBox.Show(ex.Message);
            }
           
            

        }
    }
}
