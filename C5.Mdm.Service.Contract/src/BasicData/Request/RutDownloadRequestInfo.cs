/*
 * Download request that extends the configuration request with paging and thread settings, an
 * instruction id, a waybill number and a local string. The constructor sets defaults: thread
 * number "1", 10 threads in total, 100 records per fetch, and a fresh GUID. HostName and
 * MacAddress have no setters. Each looks up the machine value on first read and then returns the
 * cached copy, so serializing the object triggers both lookups.
 */
using System;
using System.Net;
using System.Runtime.CompilerServices;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Service.Contract.BasicData.Request
{
    public class RutDownloadRequestInfo : RutConfigRequestInfo
    {
        /// <summary>
        /// Filled only by the MacAddress getter.
        /// </summary>
        private string macAddress;  //MAC地址
        /// <summary>
        /// Filled only by the HostName getter.
        /// </summary>
        private string hostName;    //主机名称


        private string threadNo;
        /// <summary>
        /// 本次请求线程数
        /// </summary>
        public string ThreadNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return threadNo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { threadNo = value; }
        }

        private int threadCount;
        /// <summary>
        /// 线程总次数
        /// </summary>
        public int ThreadCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return threadCount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { threadCount = value; }
        }

        private int downCount;
        /// <summary>
        /// 抓取数据量大小
        /// </summary>
        public int DownCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return downCount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { downCount = value; }
        }

        /// <summary>
        /// 主机名称
        /// </summary>
        public string HostName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (string.IsNullOrEmpty(this.hostName))
                {
                    // Dns.GetHostName returns the local machine's host name; the result is cached
                    // in the field.
                    this.hostName = Dns.GetHostName();
                }
                return this.hostName;
            }
        }

        /// <summary>
        /// MAC地址
        /// </summary>
        public string MacAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (string.IsNullOrEmpty(this.macAddress))
                {
                    // Both the ASCII colon and the full-width colon are removed, so a MAC reported
                    // as "00:1A:2B:3C:4D:5E" becomes "001A2B3C4D5E".
                    this.macAddress = ComputerHelper.GetNetCardMac().Replace(":", "").Replace("：", "");
                }
                return this.macAddress;
            }
        }


        private string uuid;
        /// <summary>
        /// 指令ID
        /// </summary>
        public string Uuid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return uuid; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { uuid = value; }
        }


        private string localString;
        public string LocalString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return localString; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { localString = value; }
        }



        private string waybillNum;
        /// <summary>
        /// 运单号
        /// </summary>
        public string WaybillNum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return waybillNum; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { waybillNum = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public RutDownloadRequestInfo()
        {
            this.threadNo = "1";
            this.threadCount = 10;
            this.downCount = 100;
            // Guid.ToString() gives the 36-character hyphenated form. Each new instance gets its
            // own id, and copying a request keeps that id.
            this.uuid = Guid.NewGuid().ToString();
        }

    }
}
