// Stand-in for DevExpress: DevExpress.XtraBars.Ribbon.GalleryControlGallery, the groups, item size and events of a gallery control.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryControlGallery
    {
        readonly GalleryControl control;

        internal GalleryControlGallery(GalleryControl control)
        {
            this.control = control;
            Groups = new GalleryItemGroupCollection(this);
        }

        public GalleryItemGroupCollection Groups { get; }
        public List<ContextButton> ContextButtons { get; } = new List<ContextButton>();
        /// <summary>
        /// Setting ItemSize does not redraw the control in this stub, where DevExpress lays the
        /// gallery out again.
        /// </summary>
        public Size ItemSize { get; set; } = new Size(64, 64);
        public bool ShowGroupCaption { get; set; } = true;

        public event GalleryItemClickEventHandler ItemClick;
        public event ContextItemClickEventHandler ContextButtonClick;

        internal void Changed() => control.Invalidate();

        internal void RaiseItemClick(GalleryItem item) => ItemClick?.Invoke(control, new GalleryItemClickEventArgs(item, this));

        internal void RaiseContextButtonClick(ContextButton button, GalleryItem item) => ContextButtonClick?.Invoke(control, new ContextItemClickEventArgs(item));
    }
}
