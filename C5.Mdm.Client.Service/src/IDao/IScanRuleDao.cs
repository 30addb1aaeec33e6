/*
 * Declares scan rule storage: Store writes ScanRuleInfo lists, and FindScanRole returns a typed
 * list, not a DataTable.
 */
using C5.Mdm.Service.Contract;
using System.Collections.Generic;

namespace C5.Mdm.Client.Service.IDao
{
    public interface IScanRuleDao
    {
        void Store(List<ScanRuleInfo> obj);

        List<ScanRuleInfo> FindScanRole();
    }
}
