/*
 * Role record pairing a post with a role system code, both as plain strings.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.CoreManager
{
  public class RoleInfo
  {
    /// <summary>
    /// 职位
    /// </summary>
    public string post { get; set; }

    /// <summary>
    /// 角色系统编码
    /// </summary>
    public string systemCode { get; set; }
  }
}
