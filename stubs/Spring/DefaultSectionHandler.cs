// Stand-in for Spring.NET: Spring.Context.Support.DefaultSectionHandler, the handler of the "spring/objects"
// config section; it hands the section's XML to the context that reads the object definitions.
using System.Configuration;
using System.Xml;

namespace Spring.Context.Support
{
    public class DefaultSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }
}
