/*
 * Request body carrying the station code for a printer lookup.
 */
namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 查询网点云打印机的请求
    /// </summary>
    public class PrinterCustomerInfo
    {
        public string stationCode { get; set; }
    }
}
