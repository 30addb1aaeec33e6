/*
 * Plain serial settings for a scale. The DefaultValue attributes only describe defaults to
 * designers and serializers and set nothing, so a new instance starts with BaudRate and DataBits
 * at 0, Parity.None and StopBits.None.
 */
using System.ComponentModel;
using System.IO.Ports;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class DigitBalance
    {
        public DigitBalanceType DigitBalanceType { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public string PortName { get; set; }
        /// <summary>
        /// 波特率
        /// 1200
        /// </summary>
        [DefaultValue(1200)]
        public int BaudRate { get; set; }
        /// <summary>
        /// 数据位
        /// 8
        /// </summary>
        [DefaultValue(8)]
        public int DataBits { get; set; }
        /// <summary>
        /// 校验位
        /// 0
        /// </summary>
        [DefaultValue(Parity.None)]
        public Parity Parity { get; set; }
        /// <summary>
        /// 停止位
        /// 1
        /// </summary>
        [DefaultValue(StopBits.One)]
        public StopBits StopBits { get; set; }
    }
}
