/*
 * Lists the order-sheet import formats, each with a display description, using explicit numbers
 * that are not in declaration order.
 */
using NORRAREL.Framework.Utility;

namespace C5.Exp.Client.BillInput
{
    //录单格式类型
    public enum BillInportType
    {
        [EnumDescription("淘宝订单表v3.0")]
        TaoBaoV3 = 6,

        [EnumDescription("京东订单表v2.0")]
        JingDongV2 = 2,

        [EnumDescription("阿里巴巴订单表v3.0")]
        ALiBaBaV3 = 1,

        [EnumDescription("拍拍订单表v3.0")]
        PaiPaiV3 = 5,

        [EnumDescription("默认订单表v2.0")]
        Default1V2 = 3,
         /// <summary>
         /// The six formats use values 1 to 6 with none repeated, so a new format needs an unused
         /// number such as 7.
         /// </summary>
         [EnumDescription("默认订单表二v2.0")]
        Default2V2 =4,
    }
}
