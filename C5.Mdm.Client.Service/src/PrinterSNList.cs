/*
 * Holds the list of printer serial numbers for a station.
 */
using System.Collections.Generic;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 网点云打印机编号
    /// </summary>
    public class PrinterSNList
    {
        public List<string> printerSNList { get; set; }
    }
}
