/*
 * Workbench switch pairing an int business code with a bool open flag.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.CoreManager
{
  public class WorkbenchInfo
  {
    /// <summary>
    /// 业务编码
    /// </summary>
    public int code { get; set; }

    /// <summary>
    /// 是否开启
    /// </summary>
    public bool open { get; set; }
  }
}
