// Stand-in for CCWin: ChatListItem, a group of a ChatListBox with its sub-items (contacts).
using System.Collections.ObjectModel;
using System.Drawing;

namespace CCWin.SkinControl
{
    public class ChatListItem
    {
        private readonly ChatListSubItemCollection subItems;
        private string text;
        private bool isOpen;

        public ChatListItem()
        {
            subItems = new ChatListSubItemCollection(this);
        }

        public ChatListItem(string text) : this()
        {
            this.text = text;
        }

        public string Text
        {
            get { return text; }
            set { text = value; Refresh(); }
        }

        public bool IsOpen
        {
            get { return isOpen; }
            set { isOpen = value; }
        }

        public ChatListSubItemCollection SubItems
        {
            get { return subItems; }
        }

        public ChatListBox OwnerChatListBox { get; set; }
        public Rectangle Bounds { get; set; }
        public bool IsTwinkleHide { get; set; }
        public int TwinkleSubItemNumber { get; set; }
        public object Tag { get; set; }

        /// <summary>Shows the item's current state in its list box.</summary>
        public void Refresh()
        {
            if (OwnerChatListBox != null)
            {
                OwnerChatListBox.SyncNodes();
            }
        }

        /// <summary>The sub-items of a chat list item.</summary>
        public class ChatListSubItemCollection : Collection<ChatListSubItem>
        {
            private readonly ChatListItem owner;

            internal ChatListSubItemCollection(ChatListItem owner)
            {
                this.owner = owner;
            }

            public void AddRange(ChatListSubItem[] range)
            {
                foreach (ChatListSubItem sub in range)
                {
                    Add(sub);
                }
            }

            protected override void InsertItem(int index, ChatListSubItem item)
            {
                item.OwnerListItem = owner;
                base.InsertItem(index, item);
                owner.Refresh();
            }

            protected override void SetItem(int index, ChatListSubItem item)
            {
                item.OwnerListItem = owner;
                base.SetItem(index, item);
                owner.Refresh();
            }

            protected override void RemoveItem(int index)
            {
                base.RemoveItem(index);
                owner.Refresh();
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                owner.Refresh();
            }
        }
    }
}
