/*
 * Maps one description element: its version and integer key are attributes, and its text content
 * is the description.
 */
using System;
using System.Xml.Serialization;

namespace C5.Framework.Client.Updater
{
    public class VersionDescriptionInfo
    {
        [XmlAttribute("ver")]
        public string Version { get; set; }

        [XmlAttribute("key")]
        public int Key { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
