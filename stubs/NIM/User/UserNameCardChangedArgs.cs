// Stand-in for the NIM SDK: raised when an account's name card has changed.
using System;
using System.Collections.Generic;

namespace NIM.User
{
    public class UserNameCardChangedArgs : EventArgs
    {
        public UserNameCardChangedArgs(List<UserNameCard> userNameCards)
        {
            UserNameCards = userNameCards;
        }

        public List<UserNameCard> UserNameCards { get; private set; }
    }
}
