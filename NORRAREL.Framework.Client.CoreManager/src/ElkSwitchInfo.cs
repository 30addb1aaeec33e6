/*
 * Plain data holder with a code, data and message, plus the keys that need values assigned.
 */
using System;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class ElkSwitchInfo
    {
        /// <summary>
        /// 需要赋值的key集合
        /// </summary>
        public string[] Keys { get; set; }

        public String Code { get; set; }
        public String Data { get; set; }

        public String Message { get; set; }
    }
}
