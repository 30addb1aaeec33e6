// Stand-in for CCWin: the sub-item under the mouse and the selected sub-item of a ChatListBox event.
using System;

namespace CCWin.SkinControl
{
    public class ChatListEventArgs : EventArgs
    {
        public ChatListEventArgs(ChatListSubItem mouseOnSubItem, ChatListSubItem selectSubItem)
        {
            MouseOnSubItem = mouseOnSubItem;
            SelectSubItem = selectSubItem;
        }

        public ChatListSubItem MouseOnSubItem { get; private set; }
        public ChatListSubItem SelectSubItem { get; private set; }
    }
}
