// Stand-in for DevExpress: DevExpress.XtraEditors.DXErrorProvider.ConditionOperator, with the operators the callers use.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ConditionOperator { None, IsNotBlank }
}
