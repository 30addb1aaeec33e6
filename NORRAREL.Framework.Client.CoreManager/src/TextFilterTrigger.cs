/*
 * Autocomplete trigger that asks to hide the list when the typed text equals its Pattern, ignoring
 * case.
 */
using System;

using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 文本过滤触发
    /// </summary>
    [Serializable]
    public class TextFilterTrigger : AutoCompleteTrigger
    {
        /// <summary>
        /// A null or empty pattern makes OnTextChanged return None for any text.
        /// </summary>
        private string pattern;
        /// <summary>
        /// 过滤文本内容
        /// </summary>
        public string Pattern
        {
            get { return this.pattern; }
            set { this.pattern = value; }
        }
        /// <summary>
        /// 构造
        /// </summary>
        public TextFilterTrigger()
        {
        }
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="pattern">内容</param>
        public TextFilterTrigger(string pattern)
        {
            this.pattern = pattern;
        }

        /// <summary>
        /// Empty text or an empty pattern gives None. With pattern "abc", both "ABC" and "abc" give
        /// Hide, while "ab" gives None.
        /// </summary>
        public override TriggerState OnTextChanged(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return TriggerState.None;
            }
            if (string.IsNullOrEmpty(this.pattern))
            {
                return TriggerState.None;
            }
            if (this.pattern.ToUpper().Equals(text.ToUpper()))
                return TriggerState.Hide;
            return TriggerState.None;
        }
    }
}
