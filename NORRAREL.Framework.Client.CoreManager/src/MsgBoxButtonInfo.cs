/*
 * Settings for one message box button: caption, visibility and placement.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.CoreManager
{
  public class MsgBoxButtonInfo
  {
    public string buttonName { get; set; } = "确定";

    /// <summary>
    /// The button is shown by default and placed at center.
    /// </summary>
    public bool buttonVisible { get; set; } = true;

    /// <summary>
    /// right\center
    /// </summary>
    public string buttonlocation { get; set; } = "center";
  }
}
