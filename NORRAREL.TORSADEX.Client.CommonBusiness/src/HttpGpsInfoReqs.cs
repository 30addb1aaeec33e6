using System;
using Newtonsoft.Json;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{

    #region 定位轨迹接口
    /// <summary>
    /// 货柜定位轨迹请求(HTTP接口)
    /// </summary>
    [Serializable]
    public class HttpGpsInfoReqs
    {

        /// <summary>
        /// 货柜号
        /// </summary>
        [JsonProperty("containerNo")]
        public string containerNo { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("waybillNo")]
        public string waybillNo { get; set; }

    }


    #endregion

    #region 返回值
    /// <summary>
    /// 货柜定位轨迹请求(返回值)
    /// </summary>
    [Serializable]
    public class HttpGpsInfoResp
    {

        /// <summary>
        /// 成功失败
        /// </summary>
        [JsonProperty("code")]
        public string code { get; set; }

        /// <summary>
        /// 结果对象
        /// </summary>
        [JsonProperty("data")]
        public string data { get; set; }

    }

    /// <summary>
    /// 运输交接验证
    /// </summary>
    [Serializable]
    public class HttpVerifyResp
    {


        /// <summary>
        /// 目的地手机号
        /// </summary>
        [JsonProperty("receiverTel")]
        public string receiverTel { get; set; }


    }

    /// <summary>
    /// 上送GPS信息（二期）
    /// </summary>
    [Serializable]
    public class HttpGpscoordInfo
    {

        /// <summary>
        /// 方向
        /// </summary>
        [JsonProperty("direct")]
        public string direct { get; set; }

        /// <summary>
        /// 精度(GPS设备精确度，单位：米)
        /// </summary>
        [JsonProperty("accuracy")]
        public string accuracy { get; set; }

        /// <summary>
        /// 经度(坐标,以原始的GPS坐标系上送(WGS84),为整形)
        /// </summary>
        [JsonProperty("lon")]
        public string lon { get; set; }

        /// <summary>
        /// 系统时间(gps时间yyyy-MM-dd HH:mm:ss)
        /// </summary>
        [JsonProperty("gpsTime")]
        public string gpsTime { get; set; }

        /// <summary>
        /// 设备ID(使用设备唯一码)
        /// </summary>
        [JsonProperty("deviceId")]
        public string deviceId { get; set; }

        /// <summary>
        /// 速度(车的历史轨迹时速,单位： 公里)
        /// </summary>
        [JsonProperty("speed")]
        public string speed { get; set; }

        /// <summary>
        /// 业务code(运单查询轨迹BILL,货柜查询轨迹CONTAINER)
        /// </summary>
        [JsonProperty("bizCode")]
        public string bizCode { get; set; }

        /// <summary>
        /// 坐标系(现在写死:wgs84)
        /// </summary>
        [JsonProperty("coordType")]
        public string coordType { get; set; }

        /// <summary>
        ///  高度(海拔)
        /// </summary>
        [JsonProperty("height")]
        public string height { get; set; }

        /// <summary>
        /// 纬度(坐标)
        /// </summary>
        [JsonProperty("lat")]
        public string lat { get; set; }

        /// <summary>
        /// GPS状态(开启:1,关闭:0,找不到:10)
        /// </summary>
        [JsonProperty("status")]
        public string status { get; set; }

        /// <summary>
        /// 设备类型(手机:2,zebra:1,车联网:0,RF:3,PDA:4)
        /// </summary>
        [JsonProperty("providerType")]
        public string providerType { get; set; }


        /// <summary>
        /// 地址(省市区三级地址)封装在高德内
        /// </summary>
        [JsonProperty("address")]
        public string address { get; set; }

        /// <summary>
        /// 流水号
        /// </summary>
        [JsonProperty("requestId")]
        public string requestId { get; set; }
    }
    #endregion

    /// <summary>
    /// 运输交接验证请求
    /// </summary>
    [Serializable]
    public class HttpWayBillInfoReqs
    {
        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("waybillNums")]
        public string waybillNums { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("waybillNos")]
        public string[] waybillNos { get; set; }

    }
}
