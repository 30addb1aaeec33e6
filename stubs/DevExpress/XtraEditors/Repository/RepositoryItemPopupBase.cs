// Stand-in for DevExpress: DevExpress.XtraEditors.Repository.RepositoryItemPopupBase, the settings of an editor with a drop-down.
using System.Drawing;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public Size PopupFormMinSize { get; set; }
        public bool ShowPopupCloseButton { get; set; } = true;
    }
}
