/*
 * One menu entry that a logged-in user may use; entries relate to each other through parentId and
 * menuLevel.
 */
using System;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class CAuthMenuInfo
    {
        /// <summary>
        /// Unlike every other member here, this is a field rather than a property, so code that
        /// reads only properties won't see it.
        /// </summary>
        public int menuLevel;//主菜单为0，子菜单为1，依此类推

        public string menuId { get; set; }

        public string applicationId { get; set; }

        public string parentId { get; set; }

        public string menuName { get; set; }

        public string url { get; set; }

        public string tag { get; set; }

        public string description { get; set; }

        public int menuOrder { get; set; }

        public string icon1 { get; set; }

        public string icon2 { get; set; }

        /// <summary>
        /// Flags such as visable, leaf, publish and deleteTag are strings, not bools, so callers
        /// must compare text values.
        /// </summary>
        public string visable { get; set; }

        public string leaf { get; set; }

        public string publish { get; set; }

        public string deleteTag { get; set; }

        public DateTime createDate { get; set; }

        public string addition { get; set; }

        public string openModel { get; set; }

        public string justHead { get; set; }

        public string extend01 { get; set; }

        public string extend02 { get; set; }
    }
}
