/*
 * Lists dictionary categories with fixed values 0 to 4, each with an EnumDescription label;
 * IDictDao.FindDictByType takes one to pick a category.
 */
using NORRAREL.Framework.Utility;

namespace C5.Mdm.Client.Service
{
    public enum DictIoType
    {
        [EnumDescription("签收类型")]
        SignResult=0,

        [EnumDescription("铅封状态")]
        SealStatus = 1,

        [EnumDescription("结算方式")]
        SettleMentType = 2,

        [EnumDescription("收发类型")]
        IoType = 3,

        [EnumDescription("签收失败原因")]
        DeliveryFailReason = 4,
    }
}
