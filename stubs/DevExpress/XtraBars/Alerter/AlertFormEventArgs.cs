// Stand-in for DevExpress: DevExpress.XtraBars.Alerter.AlertFormEventArgs; a handler of BeforeFormShow may move the alert.
using System;
using System.Drawing;

namespace DevExpress.XtraBars.Alerter
{
    public class AlertFormEventArgs : EventArgs
    {
        public Point Location { get; set; }
    }
}
