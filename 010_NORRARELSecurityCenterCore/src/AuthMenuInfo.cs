namespace NORRAREL.SecurityCenter.Core
{
    public class AuthMenuInfo
    {
        public string Url { get; set; }

        public string Type { get; set; }

        public string Tag { get; set; }

        public string SmallIcon { get; set; }

        public string BigIcon { get; set; }

        public bool Visable { get; set; }

        public bool Publish { get; set; }

        public string ParentId { get; set; }

        public string Id { get; set; }

        public string Cls { get; set; }

        public string Name { get; set; }

        public bool Leaf { get; set; }

        
        /// <summary>
        /// 菜单地域:standard(通达菜单)、regional（客户地方菜单）、mail（个人邮箱专用菜单）
        /// </summary>
        public string Addition { get; set; }

        /// <summary>
        /// 菜单打开的方式：modal(新窗口打开)、null（当前窗口打开）、newWindow（新窗口打开）
        /// </summary>
        public string OpenModel { get; set; }

        /// <summary>
        /// 菜单的打头字母
        /// </summary>
        public string Just_head { get; set; }

        public string Extend01 { get; set; }

        public string Extend02 { get; set; }
    }
}
