/*
 * Base class for the rules in the text box's Triggers collection. Both hooks default to
 * TriggerState.None, and a subclass overrides either one to show, hide or select. After a text
 * change, None still lets the box refilter.
 */
using System;
using System.Windows.Forms;


namespace NORRAREL.Framework.Client.CoreManager
{
    [Serializable]
    public abstract class AutoCompleteTrigger
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public virtual TriggerState OnTextChanged(string text)
        {
            return TriggerState.None;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        public virtual TriggerState OnCommandKey(Keys keyData)
        {
            return TriggerState.None;
        }
    }
}
