using System.Windows.Forms;

namespace C5.Framework.Client.Updater
{
    /// <summary>
    /// 发现新版本视图（更新窗体中的一页，由窗体控制显示）
    /// </summary>
    public class FindNewVersionView : UserControl
    {
    }
}
