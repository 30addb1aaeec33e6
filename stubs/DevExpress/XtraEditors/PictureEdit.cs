// Stand-in for DevExpress: DevExpress.XtraEditors.PictureEdit, a WinForms PictureBox whose EditValue is its image
// (an Image or the bytes of one) and which sizes it as Properties.SizeMode says.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PictureEdit : PictureBox
    {
        object editValue;
        Image imageOfValue;

        public PictureEdit()
        {
            Properties.PropertiesChanged += (s, e) =>
            {
                switch (Properties.SizeMode)
                {
                    case PictureSizeMode.Stretch: SizeMode = PictureBoxSizeMode.StretchImage; break;
                    // In this stub Squeeze zooms, so it also enlarges a small image, while
                    // DevExpress's Squeeze leaves an image that fits at its own size.
                    case PictureSizeMode.Zoom: case PictureSizeMode.Squeeze: SizeMode = PictureBoxSizeMode.Zoom; break;
                    // StretchHorizontal and StretchVertical fall here and show the image
                    // unstretched in this stub, unlike DevExpress, which stretches it along that
                    // one direction.
                    default: SizeMode = PictureBoxSizeMode.Normal; break;
                }
                var a = Properties.Appearance;
                if (a.Options.UseBackColor && !a.BackColor.IsEmpty) BackColor = a.BackColor;
            };
        }

        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
        public ToolTipIconType ToolTipIconType { get; set; }

        string toolTip;
        public string ToolTip { get => toolTip; set { toolTip = value; EditorToolTip.Set(this, value); } }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => Image != null && Image == imageOfValue ? editValue : Image;
            set
            {
                editValue = value;
                Image = imageOfValue = value is Image i ? i : value is byte[] b && b.Length > 0 ? Image.FromStream(new MemoryStream(b)) : null;
                Properties.RaiseEditValueChanged(this);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
