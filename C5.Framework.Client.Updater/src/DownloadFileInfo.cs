/*
 * Maps one file element of the update list, whose version, path, hash code and size are read from
 * XML attributes.
 */
using System;
using System.IO;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace C5.Framework.Client.Updater
{
    public class DownloadFileInfo
    {
        [XmlAttribute("ver")]
        public string Version { get; set; }

        [XmlAttribute("path")]
        public string Path { get; set; }

        [XmlAttribute("hashcode")]
        public string Hashcode { get; set; }

        [XmlAttribute("size")]
        public long Size { get; set; }
    }
}
