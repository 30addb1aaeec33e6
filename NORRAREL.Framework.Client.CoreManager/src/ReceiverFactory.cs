/*
 * Builds a registry of receiver types on first use of Instance and then creates receivers by type
 * name. The constructor scans the assembly that defines IReceiver and keeps each non-abstract type
 * that implements it, keyed by full type name, with a display name from ReceiverUtils.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class ReceiverFactory
    {
        private static readonly string ReceiverInterfaceName = typeof(IReceiver).FullName;
        private static ReceiverFactory _instance;

        private readonly Dictionary<string, ReceiverInfo> _receiverTypes = new Dictionary<string, ReceiverInfo>();

        private ReceiverFactory()
        {
            var assembly = Assembly.GetAssembly(typeof(IReceiver));
            var types = assembly.GetTypes();
            foreach (var type in types)
            {
                if (type.IsAbstract)
                {
                    continue;
                }
                // Interfaces are matched by their string form against IReceiver's full name; for a
                // non-generic interface, ToString returns that full name.
                var interfaces = type.FindInterfaces((typeObj, o) => typeObj.ToString() == ReceiverInterfaceName, null);
                if (interfaces.Length < 1)
                    continue;

                AddReceiver(type);
            }
        }

        public static ReceiverFactory Instance
        {
            get { return _instance ?? (_instance = new ReceiverFactory()); }
        }

        public Dictionary<string, ReceiverInfo> ReceiverTypes
        {
            get { return _receiverTypes; }
        }

        private void AddReceiver(Type type)
        {
            var receiverInfo = new ReceiverInfo()
            {
                Name = ReceiverUtils.GetTypeDescription(type),
                Type = type
            };
            _receiverTypes.Add(type.FullName, receiverInfo);
        }

        public IReceiver Create(string typeStr)
        {
            IReceiver receiver = null;
            ReceiverInfo typeInfo;
            // Returns null when typeStr is not a registered full type name.
            if (_receiverTypes.TryGetValue(typeStr, out typeInfo))
            {
                // Activator needs a public parameterless constructor; a type without one throws
                // here rather than returning null.
                receiver = Activator.CreateInstance(typeInfo.Type) as IReceiver;
            }
            return receiver;
        }

        public class ReceiverInfo
        {
            public string Name;
            public Type Type;

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
