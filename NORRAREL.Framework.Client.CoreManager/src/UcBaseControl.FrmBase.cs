/*
 * The form that a screen's user control works for: the screens' designers set it (the voucher controls of 002, the
 * waybill import and query controls of 004).
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    public partial class UcBaseControl
    {
        /// <summary>
        /// 所在的窗体
        /// </summary>
        public FrmBase FrmBase { get; set; }
    }
}
