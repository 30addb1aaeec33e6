// Stand-in for the NIM SDK: the callback delegates of the user API. GetUserNameCardResultDelegate is called
// once for each account asked for, with its card (null when there is no such account) and the account id.
namespace NIM.User
{
    public delegate void GetUserNameCardResultDelegate(UserNameCard card, string accountId);
    public delegate void QueryUserNameCardDelegate(UserNameCard[] cards);
    public delegate void UpdateMyCardResultDelegate(ResponseCode response);
    public delegate void GetUserRelationshipResuleDelegate(ResponseCode code, UserSpecialRelationshipItem[] list);
}
