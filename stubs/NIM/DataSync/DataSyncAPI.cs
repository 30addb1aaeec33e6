// Stand-in for the NIM SDK: DataSyncAPI. The stand-in reads everything from the server when it is asked,
// so there is nothing to synchronise after sign-in: the callback is told that the sync is complete.
namespace NIM.DataSync
{
    public static class DataSyncAPI
    {
        private static DataSyncDelegate completed;

        public static void RegCompleteCb(DataSyncDelegate handler)
        {
            completed = handler;
        }

        internal static void OnSynced()
        {
            completed?.Invoke(NIMDataSyncType.kNIMDataSyncTypeUnreadMsg, NIMDataSyncStatus.kNIMDataSyncStatusComplete, "");
        }
    }
}
