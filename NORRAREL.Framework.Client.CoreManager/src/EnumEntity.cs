/*
 * Plain holder for one enum member: its description text, its name and its integer value.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
   public class EnumEntity
    {
        /// <summary>
        /// 描述
        /// </summary>
        public string Desction { get; set; }

        /// <summary>
        /// 枚举名
        /// </summary>
        public string EnumName { get; set; }

        /// <summary>
        /// 枚举值
        /// </summary>
        public int EnumValue { get; set; }
    }
}
