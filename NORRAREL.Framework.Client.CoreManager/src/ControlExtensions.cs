/*
 * The small helpers of the menu and search pop-ups: whether a search text is worth searching,
 * whether a key event is a given key with given modifiers, and whether a point lies within a
 * rectangle, its right and bottom edges included.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 控件扩展方法
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>
        /// 文本不为空
        /// </summary>
        public static bool CheckIfValid(this string text)
        {
            return !string.IsNullOrWhiteSpace(text);
        }

        /// <summary>
        /// 是否为指定的按键及组合键
        /// </summary>
        public static bool IsHotkey(this KeyEventArgs e, Keys key, bool ctrl = false, bool shift = false, bool alt = false)
        {
            return e.KeyCode == key && e.Control == ctrl && e.Shift == shift && e.Alt == alt;
        }

        /// <summary>
        /// 点是否在矩形内（含边线）
        /// </summary>
        public static bool ContainsEx(this Rectangle rect, int x, int y)
        {
            return x >= rect.Left && x <= rect.Right && y >= rect.Top && y <= rect.Bottom;
        }
    }
}
