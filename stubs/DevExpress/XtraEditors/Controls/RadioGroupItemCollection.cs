// Stand-in for DevExpress: DevExpress.XtraEditors.Controls.RadioGroupItemCollection; after a change (or EndUpdate) the radio group rebuilds.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        int updating;

        internal event EventHandler Changed;

        public void AddRange(RadioGroupItem[] items) { BeginUpdate(); foreach (var i in items) Add(i); EndUpdate(); }

        public void BeginUpdate() => updating++;
        public void EndUpdate() { if (--updating <= 0) { updating = 0; OnChanged(); } }

        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }

        void OnChanged() { if (updating == 0) Changed?.Invoke(this, EventArgs.Empty); }
    }
}
