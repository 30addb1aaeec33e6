/*
 * Holds an optional creation-time window as two nullable DateTime values that both start null;
 * nothing checks that the start comes before the end.
 */
using System;

namespace C5.Exp.Client.BillInput
{
    public class DeleteBillInputInfo
    {
        private DateTime? createStartTime;
        private DateTime? createEndTime;

        public DateTime? CreateStartTime
        {
            get { return createStartTime; }
            set { createStartTime = value; }
        }

        public DateTime? CreateEndTime
        {
            get { return createEndTime; }
            set { createEndTime = value; }
        }
    }
}
