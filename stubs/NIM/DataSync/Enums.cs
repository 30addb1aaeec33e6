// Stand-in for the NIM SDK: the kinds and states of the data synchronised after sign-in, and the callback told of them.
namespace NIM.DataSync
{
    public enum NIMDataSyncType
    {
        kNIMDataSyncTypeUnreadMsg = 2
    }

    public enum NIMDataSyncStatus
    {
        kNIMDataSyncStatusComplete = 1
    }

    public delegate void DataSyncDelegate(NIMDataSyncType syncType, NIMDataSyncStatus status, string jsonAttachment);
}
