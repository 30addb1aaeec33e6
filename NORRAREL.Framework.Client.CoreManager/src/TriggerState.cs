/*
 * What an auto-complete trigger asks the text box to do with its popup; the *AndConsume states
 * also swallow the key.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 触发结果
    /// </summary>
    public enum TriggerState
    {
        None = 0,
        Show,
        ShowAndConsume,
        Hide,
        HideAndConsume,
        Select,
        SelectAndConsume,

        // 快捷键触发的名称(015、005 的触发器)：回车选中，Ctrl+空格弹出列表，Esc 关闭列表
        Execute = SelectAndConsume,
        Next = SelectAndConsume,
        InListMode = ShowAndConsume,
        Popup = ShowAndConsume,
        ActiveListMode = HideAndConsume,
        Cancel = HideAndConsume
    }
}
