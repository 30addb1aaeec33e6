/*
 * Lists organization levels from headquarters down to the current outlet, each member carrying a
 * Chinese display label through EnumDescription.
 */
using NORRAREL.Framework.Utility;

namespace CRM.Client.NoticeSearch
{
    /// <summary>
    /// Members have no explicit values, so HEAD is 0 and CURRENT_ORG is 6; reordering them changes
    /// their numeric values.
    /// </summary>
    public enum EnumOrgnize
    {
        [EnumDescription("总部")]
        HEAD,
        [EnumDescription("管区")]
        MANAGE_AREA,
        [EnumDescription("省区")]
        REGION_MANAGE,
        [EnumDescription("分拨中心")]
        TRANSFER_CENTER,
        [EnumDescription("分公司")]
        BRANCH,
        [EnumDescription("分部")]
        SUB_DEPARTMENT,
        [EnumDescription("当前网点")]
        CURRENT_ORG
    }
}
