/*
 * ColorTest reports whether a row colour value is blank: null, or a value whose ToString gives an
 * empty string, returns true, and anything else, including whitespace such as " ", returns false.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
namespace C5.Common.Client
{
    public class RowColorsHelper
    {
        /// <summary>
        /// 控制颜色显示的方法,如果为true表示为空，返回无色；否则为有色
        /// </summary>
        /// <param name="rowColor"></param>
        /// <returns></returns>
        public static bool ColorTest(object rowColor)
        {
            if (rowColor == null||rowColor.ToString()=="")
            {
                return true;
            }
            return false;
        }

    }
}
