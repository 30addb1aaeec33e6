/*
 * Shared string codes for the bill-entry client: device types, bill categories, online and offline
 * states, the prefix and operation code used for batch import, and the column names of the
 * basic-data tables.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Security.Principal;

namespace C5.Exp.Client.BillInput
{
    public class CommonConfig
    {
        //设备类型
        public static string DEVICE_TYPE_PC = "PC";
        public static string DEVICE_TYPE_PDA = "PDA";


        //单据类型分类
        public static string BillType_FT = "2";//正向单
        /// <summary>
        /// A forward bill is "2" and a return bill is "3".
        /// </summary>
        public static string BillType_RT = "3";//退货单


        //在线/离线状态
        public static string OnLine = "0";
        public static string OffLine = "1";

        //批量导入
        public static string ImportWaybillIdPrefix = "IMP";
        public static string AuxOpCode_Import = "1100";

        //基础资料表的列名
        public static string Column_Code = "CODE";
        public static string Column_Name = "NAME";
        /// <summary>
        /// The province code is read from the ParentCode1 column.
        /// </summary>
        public static string Column_ProvCode = "ParentCode1";
    }
}
