// Stand-in for DevExpress: DevExpress.XtraEditors.SimpleButton, a WinForms Button coloured by its appearance; ImageLocation
// places the image.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A WinForms Button in this stub, unlike DevExpress, where SimpleButton derives from its own
    /// control base classes and not from Button.
    /// </summary>
    public class SimpleButton : Button
    {
        ImageLocation imageLocation;

        public SimpleButton()
        {
            Appearance = AppearanceApply.Bind(this);
        }

        public AppearanceObject Appearance { get; }
        public object StyleController { get; set; }
        public BorderStyles ButtonStyle { get; set; }

        string toolTip;
        public string ToolTip { get => toolTip; set { toolTip = value; EditorToolTip.Set(this, value); } }

        public ImageLocation ImageLocation
        {
            get => imageLocation;
            set
            {
                imageLocation = value;
                switch (value)
                {
                    case ImageLocation.MiddleCenter: ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; break;
                    case ImageLocation.MiddleRight: TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageLocation.TopCenter: TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case ImageLocation.BottomCenter: TextImageRelation = TextImageRelation.TextAboveImage; break;
                    default: TextImageRelation = TextImageRelation.ImageBeforeText; break;
                }
            }
        }
    }
}
