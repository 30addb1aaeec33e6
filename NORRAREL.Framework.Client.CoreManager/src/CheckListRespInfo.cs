/*
 * Response wrapper holding status, message and timestamp plus the list of CheckListInfo rules.
 */
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.CoreManager
{
  [System.Serializable]
  public class CheckListRespInfo
  {
    public int status { get; set; }

    public string message { get; set; }

    public string timestamp { get; set; }

    /// <summary>
    /// data stays null when the JSON omits it.
    /// </summary>
    public List<CheckListInfo> data { get; set; }
  }
}
