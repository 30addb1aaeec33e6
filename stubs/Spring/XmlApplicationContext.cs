// Stand-in for Spring.NET: Spring.Context.Support.XmlApplicationContext, the context over the <object> definitions
// of the config: <object id="Name" type="Namespace.Type, Assembly" singleton="true|false"> with
// <property name="P" value="text"/> or <property name="P" ref="OtherObject"/>. Objects are created by type
// (non-public constructors too) when first asked for; singletons are kept.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Reflection;
using System.Xml;

namespace Spring.Context.Support
{
    public class XmlApplicationContext : IApplicationContext
    {
        private readonly Dictionary<string, XmlElement> definitions = new Dictionary<string, XmlElement>();
        private readonly Dictionary<XmlElement, object> singletons = new Dictionary<XmlElement, object>();

        public XmlApplicationContext(IEnumerable<XmlElement> objectDefinitions)
        {
            foreach (XmlElement definition in objectDefinitions)
            {
                var names = new List<string> { definition.GetAttribute("id") };
                names.AddRange(definition.GetAttribute("name").Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
                foreach (string name in names)
                {
                    if (name.Length > 0)
                        definitions[name] = definition;
                }
            }
        }

        public bool ContainsObject(string name)
        {
            return name != null && definitions.ContainsKey(name);
        }

        public object GetObject(string name)
        {
            XmlElement definition;
            if (name == null || !definitions.TryGetValue(name, out definition))
                throw new ConfigurationErrorsException("No object named '" + name + "' is defined.");
            lock (singletons)
            {
                object instance;
                bool singleton = !string.Equals(definition.GetAttribute("singleton"), "false", StringComparison.OrdinalIgnoreCase);
                if (singleton && singletons.TryGetValue(definition, out instance))
                    return instance;
                // Objects are built on their first request in this stub, whereas Spring.NET builds
                // its non-lazy singletons when the context starts.
                instance = Create(definition);
                if (singleton)
                    singletons[definition] = instance;
                return instance;
            }
        }

        private object Create(XmlElement definition)
        {
            Type type = Type.GetType(definition.GetAttribute("type"), true);
            object instance = Activator.CreateInstance(type, true);
            foreach (XmlNode node in definition.ChildNodes)
            {
                var property = node as XmlElement;
                // Only property elements are read here, and only by their value or ref attribute;
                // Spring.NET also applies constructor-arg elements, which this stub skips.
                if (property == null || property.LocalName != "property")
                    continue;
                PropertyInfo info = type.GetProperty(property.GetAttribute("name"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (info == null)
                    throw new ConfigurationErrorsException(type.FullName + " has no property " + property.GetAttribute("name") + ".");
                object value = property.HasAttribute("ref")
                    ? GetObject(property.GetAttribute("ref"))
                    : TypeDescriptor.GetConverter(info.PropertyType).ConvertFromInvariantString(property.GetAttribute("value"));
                info.SetValue(instance, value, null);
            }
            return instance;
        }
    }
}
