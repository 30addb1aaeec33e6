// Stand-in for DevExpress: DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Unlike DevExpress, this stub has no AddRange and no indexer by field name.
    /// </summary>
    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
    }
}
