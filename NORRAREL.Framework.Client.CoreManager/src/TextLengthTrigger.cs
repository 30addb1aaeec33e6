/*
 * Autocomplete trigger that shows the list once the text reaches TextLength characters and hides
 * it below that.
 */
using System;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 文本长度触发
    /// </summary>
    [Serializable]
    public class TextLengthTrigger : AutoCompleteTrigger
    {
        /// <summary>
        /// 指定文本长度
        /// </summary>
        public int TextLength
        {
            get { return this.textLength; }
            set { this.textLength = value; }
        }
        /// <summary>
        /// The threshold is 2 when the parameterless constructor is used.
        /// </summary>
        private int textLength = 2;
        /// <summary>
        /// 构造
        /// </summary>
        public TextLengthTrigger()
        {
        }
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="length"></param>
        public TextLengthTrigger(int length)
        {
            this.textLength = length;
        }

        /// <summary>
        /// With the default of 2, "a" gives Hide and "ab" or longer gives Show. A TextLength of 0
        /// or less gives Show for any text.
        /// </summary>
        public override TriggerState OnTextChanged(string text)
        {
            if (text.Length >= this.TextLength) return TriggerState.Show;
            else if (text.Length < this.TextLength) return TriggerState.Hide;
            else
                return TriggerState.None;
        }
    }
}
