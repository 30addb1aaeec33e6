/*
 * Serializable waybill trace event, listed in JgWaybillAllInfo.WaybillTraceQueryInfos. It holds
 * the operation, the operating, previous and next organisations, employees, signer, container,
 * frequency, weight and image count.
 */
using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 运单轨迹
    /// </summary>
    [Serializable]
    public class JgServiceTraceResponceInfo
    {
        public string WaybillNo { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime? OpTime { get; set; }

        /// <summary>
        /// 操作码
        /// </summary>
        public string OpCode { get; set; }

        public string OpName { get; set; }

        public string OpOrgCode { get; set; }

        public string OpOrgName { get; set; }

        public string PreviousOrgCode { get; set; }

        public string PreviousOrgName { get; set; }

        public string NextOrgCode { get; set; }

        public string NextOrgName { get; set; }

        /// <summary>
        /// Two employee code and name pairs are kept, OpEmp and Emp, and each pair is set on its
        /// own.
        /// </summary>
        public string OpEmpCode { get; set; }

        public string OpEmpName { get; set; }

        public string EmpCode { get; set; }

        public string EmpName { get; set; }

        /// <summary>
        /// 签收人
        /// </summary>
        public string RevName { get; set; }

        public string IoType { get; set; }

        public string OtherInfo { get; set; }

        public string OrderInfo { get; set; }

        public string DirectOperation { get; set; }

        public string ContainerNo { get; set; }

        /// <summary>
        /// UpLoadTime is a string while OpTime is a nullable DateTime, so an event can carry an
        /// upload time but no operation time.
        /// </summary>
        public string UpLoadTime { get; set; }

        public string EffectiveTypeName { get; set; }

        public string FrequencyNo { get; set; }

        public string Weight { get; set; }

        /// <summary>
        /// 图片数
        /// </summary>
        public int ImgCount { get; set; }
    }
}
