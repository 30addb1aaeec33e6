/*
 * Converts text to the member of enum type T whose name equals it after trimming and ignoring
 * case, throwing when the text is empty or matches no member.
 */
using System;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class StringToEnumHelper
    {
        public static T GetEnum<T>(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new Exception("参数value为空");
            }
            foreach (T eFlightType in Enum.GetValues(typeof(T)))
            {
                if (value.Trim().ToLower() == eFlightType.ToString().ToLower())
                {
                    return eFlightType;
                }
            }
            throw new Exception("尚未为此操作类型定义枚举:" + value);
        }
    }
}
