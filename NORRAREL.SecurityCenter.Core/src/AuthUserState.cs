/*
 * Defines the two account states, each with a display description.
 */
using NORRAREL.Framework.Utility;

namespace NORRAREL.SecurityCenter.Core
{
    public enum AuthUserState
    {
        [EnumDescription("正常")]
        Normal,
        [EnumDescription("停用")]
        Disabled
    }
}
