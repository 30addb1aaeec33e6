/*
 * Declares storage for express contents: Store writes ExpressContentInfo lists and
 * FindExpressContent returns a DataTable.
 */
using System.Data;
using C5.Mdm.Service.Contract;
using System.Collections.Generic;

namespace C5.Mdm.Client.Service.IDao
{
    public interface IExpressContentDao
    {
        void Store(List<ExpressContentInfo> obj);

        DataTable FindExpressContent();
    }
}
