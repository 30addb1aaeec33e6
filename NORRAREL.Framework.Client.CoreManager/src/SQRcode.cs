/*
 * CheckByQRcode logs the call and, when the QR secret form is open, gives it the scanned token. It
 * stores the result of the form's Check in JwtCheckToken and closes the form once that result is
 * non-empty. The code and state arguments are not used, and exceptions are shown in a message box.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
  public  class SQRcode
    {
      public void CheckByQRcode(int code, string token, string state)
      {
          try
          {
              Logger.Write(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(134));
              if (FrmMainParent.GetFormQRSecret != null)
              {
                  FrmMainParent.GetFormQRSecret.JwtToken = token;
                  FrmMainParent.GetFormQRSecret.JwtCheckToken = FrmMainParent.GetFormQRSecret.Check();

                  if (!string.IsNullOrEmpty(FrmMainParent.GetFormQRSecret.JwtCheckToken))
                  {
                      FrmMainParent.GetFormQRSecret.Close();
                  }
              }
             
          }
          catch (Exception ex)
          {
              System.Windows.Forms.MessageBox.Show(ex.Message);
          }
          
      }
    }
}
