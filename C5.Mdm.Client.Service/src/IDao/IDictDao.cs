/*
 * Declares local dictionary storage: Store writes DictInfo lists, while FindAll and FindDictByType
 * return DataTables.
 */
using System.Collections.Generic;
using System.Data;
using C5.Mdm.Service.Contract;

namespace C5.Mdm.Client.Service.IDao
{
    public interface IDictDao
    {
        DataTable FindAll();
        DataTable FindDictByType(DictIoType type);
        void Store(List<DictInfo> obj);


    }
}
