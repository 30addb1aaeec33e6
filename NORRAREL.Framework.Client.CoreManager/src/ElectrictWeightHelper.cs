/*
 * Reads a serial-port scale, turns its text stream into a weight and writes that weight into every
 * bound Windows Forms control. One shared instance comes from Instance; its constructor runs Init,
 * which applies SettingIniter's settings, starts a one-second watchdog timer and opens the port.
 * Each DataReceived event appends text to a buffer, parses a weight from it and pushes the value
 * to the controls. The watchdog zeroes the weight after four silent seconds, and the helper
 * disposes itself when its last bound control is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Runtime;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 电子秤实用类
    /// </summary>
    public class ElectrictWeightHelper : Component
    {
        #region field

        /// <summary>
        /// Raw scale text carried across events so that a reading split between events is joined;
        /// it is trimmed after each parse and cleared by the watchdog.
        /// </summary>
        private string receiveData;
        private static object locker = new object();
        /// <summary>
        /// Name of the configured DigitBalanceType, set during port setup; GetWeight compares it
        /// with the dynamic type's name to choose how to parse.
        /// </summary>
        private static string stableWeighing = string.Empty;
        #endregion field


        #region   property

        /// <summary>
        /// 电子秤重量
        /// </summary>
        public double Weight
        {
            get;
            private set;
        }



        static SerialPort comDevice;
        static ElectrictWeightHelper _instance;
        /// <summary>
        /// 是否已经初始化完成
        /// </summary>
        public bool IsInited { get; private set; }

        /// <summary>
        /// 是否收到数据
        /// </summary>
        public bool CanReceive { get; private set; }

        private static ElecBalanceSettings _elecBalanceSetting = ElecBalanceSettings.Default;

        /// <summary>
        /// 收集需要赋值的控件
        /// </summary>
        static List<Control> _controls;

        #endregion
        private ElectrictWeightHelper()
        {
            _controls = new List<Control>();
            Weight = 0;
            Init();
        }

        private System.Threading.Timer checktimer;
        private Stopwatch sw;

        private void InitCheckTimer()
        {
            // First check runs at once, then every 1000 ms. The state argument is the weight at
            // this moment, and the callback does not use it.
            checktimer = new System.Threading.Timer(Checktimer_Tick, Weight, 0, 1000);
            sw = new Stopwatch();
            sw.Start();
        }

        private void Checktimer_Tick(object obj)
        {

            if (sw == null)
            {
                sw = new Stopwatch();
                sw.Start();
            }
            // DataReceived restarts the stopwatch, so more than 4000 ms without data means the
            // scale went silent. Stopping the stopwatch makes this reset run only once until data
            // arrives again.
            if (sw.IsRunning && sw.ElapsedMilliseconds > 4000)//超过4秒，认为秤异常或者离线了，把数据再置为空
            {

                Weight = 0;
                receiveData = string.Empty;
                CanReceive = false;
                sw.Stop();
                ShowWeight();
            }

        }

        ~ElectrictWeightHelper()
        {
            Dispose(false);
        }

        /// <summary>
        /// 初始化串口
        /// </summary>
        void InitComDevice()
        {
            // Any failure while applying settings or opening the port is swallowed, so the
            // constructor still completes.
            try
            {
                if (comDevice == null)
                {
                    comDevice = new SerialPort();

                    comDevice.DataReceived += ComDevice_DataReceived;
                }

                comDevice.PortName = _elecBalanceSetting.PortName;
                stableWeighing = _elecBalanceSetting.DigitBalanceType.ToString();
                comDevice.BaudRate = Convert.ToInt32(_elecBalanceSetting.BaudRate);
                comDevice.DataBits = Convert.ToInt32(_elecBalanceSetting.DataBits);//串口数据位
                comDevice.Parity = _elecBalanceSetting.Parity;
                comDevice.StopBits = _elecBalanceSetting.StopBits;//串口停止位
                comDevice.WriteTimeout = 30;
                comDevice.ReadTimeout = 30;
                // DataReceived is raised only once at least 20 bytes are waiting in the buffer, so
                // short bursts are gathered first.
                comDevice.ReceivedBytesThreshold = 20;
                comDevice.Open();

                // Sleeps 0, then 500, then 1000 ms, ending early once DataReceived sets
                // CanReceive. The caller, here the first Instance read, waits up to 1.5 seconds.
                for (var i = 0; !CanReceive && i < 3; i++)
                {
                    Thread.Sleep(500 * i);
                }


            }
            catch { }
        }

        class ControlsInvoker
        {
            public List<Control> Controls { get; set; }

            public double Weight { get; set; }
        }

        /// <summary>
        /// 单例模式
        /// </summary>
        public static ElectrictWeightHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (locker)
                    {
                        if (_instance == null)
                        {
                            _instance = new ElectrictWeightHelper();
                        }
                    }
                }
                return _instance;
            }
        }


        /// <summary>
        /// Releases the shared port, clears the flags and drops the instance, so the next Instance
        /// read builds a new helper that reads settings again.
        /// </summary>
        public void Reset()
        {
            try
            {
                comDevice.Close();
                comDevice.Dispose();
                comDevice = null;
            }
            catch { }
            IsInited = CanReceive = false;
            _instance.Dispose();
            _instance = null;
        }

        /// <summary>
        /// 电子秤对象初始化（获取上一次的状态）
        /// </summary>
        private void Init()
        {
            // Assign SettingIniter before the first Instance read; otherwise the settings already
            // in place are used, which are the defaults at first.
            if (SettingIniter != null)
            {
                _elecBalanceSetting = SettingIniter.Invoke();
            }
            InitCheckTimer();
            InitComDevice();
        }
        /// <summary>
        /// 设置电子秤初始配置的方法
        /// </summary>
        public static Func<ElecBalanceSettings> SettingIniter;

        /// <summary>
        /// 处理从电子秤接收到信息的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComDevice_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on a SerialPort worker thread. Restarting the stopwatch keeps the watchdog from
            // zeroing the weight.
            CanReceive = true;//已经接收到数据
            sw.Restart();
            string data = comDevice.ReadExisting();
            receiveData += data;
            GetWeight(receiveData);
            // Past 122 characters the oldest 29 are dropped, so a 130-character buffer keeps its
            // last 101.
            while (receiveData.Length > 122)
            {
                receiveData = receiveData.Substring(29);
            }
            ShowWeight();
        }

        /// <summary>
        /// 将重量显示到指定的控件上
        /// </summary>
        private void ShowWeight()
        {
            // Called from serial and timer threads, so a task marshals each update onto the
            // control's UI thread with Invoke. Controls without a created handle are skipped, and
            // any exception is swallowed.
            List<Control> snapshot;
            lock (locker)
            {
                snapshot = _controls.ToList();
            }
            Task.Factory.StartNew((o) =>
            {
                ControlsInvoker ctlist = o as ControlsInvoker;
                try
                {
                    ctlist?.Controls?.ForEach(c =>
                    {
                        if (c.IsHandleCreated)
                            c?.Invoke(new MethodInvoker(() => { c.Text = ctlist.Weight.ToString(); }));
                    });
                }
                catch { }
            }, new ControlsInvoker() { Controls = snapshot, Weight = this.Weight });
        }

        /// <summary>
        /// 解析电子秤数据
        /// </summary>
        /// <param name="receivedata">接收到的秤返回的重量</param>
        private void GetWeight(string receivedata)
        {
            // Text between the first and last '=' is taken, '?' is removed and the rest is split
            // on '='; "=05.21=05.21=" gives two segments of "05.21". With only one '=' or none,
            // nothing is parsed.
            var startIndex = receivedata.IndexOf('=');
            var endIndex = receivedata.LastIndexOf('=');
            if (startIndex >= 0 && endIndex != startIndex)
            {
                string[] array = receivedata.Substring(startIndex + 1, endIndex - startIndex).Replace("?", "")
                    .Split("=".ToArray(), StringSplitOptions.RemoveEmptyEntries);

                double w = 0;


                if (stableWeighing == DigitBalanceType.TDI_TIAN_HE_DYNAMIC.ToString() && _elecBalanceSetting.Precision > 0)
                {
                    w = GetStableWeight(array);
                }
                else
                {
                    double tryout = 0d;
                    // Each segment is reversed before parsing, so "05.21" reads as 12.5. Segments
                    // that don't parse are dropped, and the last parsable one becomes the weight.
                    var nstr = array.Select(arr =>
                    {
                        return new string(arr.ToArray().Reverse().ToArray());
                    }).Where(data => double.TryParse(data, out tryout));
                    if (nstr.Any())
                    {
                        double.TryParse(nstr.Last(), out w);
                        IsInited = true;
                    }
                    else
                    {
                        w = this.Weight;
                    }
                }
                this.Weight = w;
            }
        }
        /// <summary>
        /// 获取当前电子秤上实时稳定的重量
        /// </summary>
        /// <returns></returns>
        public double GetStableWeight()
        {
            return this.Weight;
        }


        /// <summary>
        /// 获取当前重量
        /// </summary>
        /// <returns></returns>
        private double GetStableWeight(string[] dataarray)
        {
            double weight = 0, tryout = 0;
            var strarr = dataarray.Select(arr =>
            {
                return new string(arr.ToArray().Reverse().ToArray());
            }).ToArray();
            // With StableNo 2, stableAt is 3, so more than three segments are needed before any
            // weight is judged; with fewer, the result is 0.
            int stableAt = _elecBalanceSetting.StableNo + 1;//当前连续多少次的重量一致则认为重量是稳定的
            if (strarr.Length > stableAt)
            {
                var data = from str in strarr
                           where double.TryParse(str, out tryout)
                           group str by str into g
                           let info = new { Weight = g.Key, Count = g.Count() }
                           orderby info.Count descending
                           select info;
                // Candidates are tried from the most to the least frequent text. Precision 1 gives
                // a tolerance of 0.02, so 12.5 is returned when at least stableAt readings lie
                // within 0.02 of it, with 12.49 and 12.51 counting.
                int precision = _elecBalanceSetting.Precision + 1;
                foreach (var item in data)
                {
                    if (double.TryParse(item.Weight, out weight))
                    {
                        IsInited = true;
                        if (strarr.Count(s => double.TryParse(s, out tryout) && Math.Abs(tryout - weight) <= precision * 0.01) >= stableAt)
                            return weight;
                    }
                }
            }
            return 0;
        }

        protected override void Dispose(bool disposing)
        {
            checktimer.Dispose();
            if (disposing && comDevice != null)
            {
                if (comDevice.IsOpen)
                    comDevice.Close();
                comDevice.Dispose();
                comDevice = null;
            }
        }

        /// <summary>
        /// 将实时重量绑定到某控件上,例如TextBox、Label
        /// </summary>
        /// <param name="control">需要绑定的控件</param>
        public void BindElectWeight(Control control)
        {
            // IsInited turns true only after a reading has been parsed, so bind controls after the
            // scale has sent data.
            if (!IsInited)
                throw new Exception("电子秤尚未配置好");
            if (control == null)
                throw new ArgumentException("control 参数不能为空!");

            control.Disposed += Control_Disposed;
            lock (locker)
            {
                _controls.Add(control);
            }

        }

        /// <summary>
        /// 取消绑定重量时赋值的控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Disposed(object sender, EventArgs e)
        {
            if (sender is Control c)
                lock (locker)
                {
                    _controls.Remove(c);
                }
            // When the last control is gone, the timer and port are released and the instance is
            // dropped, so a later Instance read opens the port again.
            if (_controls == null || _controls.Count == 0)
            {
                Dispose(true);
                _instance = null;
            }
        }
    }


}
