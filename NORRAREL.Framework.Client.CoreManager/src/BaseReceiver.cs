/*
 * Shared base for receivers: subclasses supply the sample config text and Initialize/Terminate,
 * while the base keeps the notifier that Attach sets and Detach clears, plus a display name that
 * only subclasses can set.
 */
using System;
using System.ComponentModel;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    [Serializable]
    public abstract class BaseReceiver : MarshalByRefObject, IReceiver
    {
        /// <summary>
        /// Not serialized, so a deserialized copy has a null notifier until Attach is called again.
        /// </summary>
        [NonSerialized]
        protected ILogsMessageNotifiable Notifiable;
        [NonSerialized]
        private string _displayName;

        public abstract string SampleClientConfig { get; }

        [Browsable(false)]
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            protected set
            {
                _displayName = value;
            }
        }

        public virtual void Attach(ILogsMessageNotifiable notifiable)
        {
            Notifiable = notifiable;
        }

        public virtual void Detach()
        {
            Notifiable = null;
        }

        public abstract void Initialize();
        public abstract void Terminate();
    }
}
