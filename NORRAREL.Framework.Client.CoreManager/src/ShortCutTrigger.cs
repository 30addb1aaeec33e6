/*
 * Autocomplete trigger that answers a command key with its configured TriggerState when the key
 * equals ShortCut exactly, and with None otherwise.
 */
using System;
using System.Windows.Forms;
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 快捷方式触发对象。
    /// </summary>
    [Serializable]
    public class ShortCutTrigger : AutoCompleteTrigger
    {
        private TriggerState result = TriggerState.None;
        private Keys shortCut = Keys.None;

        /// <summary>
        /// 构造
        /// </summary>
        public ShortCutTrigger()
        {
        }
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="shortCutKeys"></param>
        /// <param name="resultState"></param>
        public ShortCutTrigger(Keys shortCutKeys, TriggerState resultState)
        {
            this.shortCut = shortCutKeys;
            this.result = resultState;
        }
        /// <summary>
        /// 触发的快捷键
        /// </summary>
        public Keys ShortCut
        {
            get { return this.shortCut; }
            set { this.shortCut = value; }
        }
        /// <summary>
        /// 命中后的设置
        /// </summary>
        public TriggerState ResultState
        {
            get { return this.result; }
            set { this.result = value; }
        }

        /// <summary>
        /// The match includes modifiers: Keys.Control | Keys.Space matches only that combination,
        /// not Space alone. A default instance has ResultState None, so it returns None for any
        /// key.
        /// </summary>
        public override TriggerState OnCommandKey(Keys keyData)
        {
            if (keyData == this.ShortCut)
                return this.ResultState;
            return TriggerState.None;
        }
    }
}
