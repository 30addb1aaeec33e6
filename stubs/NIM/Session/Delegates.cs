// Stand-in for the NIM SDK: the callback delegates of the session API.
namespace NIM.Session
{
    public delegate void QueryRecentHandler(int count, SesssionInfoList result);
    public delegate void DeleteRecentSessionHandler(int rescode, SessionInfo result, int totalUnreadCounts);
}
