/*
 * Keeps one websocket connection to a local printing component and sends print jobs to it as text.
 * Instance creates the single helper on first call, building the URL from the host and opening the
 * socket; later calls ignore their host. The static wsConnected flag, set by Opened and cleared by
 * Closed and Error, decides when the WebSocket property builds a new socket.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Security.Authentication;
using System.Threading;
using SuperSocket.ClientEngine;
using WebSocket4Net;

namespace NORRAREL.Framework.Client.Net
{
    public class CloudPrinterHelper
    {
        private static CloudPrinterHelper helper;
        private string HOST = "127.0.0.1";
        private const string URL_WS = @"ws://";
        private const string URL_PORT = ":13528";
        private string URL = "";

        public bool IsPrinterActive
        {
            // Looks for a running process whose name starts with CNPrintClient; the socket is not
            // consulted.
            get { return Process.GetProcesses().Any(p => p.ProcessName.StartsWith("CNPrintClient")); }
        }

        private static bool wsConnected;
        private WebSocket socket;
        /// <summary>
        /// Rebuilds the connection on access whenever the flag shows it has dropped, so a reader
        /// may wait inside BuildNewSocket.
        /// </summary>
        private WebSocket WebSocket
        {
            get
            {
                if (!wsConnected || socket == null)
                    BuildNewSocket();

                return socket;
            }
        }

        /// <summary>
        /// 私有构造函数
        /// </summary>
        /// <param name="host"></param>
        private CloudPrinterHelper(string host)
        {
             //url默认为 ws://127.0.0.1:13528
                URL = string.Format("{0}{1}{2}", URL_WS, host, URL_PORT);

            //构建websocket实体
            BuildNewSocket();
        }

        public void BuildNewSocket()
        {
            socket = new WebSocket(URL);
            socket.EnableAutoSendPing = true;
            socket.AutoSendPingInterval = 60;
            socket.Opened += WebSocket_Opened;
            socket.Error += WebSocket_Error;
            socket.Closed += WebSocket_Closed;
            socket.MessageReceived += WebSocket_MessageReceived;
            // Open returns before the handshake finishes; the loop below waits for the Opened
            // event or the Open state.
            socket.Open();

            //构建连接失败后重试3次
            int openTime = 0;
            // At most four passes, with openTime running from 0 to 3. Sleeps of 0, 100, 200 and
            // 300 ms happen while the state is not Open, so the wait totals at most 600 ms, and
            // the method returns even if still unconnected.
            while (!wsConnected && openTime <= 3)
            {
                try
                {
                    if (socket.State != WebSocketState.Open)
                    {
                        Thread.Sleep(openTime * 100);
                    }

                    if (socket.State == WebSocketState.Open)
                        break;

                    openTime++;
                }
                catch (Exception ex)
                {
                    Thread.Sleep(openTime * 100);
                    openTime++;
                }
            }
        }

        private void WebSocket_MessageReceived(object sender, MessageReceivedEventArgs e)
        {
        }

        private void WebSocket_Closed(object sender, EventArgs e)
        {
            wsConnected = false;
        }

        private void WebSocket_Error(object sender, ErrorEventArgs e)
        {
            wsConnected = false;
        }

        private void WebSocket_Opened(object sender, EventArgs e)
        {
            wsConnected = true;
        }

        /// <summary>
        /// 获取单例
        /// </summary>
        /// <returns>CloudPrinterHelper</returns>
        public static CloudPrinterHelper Instance(string host)
        {
            return helper ?? (helper = new CloudPrinterHelper(host));
        }

        /// <summary>
        /// 打印单号信息
        /// </summary>
        /// <param name="msg">json字符串</param>
        public void Send(string msg)
        {
            if (WebSocket.State == WebSocketState.Open && wsConnected)
            {
                WebSocket.Send(msg);
            }
            else
            {
                // Callers receive a TypeInitializationException named PrintInitError whose inner
                // exception carries the connection message, not a socket error.
                throw new TypeInitializationException("PrintInitError", new Exception("连接云打印组件异常"));
            }
        }
    }
}
