using System;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    #region 查询快件图片

    [Serializable]
    public class ExpressImageRequest
    {
        /// <summary>
        /// 网点名称
        /// </summary>
        public string netWorkName { get; set; }
        /// <summary>
        /// 快件编码
        /// </summary>
        public string opcode { get; set; }
        /// <summary>
        /// 运单号
        /// </summary>
        public string expressNumber { get; set; }
        /// <summary>
        /// 运单来源
        /// </summary>
        public string source { get; set; }
    }

    [Serializable]
    public class ExpressImageResponse
    {
        /// <summary>
        /// 成功标识
        /// </summary>
        public string success { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string error { get; set; }
        /// <summary>
        /// 正文
        /// </summary>
        public List<ExpressImageInfo> message { get; set; }
    }

    [Serializable]
    public class ExpressImageInfo
    {
        /// <summary>
        /// 图片路径
        /// </summary>
        public string imgAddress { get; set; }
        /// <summary>
        /// 图片类型
        /// </summary>
        public string imgType { get; set; }
        /// <summary>
        /// 运单编码
        /// </summary>
        public string imgExpressNumber { get; set; }
        /// <summary>
        /// 运单来源
        /// </summary>
        public string source { get; set; }
    }
    #endregion

    #region 获取网点人员信息
    [Serializable]
    public class GetGroupUserRequest
    {
        /// <summary>
        /// 运单id
        /// </summary>
        public string waybillNo { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string type { get; set; }
    }

    [Serializable]
    public class GetGroupUserResponse
    {
        /// <summary>
        /// 人员id
        /// </summary>
        public List<string> userlist { get; set; }
        /// <summary>
        /// 人员id
        /// </summary>
        public Dictionary<string, string> orglist { get; set; }
    }
    #endregion
}
