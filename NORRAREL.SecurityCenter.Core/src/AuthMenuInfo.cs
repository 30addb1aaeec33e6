namespace NORRAREL.SecurityCenter.Core
{
    public class AuthMenuInfo
    {
        /// <summary>
        /// 菜单编号
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 页面Url
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 节点类型 common:普通菜单;root:菜单树
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 标签 all:查找所有
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// 小图标
        /// </summary>
        public string SmallIcon { get; set; }

        /// <summary>
        ///大图标
        /// </summary>
        public string BigIcon { get; set; }

        /// <summary>
        /// 是否可见
        /// </summary>
        public bool Visable { get; set; }

        /// <summary>
        /// 是否已经发布
        /// </summary>
        public bool Publish { get; set; }

        /// <summary>
        /// 父节点编号
        /// </summary>
        public string ParentId { get; set; }

        /// <summary>
        /// 节点编号
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 节点样式
        /// </summary>
        public string Cls { get; set; }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 是否叶节点
        /// </summary>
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

        /// <summary>
        /// 扩展字段
        /// </summary>
        public string Extend01 { get; set; }

        /// <summary>
        /// 扩展字段
        /// </summary>
        public string Extend02 { get; set; }
    }
}
