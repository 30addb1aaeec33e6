/*
 * Declares storage for time-limit types: Store takes a list of EffectiveTypeInfo records, and
 * FindEffectiveType returns time-limit types as a DataTable.
 */
using System.Collections.Generic;
using System.Data;
using C5.Mdm.Service.Contract;

namespace C5.Mdm.Client.Service.IDao
{
    public interface IEffectiveTypeDao
    {
        /// <summary>
        /// 更新时效类型
        /// </summary>
        void Store(List<EffectiveTypeInfo> obj);

        /// <summary>
        /// 查询时效类型
        /// </summary>
        DataTable FindEffectiveType();
    }
}
