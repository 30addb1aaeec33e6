/*
 * Defaults that a new WaybillInputInfo takes: the normal express type and the PC device.
 */
namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 运单读取的默认值
    /// </summary>
    public class BaseFbiReaderInfo
    {
        /// <summary>普通快件</summary>
        public static string EXP_TYPE_NORM = "0";
        /// <summary>PC 录入</summary>
        public static string Device_Type_PC = "PC";
    }
}
