/*
 * The Triggers of the auto-complete boxes. Each text change or command key is offered to the
 * triggers in order; the first one that answers with something other than None decides.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 触发器集合
    /// </summary>
    [Serializable]
    public class AutoCompleteTriggerCollection : CollectionBase
    {
        public AutoCompleteTrigger this[int index]
        {
            // The as cast yields null instead of throwing for an entry of another type, and an
            // index outside the list throws.
            get { return InnerList[index] as AutoCompleteTrigger; }
        }

        public void Add(AutoCompleteTrigger item)
        {
            InnerList.Add(item);
        }

        public void Remove(AutoCompleteTrigger item)
        {
            InnerList.Remove(item);
        }

        public virtual TriggerState OnTextChanged(string text)
        {
            // Triggers are asked in insertion order, and the loop stops at the first answer other
            // than None, so later triggers are not called. An empty collection answers None.
            foreach (AutoCompleteTrigger trigger in InnerList)
            {
                TriggerState state = trigger.OnTextChanged(text);
                if (state != TriggerState.None)
                {
                    return state;
                }
            }
            return TriggerState.None;
        }

        public virtual TriggerState OnCommandKey(Keys keyData)
        {
            foreach (AutoCompleteTrigger trigger in InnerList)
            {
                // Command keys follow the same first-answer rule as text changes. If the first
                // trigger returns None and the second does not, the third is never asked.
                TriggerState state = trigger.OnCommandKey(keyData);
                if (state != TriggerState.None)
                {
                    return state;
                }
            }
            return TriggerState.None;
        }

        /// <summary>
        /// 设计器中编辑触发器的编辑器
        /// </summary>
        public class AutoCompleteTriggerCollectionEditor : CollectionEditor
        {
            public AutoCompleteTriggerCollectionEditor(Type type)
                : base(type)
            {
            }

            /// <summary>
            /// Returning false limits the designer to creating one trigger per add.
            /// </summary>
            protected override bool CanSelectMultipleInstances()
            {
                return false;
            }

            protected override Type[] CreateNewItemTypes()
            {
                // Only these three types can be created from the designer. A new trigger type must
                // be listed here to be offered there.
                return new Type[] { typeof(ShortCutTrigger), typeof(TextLengthTrigger), typeof(TextFilterTrigger) };
            }
        }
    }
}
