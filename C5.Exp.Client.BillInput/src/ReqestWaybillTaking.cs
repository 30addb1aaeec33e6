namespace C5.Exp.Client.BillInput
{
        public class ReqestWaybillTaking
        {
            /// <summary>
            /// 运单号（可模糊查询，查询单主要场景）
            /// </summary>
            public string waybillNo { get; set; }
            /// <summary> /// 第几页（用于公用的NewGrid，在行号那里显示，行号会一直累加，通常是pageIndex*pageNum+1）
            /// </summary>
            public int pageIndex { get; set; }

            /// <summary>
            /// 每页显示记录数（行号）
            /// </summary>
            public int pageNum { get; set; }

            /// <summary>
            /// 录入开始时间（格式：2018/06/01 00:00:00)
            /// </summary>
            public string startTime { get; set; }

            /// <summary>
            /// 录入结束时间（格式：2018/06/01 00:00:00)
            /// </summary>
            public string endTime { get; set; }

            /// <summary>
            /// 发件人姓名（用于模糊查询）
            /// </summary>
            public string sendUserName { get; set; }

            /// <summary>
            /// 服务网点
            /// </summary>
            public string orgCode { get; set; }

            /// <summary>
            /// 工号
            /// </summary>
            public string empCode { get; set; }

            /// <summary>
            /// 发件人电话
            /// </summary>
            public string sendUserPhone { get; set; }
            /// <summary>
            /// 是否录入重量（0未录入，1已录入）
            /// </summary>
            public string isInput { get; set; }

            /// <summary>
            /// 是否支付（0否，1是）
            /// </summary>
            public string isPayment { get; set; }
        }
}
