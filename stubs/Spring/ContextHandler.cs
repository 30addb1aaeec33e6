// Stand-in for Spring.NET: Spring.Context.Support.ContextHandler, the handler of the "spring/context" config
// section. <context><resource uri="config://spring/objects"/></context> names where the object definitions are:
// config://section (a section read by DefaultSectionHandler) or file://path (an XML file whose root holds them).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml;

namespace Spring.Context.Support
{
    public class ContextHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            var definitions = new List<XmlElement>();
            foreach (XmlNode node in section.ChildNodes)
            {
                var resource = node as XmlElement;
                if (resource == null || resource.LocalName != "resource")
                    continue;
                string uri = resource.GetAttribute("uri");
                XmlElement objects;
                if (uri.StartsWith("config://", StringComparison.OrdinalIgnoreCase))
                {
                    objects = ConfigurationManager.GetSection(uri.Substring("config://".Length)) as XmlElement;
                }
                else
                {
                    string path = uri.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? uri.Substring("file://".Length) : uri;
                    if (!Path.IsPathRooted(path))
                        path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.TrimStart('~', '/'));
                    var doc = new XmlDocument { XmlResolver = null };
                    doc.Load(path);
                    objects = doc.DocumentElement;
                }
                if (objects == null)
                    throw new ConfigurationErrorsException("Object definitions not found: " + uri, section);
                foreach (XmlNode child in objects.ChildNodes)
                {
                    if (child is XmlElement element && element.LocalName == "object")
                        definitions.Add(element);
                }
            }
            return new XmlApplicationContext(definitions);
        }
    }
}
