/*
 * Defines three user kinds as an enum, from advanced administrator down to plain user.
 */
namespace NORRAREL.SecurityCenter.Core
{
    public enum AuthUserType
    {
        AdvancedAdmin, 
        Admin,
        User
    }
}
