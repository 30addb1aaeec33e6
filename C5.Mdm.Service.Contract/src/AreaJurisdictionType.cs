/*
 * Jurisdiction categories numbered 0x3eb to 0x3f0 (1003 to 1008), each with a display description.
 */
using NORRAREL.Framework.Utility;

namespace C5.Mdm.Service.Contract
{
  public enum AreaJurisdictionType
  {
    [EnumDescription("投诉处理")]
    COMPLAINT = 0x3eb,
    [EnumDescription("问题件")]
    PROBLEM = 0x3ec,
    [EnumDescription("仲裁处理")]
    ARBITRATION = 0x3ed,
    [EnumDescription("订单处理")]
    ORDER = 0x3ee,
    [EnumDescription("内部通讯")]
    NETEASE_IM = 0x3ef,
    [EnumDescription("数据分析")]
    DATA_ANALYSIS = 0x3f0,
    /// <summary>
    /// Alias with ORDER's value 0x3ee, so ToString on 1006 may return either name.
    /// </summary>
    order = ORDER
  }
}
