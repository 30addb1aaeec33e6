/*
 * Settings for a message box: body text, title, a close-button flag and settings for the OK and
 * Cancel buttons.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.CoreManager
{
  /// <summary>
  /// If left unset, the title keeps its default text, titleClose stays true and both button
  /// settings are null.
  /// </summary>
  public class MsgBoxInfo
  {
    /// <summary>
    /// 消息提示内容
    /// </summary>
    public string msgInfo { get; set; }

    /// <summary>
    /// 标题栏名称
    /// </summary>
    public string titleName { get; set; } = "系统提示";

    /// <summary>
    /// 是否拥有关闭按钮
    /// </summary>
    public bool titleClose { get; set; } = true;

    /// <summary>
    /// 确定按钮配置
    /// </summary>
    public MsgBoxButtonInfo buttonOk { get; set; }

    /// <summary>
    /// 取消按钮配置
    /// </summary>
    public MsgBoxButtonInfo buttonCancel { get; set; }
  }
}
