// Stand-in for IBatisNet: IBatisNet.DataAccess.Configuration.DomDaoManagerBuilder, which builds the DaoManagers
// from a config document. Elements are matched by local name, in any namespace:
//   <property name|key="K" value="V"/>       (under <database> or <properties>) defines ${K} for the attributes below;
//   <context id="SqlMap" default="true">     one DaoManager each; with no <context>, the document is context "SqlMap";
//   <provider name="MySql.Data.MySqlClient"/> ADO.NET invariant name (the context's own, else the document's first);
//   <dataSource name="..." connectionString="..."/> (likewise).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using IBatisNet.Common;

namespace IBatisNet.DataAccess.Configuration
{
    public class DomDaoManagerBuilder
    {
        public void Configure(XmlDocument document)
        {
            var properties = new Dictionary<string, string>();
            foreach (XmlElement property in Elements(document.DocumentElement, "property"))
            {
                if (property.ParentNode.LocalName == "database" || property.ParentNode.LocalName == "properties")
                    properties[property.HasAttribute("key") ? property.GetAttribute("key") : property.GetAttribute("name")] = property.GetAttribute("value");
            }
            Func<XmlElement, string, string> attribute = (element, name) =>
                Regex.Replace(element.GetAttribute(name), @"\$\{([^}]+)\}", m => properties.TryGetValue(m.Groups[1].Value, out string v) ? v : m.Value);

            List<XmlElement> contexts = Elements(document.DocumentElement, "context").ToList();
            if (contexts.Count == 0)
                contexts.Add(document.DocumentElement);
            foreach (XmlElement context in contexts)
            {
                string id = context.LocalName == "context" && context.HasAttribute("id") ? attribute(context, "id") : "SqlMap";
                XmlElement provider = Find(context, document, "provider");
                XmlElement dataSource = Find(context, document, "dataSource");
                if (provider == null || dataSource == null)
                    throw new DataAccessException("DAO context '" + id + "' has no provider or dataSource.");
                string name = dataSource.HasAttribute("name") ? attribute(dataSource, "name") : id;
                var manager = new DaoManager(id, new DataSource(name, attribute(dataSource, "connectionString"), new DbProvider(attribute(provider, "name"))));
                DaoManager.Register(manager, attribute(context, "default") == "true");
            }
        }

        private static IEnumerable<XmlElement> Elements(XmlElement root, string localName)
        {
            return root.GetElementsByTagName("*").OfType<XmlElement>().Where(e => e.LocalName == localName);
        }

        private static XmlElement Find(XmlElement context, XmlDocument document, string localName)
        {
            return Elements(context, localName).FirstOrDefault() ?? Elements(document.DocumentElement, localName).FirstOrDefault();
        }
    }
}
