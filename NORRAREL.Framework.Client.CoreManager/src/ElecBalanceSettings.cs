/*
 * Serial and stability settings that ElectrictWeightHelper applies when it opens the scale port
 * and judges readings. BaudRate and DataBits are text that the helper converts with
 * Convert.ToInt32, so a non-numeric value makes port setup fail. StableNo and Precision drive the
 * stability check, where Precision 1 lets readings differ by up to 0.02.
 */
using System.ComponentModel;
using System.IO.Ports;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class ElecBalanceSettings
    {

        public DigitBalanceType DigitBalanceType { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public string PortName { get; set; }
        /// <summary>
        /// 波特率
        /// 9600
        /// </summary>
        public string BaudRate { get; set; } = "9600";
        /// <summary>
        /// 数据位
        /// 8
        /// </summary>

        public string DataBits { get; set; } = "8";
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
        public StopBits StopBits { get; set; } = StopBits.One;
        /// <summary>
        /// 连续n次的数据进行比较,只有连续两次的重量是一致的才认为是稳定重量
        /// 2
        /// </summary>
        public int StableNo { get; set; } = 2;


        //精确到0.01
        /// <summary>
        /// 精度(范围)
        /// 1
        /// </summary>
        public int Precision { get; set; } = 1;

        /// <summary>
        /// Shared fallback used until SettingIniter supplies settings. It is one public static
        /// instance, so changing its properties changes it for every user.
        /// </summary>
        public static ElecBalanceSettings Default = new ElecBalanceSettings()
        {
            DigitBalanceType = DigitBalanceType.CONTINUOUS_OLD,
            PortName = "COM1",
            BaudRate = "9600",
            DataBits = "8",
            Parity = Parity.None,
            StopBits = StopBits.One,
            StableNo = 2,
            Precision = 1
        };
    }
}
