using System.Collections.Generic;

namespace Arhat.Entity
{
    /// <summary>
    /// 分页返回
    /// </summary>
    public class BasePageResponse<T>
    {
        public List<T> objLst { get; set; }

        /// <summary>
        /// 是否还有下一页
        /// </summary>
        public bool haveNextPage { get; set; }
    }
}
