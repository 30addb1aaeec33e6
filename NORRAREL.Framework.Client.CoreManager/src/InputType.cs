/*
 * What InputAllowProvider lets a box take. The Chinese and English names that the waybill screens
 * use for the same rule are aliases of one value; the kinds that the provider has no rule for
 * limit only the length.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 输入类型
    /// </summary>
    public enum InputType
    {
        /// <summary>不限制</summary>
        None = 0,
        不限制 = None,
        /// <summary>整数</summary>
        IntType = 1,
        Digit = IntType,
        Digital = IntType,
        /// <summary>英文字母</summary>
        EnglishType = 2,
        /// <summary>数字和字母</summary>
        NumAndEngType = 3,
        /// <summary>小数</summary>
        FloatType = 4,
        小数浮点点数 = FloatType,
        /// <summary>中文</summary>
        ChineseType = 5,
        /// <summary>数字及特殊字符</summary>
        DigitalSpecialChar = 6,
        /// <summary>人名</summary>
        PessoalName = 7,
        /// <summary>数字字母常规字符中文</summary>
        ASCII_支持数字字母常规字符中文 = 8
    }
}
