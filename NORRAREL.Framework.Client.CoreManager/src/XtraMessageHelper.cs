/*
 * Converts Windows Forms message-box options into the pieces a DevExpress-based message box uses:
 * the DialogResult set for each button layout, the system icon for each MessageBoxIcon, and a
 * zero-based default-button index. Each method first rejects values outside its enum with
 * InvalidEnumArgumentException, so the ArgumentException in each default branch fires only for a
 * defined value the switch does not list. MessageBoxIconToIcon adds a Windows 8 substitution from
 * DevExpress's StockIconHelper on top of GetAssociatedIcon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Drawing.Helpers;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class XtraMessageHelper
    {
        /// <summary>
        /// 将MessageBoxButtons枚举值转换为数组
        /// </summary>
        /// <param name="buttons"></param>
        /// <returns></returns>
        public static DialogResult[] MessageBoxButtonsToDialogResults(MessageBoxButtons buttons)
        {
            // Array positions match the zero-based indexes from MessageBoxDefaultButtonToInt, so
            // YesNoCancel with Button2 (index 1) points at No.
            if (!Enum.IsDefined(typeof(MessageBoxButtons), buttons))
            {
                throw new InvalidEnumArgumentException("buttons", (int)buttons, typeof(DialogResult));
            }

            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    return new[] { DialogResult.OK };
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    throw new ArgumentException("buttons");
            }
        }

        /// <summary>
        /// 将MessageBoxIcon转换为Icon
        /// </summary>
        /// <param name="mbIcon"></param>
        /// <returns></returns>
        public static Icon MessageBoxIconToIcon(MessageBoxIcon mbIcon)
        {
            if (!Enum.IsDefined(typeof(MessageBoxIcon), mbIcon))
            {
                throw new InvalidEnumArgumentException("icon", (int)mbIcon,
                    typeof(DialogResult));
            }

            Icon icon = GetAssociatedIcon(mbIcon);

            // The plain system icon is returned unless NativeVista.IsWindows8 is true, in which
            // case StockIconHelper supplies the replacement for it.
            if (!NativeVista.IsWindows8)
            {
                return icon;
            }

            return StockIconHelper.GetWindows8AssociatedIcon(icon);
        }

        /// <summary>
        /// 根据icon的类型取得相应的Icon
        /// </summary>
        /// <param name="icon"></param>
        /// <returns></returns>
        public static Icon GetAssociatedIcon(MessageBoxIcon icon)
        {
            // Several MessageBoxIcon members share values (Error and Stop equal Hand, Warning
            // equals Exclamation, Information equals Asterisk), so these five cases cover every
            // defined member; None yields null, meaning no icon.
            switch (icon)
            {
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Exclamation:
                    return SystemIcons.Exclamation;
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Information;
                case MessageBoxIcon.None:
                    return null;
                case MessageBoxIcon.Hand:
                    return SystemIcons.Error;
                default:
                    throw new ArgumentException("icon");
            }
        }

        /// <summary>
        /// 将messageBoxDefaultButton转换为Int
        /// </summary>
        /// <param name="defButton"></param>
        /// <returns></returns>
        public static int MessageBoxDefaultButtonToInt(MessageBoxDefaultButton defButton)
        {
            // Validation runs before the switch, so an undefined value such as
            // (MessageBoxDefaultButton)5 raises InvalidEnumArgumentException rather than
            // ArgumentException.
            if (!Enum.IsDefined(typeof(MessageBoxDefaultButton), defButton))
            {
                throw new InvalidEnumArgumentException("defaultButton",
                    (int)defButton, typeof(DialogResult));
            }
            switch (defButton)
            {
                case MessageBoxDefaultButton.Button1:
                    return 0;
                case MessageBoxDefaultButton.Button2:
                    return 1;
                case MessageBoxDefaultButton.Button3:
                    return 2;
                default:
                    throw new ArgumentException("defaultButton");
            }
        }


    }
}
