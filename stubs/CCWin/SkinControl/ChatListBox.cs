// Stand-in for CCWin: ChatListBox, the contact list. A TreeView whose top nodes are the list's items
// (groups) and whose child nodes are their sub-items (contacts); it raises the sub-item events that the
// IM screens handle and opens the sub-item menu on a right click.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// This stub shows each group and contact as a plain tree node holding only text, with the
    /// contact's PersonalMsg as its tooltip. Head images and status are not drawn, and
    /// IconSizeMode, SmoothScroll, FriendsMobile and SubItemMenu are stored without effect, whereas
    /// CCWin's list box paints its groups and contacts itself, head images included.
    /// </summary>
    public class ChatListBox : TreeView
    {
        public delegate void ChatListEventHandler(object sender, ChatListEventArgs e, MouseEventArgs es);
        public delegate void ChatHeadEventHandler(object sender, ChatListEventArgs e);

        public event ChatListEventHandler DoubleClickSubItem;
        public event ChatHeadEventHandler MouseEnterHead;
        public event ChatHeadEventHandler MouseLeaveHead;

        private readonly ChatListItemCollection items;
        private ChatListSubItem hovered;
        private bool syncing;

        public ChatListBox()
        {
            items = new ChatListItemCollection(this);
            ShowRootLines = false;
            FullRowSelect = true;
            HideSelection = false;
        }

        public ChatListItemCollection Items
        {
            get { return items; }
        }

        public ChatListSubItem SelectSubItem { get; set; }
        public ContextMenuStrip ListSubItemMenu { get; set; }
        public ContextMenuStrip SubItemMenu { get; set; }
        public bool FriendsMobile { get; set; }
        public ChatListItemIcon IconSizeMode { get; set; }
        public bool SmoothScroll { get; set; }

        /// <summary>The sub-items whose ID is the given one.</summary>
        public ChatListSubItem[] GetSubItemsById(uint id)
        {
            return FindSubItems(s => s.ID == id);
        }

        /// <summary>The first sub-item whose ID is the given one, or null.</summary>
        public ChatListSubItem GetSubItemById(uint id)
        {
            ChatListSubItem[] found = GetSubItemsById(id);
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>The sub-items whose NicName is the given one.</summary>
        public ChatListSubItem[] GetSubItemsByNicName(string nicName)
        {
            return FindSubItems(s => s.NicName == nicName);
        }

        private ChatListSubItem[] FindSubItems(System.Predicate<ChatListSubItem> match)
        {
            var found = new List<ChatListSubItem>();
            foreach (ChatListItem item in items)
            {
                foreach (ChatListSubItem sub in item.SubItems)
                {
                    if (match(sub))
                    {
                        found.Add(sub);
                    }
                }
            }
            return found.ToArray();
        }

        /// <summary>Shows the items and sub-items as they are now.</summary>
        internal void SyncNodes()
        {
            if (syncing || IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(SyncNodes));
                return;
            }
            syncing = true;
            BeginUpdate();
            try
            {
                Nodes.Clear();
                TreeNode selected = null;
                foreach (ChatListItem item in items)
                {
                    TreeNode itemNode = Nodes.Add(item.Text ?? "");
                    itemNode.Tag = item;
                    foreach (ChatListSubItem sub in item.SubItems)
                    {
                        TreeNode subNode = itemNode.Nodes.Add(sub.DisplayName ?? sub.NicName ?? "");
                        subNode.Tag = sub;
                        subNode.ToolTipText = sub.PersonalMsg;
                        if (sub == SelectSubItem)
                        {
                            selected = subNode;
                        }
                    }
                    if (item.IsOpen)
                    {
                        itemNode.Expand();
                    }
                }
                SelectedNode = selected;
            }
            finally
            {
                EndUpdate();
                syncing = false;
            }
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            SyncNodes();
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            ChatListItem item = e.Node.Tag as ChatListItem;
            if (item != null && !syncing)
            {
                item.IsOpen = true;
            }
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            ChatListItem item = e.Node.Tag as ChatListItem;
            if (item != null && !syncing)
            {
                item.IsOpen = false;
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (!syncing)
            {
                SelectSubItem = e.Node == null ? null : e.Node.Tag as ChatListSubItem;
            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            ChatListSubItem sub = e.Node.Tag as ChatListSubItem;
            if (sub == null)
            {
                return;
            }
            SelectedNode = e.Node;
            SelectSubItem = sub;
            if (e.Button == MouseButtons.Right && ListSubItemMenu != null)
            {
                ListSubItemMenu.Show(this, e.Location);
            }
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            ChatListSubItem sub = e.Node.Tag as ChatListSubItem;
            if (sub != null && DoubleClickSubItem != null)
            {
                SelectSubItem = sub;
                DoubleClickSubItem(this, new ChatListEventArgs(sub, sub), new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            }
        }

        protected override void OnNodeMouseHover(TreeNodeMouseHoverEventArgs e)
        {
            base.OnNodeMouseHover(e);
            ChatListSubItem sub = e.Node.Tag as ChatListSubItem;
            if (sub == hovered)
            {
                return;
            }
            LeaveHead();
            hovered = sub;
            if (sub != null && MouseEnterHead != null)
            {
                MouseEnterHead(this, new ChatListEventArgs(sub, SelectSubItem));
            }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            LeaveHead();
        }

        private void LeaveHead()
        {
            if (hovered != null && MouseLeaveHead != null)
            {
                MouseLeaveHead(this, new ChatListEventArgs(hovered, SelectSubItem));
            }
            hovered = null;
        }

        /// <summary>The items (groups) of a chat list box.</summary>
        public class ChatListItemCollection : Collection<ChatListItem>
        {
            private readonly ChatListBox owner;

            internal ChatListItemCollection(ChatListBox owner)
            {
                this.owner = owner;
            }

            public void AddRange(ChatListItem[] range)
            {
                foreach (ChatListItem item in range)
                {
                    Add(item);
                }
            }

            protected override void InsertItem(int index, ChatListItem item)
            {
                item.OwnerChatListBox = owner;
                base.InsertItem(index, item);
                owner.SyncNodes();
            }

            protected override void SetItem(int index, ChatListItem item)
            {
                item.OwnerChatListBox = owner;
                base.SetItem(index, item);
                owner.SyncNodes();
            }

            protected override void RemoveItem(int index)
            {
                base.RemoveItem(index);
                owner.SyncNodes();
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                owner.SyncNodes();
            }
        }
    }
}
