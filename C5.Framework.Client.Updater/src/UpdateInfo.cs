/*
 * Root of the update description: a version attribute, a files list of file elements and a
 * descriptions list of description elements, all mapped for XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace C5.Framework.Client.Updater
{
    [Serializable]
    public class UpdateInfo
    {
        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlArray("files")]
        [XmlArrayItem("file")]
        public List<DownloadFileInfo> Files { get; set; }

        [XmlArray("descriptions")]
        [XmlArrayItem("description")]
        public List<VersionDescriptionInfo> Descriptions { get; set; }
    }
}
