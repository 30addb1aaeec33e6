/*
 * Defines the numeric operation codes as enum members, each with an EnumDescription attribute from
 * NORRAREL.Framework.Utility holding its display text. Every value is assigned explicitly and the
 * values leave gaps, grouped in numeric blocks under the summary comments. Casting an arbitrary
 * integer can therefore yield an undefined value, which Enum.IsDefined can check. ContentOpCode's
 * table holds a subset of these values.
 */
using NORRAREL.Framework.Utility;

namespace C5.Mdm.Client.Common
{
    /// <summary>
    /// 操做代码
    /// </summary>
    public enum OpCodeEnum
    {
        /// <summary>
        /// 包相关
        /// </summary>
        [EnumDescription("建包签扫描")]
        建包签扫描 = 110,
        /// <summary>
        /// Because every value is explicit, moving or inserting members leaves existing codes
        /// unchanged; a new member needs its own unused number.
        /// </summary>
        [EnumDescription("装件入包扫描")]
        装件入包扫描 = 111,
        [EnumDescription("从包中删除扫描")]
        从包中删除扫描 = 112,
        [EnumDescription("封包扫描")]
        封包扫描 = 119,

        /// <summary>
        /// 笼相关
        /// </summary>
        [EnumDescription("建笼签扫描")]
        建笼签扫描 = 120,
        /// <summary>
        /// 121 is defined here but is not a key in ContentOpCode's table, so a membership test
        /// there returns false for it.
        /// </summary>
        [EnumDescription("装件入笼扫描")]
        装件入笼扫描 = 121, 
        [EnumDescription("从笼中删除扫描")]
        从笼中删除扫描 = 122,
        /// <summary>
        /// Codes jump from 122 to 129 here, so values inside a block are not consecutive.
        /// </summary>
        [EnumDescription("封签扫描")]
        封签扫描 = 129,

        /// <summary>
        /// 车相关
        /// </summary>
        [EnumDescription("建车签扫描")]
        建车签扫描 = 130,  
        [EnumDescription("装件入车扫描")]
        装件入车扫描 = 131,
        [EnumDescription("从车中删除扫描")]
        从车中删除扫描 = 132,
        [EnumDescription("建航空发货车签")]
        建航空发货车签 = 135,  
        [EnumDescription("航空发货扫描")]
        航空发货扫描 = 136,
        [EnumDescription("封车扫描")]
        封车扫描 = 139,
        [EnumDescription("发车扫描")]
        发车扫描 = 140,
        [EnumDescription("留仓件入扫描")]
        留仓件入扫描 = 150,
        [EnumDescription("留仓件出扫描")]
        留仓件出扫描 = 155,
        [EnumDescription("到车扫描")]
        到车扫描 = 160,
        [EnumDescription("解封车扫描")]
        解封车扫描 = 170,
        [EnumDescription("下车扫描")]
        下车扫描 = 171,
        [EnumDescription("建航空提货车签")]
        建航空提货车签 = 175,  
        [EnumDescription("航空提货扫描")]
        航空提货扫描 = 176,
 

        /// <summary>
        /// 解包相关
        /// </summary>
        [EnumDescription("解包签扫描")]
        解包签扫描 = 180,
        [EnumDescription("拆包扫描")]
        拆包扫描 = 181,
        [EnumDescription("抽件扫描")]
        抽件扫描 = 185,

        /// <summary>
        /// 拆笼相关
        /// </summary>
        [EnumDescription("解笼签扫描")]
        解笼签扫描 = 190,
        [EnumDescription("拆笼扫描")]
        拆笼扫描 = 191,

        /// <summary>
        /// 问题件相关
        /// </summary>
        [EnumDescription("问题件发布扫描")]
        问题件发布扫描 = 200,
        [EnumDescription("问题件处理发出扫描")]
        问题件处理发出扫描 = 210,

        /// <summary>
        /// 通缉件相关
        /// </summary>
        [EnumDescription("通缉件发布扫描")]
        通缉件发布扫描 = 220,
        [EnumDescription("通缉件处理扫描")]
        通缉件处理扫描 = 221,

        /// <summary>
        /// 航空交接相关
        /// </summary>
        [EnumDescription("航空交接发出扫描")]
        航空交接发出扫描1 = 230,
        /// <summary>
        /// Member names take a numeric suffix because C# names must be unique, while 230 and 231
        /// carry the same description text, so mapping a description back to a value cannot tell
        /// them apart; the same holds for 235 and 236, 510 to 512, and 520 and 521.
        /// </summary>
        [EnumDescription("航空交接发出扫描")]
        航空交接发出扫描2 = 231,
        [EnumDescription("航空交接收入扫描")]
        航空交接收入扫描1 = 235,
        [EnumDescription("航空交接收入扫描")]
        航空交接收入扫描2 = 236,

        /// <summary>
        /// 揽件相关
        /// </summary>
        [EnumDescription("揽收扫描")]
        揽收扫描 =310,
        [EnumDescription("业务员收件")]
        业务员收件 = 311,
        [EnumDescription("底单扫描")]
        底单扫描 =320,
        [EnumDescription("回单绑定扫描")]
        回单绑定扫描 = 330,
        [EnumDescription("订单绑定扫描")]
        订单绑定扫描 = 331,
        [EnumDescription("直客绑定")]
        直客绑定 = 332,
        [EnumDescription("代取件扫描")]
        代取件扫描 = 340,


        /// <summary>
        /// 称重相关
        /// </summary>
        [EnumDescription("地磅称重扫描")]
        地磅称重扫描1 = 510,
        /// <summary>
        /// 510, 511 and 512 share one description, so a list built from descriptions shows three
        /// identical entries.
        /// </summary>
        [EnumDescription("地磅称重扫描")]
        地磅称重扫描2 = 511,
        [EnumDescription("地磅称重扫描")]
        地磅称重扫描3 = 512,
        [EnumDescription("中转国际件收入扫描")]
        中转国际件收入扫描1 = 520,
        [EnumDescription("中转国际件收入扫描")]
        中转国际件收入扫描2 = 521,

        /// <summary>
        /// 派件相关
        /// </summary>
        [EnumDescription("派件扫描")]
        派件扫描 = 710,
        [EnumDescription("准备派送")]
        准备派送 = 711,
        [EnumDescription("换单扫描")]
        换单扫描 = 720,
        [EnumDescription("国际件换单")]
        国际件换单 = 729,
        [EnumDescription("回单核销扫描")]
        回单核销扫描 = 730,
        [EnumDescription("正常签收录入扫描")]
        正常签收录入扫描 = 740,
        [EnumDescription("失败签收录入扫描")]
        失败签收录入扫描 = 741,
        [EnumDescription("PDA正常签收扫描")]
        PDA正常签收扫描 = 745,
        [EnumDescription("PDA异常签收扫描")]
        PDA异常签收扫描 = 746,
        [EnumDescription("签单返回扫描")]
        签单返回扫描 = 750,

        /// <summary>
        /// 国际部相关
        /// </summary>
        [EnumDescription("国际部出口件收入扫描")]
        国际部出口件收入扫描 = 910,
        [EnumDescription("国际部出口件发出扫描")]
        国际部出口件发出扫描 = 920,
        [EnumDescription("国际部进口揽收扫描")]
        国际部进口揽收扫描 = 930,
        [EnumDescription("航空安检扣件扫描")]
        航空安检扣件扫描 = 950,
        /// <summary>
        /// C# allows the comma after the last member, so a new member can be appended below without
        /// touching this line; 960 is the highest defined value.
        /// </summary>
        [EnumDescription("海关扣件扫描")]
        海关扣件扫描=960,
    }

}
