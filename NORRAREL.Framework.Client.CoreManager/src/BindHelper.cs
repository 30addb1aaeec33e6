/*
 * Lists an object's non-null public instance properties, one "Name:value" line each, in the shared
 * notice box.
 */
using System;
using System.Text;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 类型绑定的help类
    /// </summary>
    public class BindHelper
    {
        public static void Show(Type type, object obj)
        {
            StringBuilder builder = new StringBuilder();
            foreach (var pi in type.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
            {
                // obj must be an instance of type, otherwise GetValue throws.
                var value = pi.GetValue(obj, null);
                if (value != null)
                {
                    builder.AppendLine(pi.Name + ":" + (value != null ? value.ToString() : null));
                }
            }
            CommonUI.ShowNoticeMessageBox(builder.ToString());
        }
    }
}
