/*
 * Clips a PictureBox to the ellipse inscribed in its client area, so that images show as circles
 * or ovals.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 设置圆形头像
    /// </summary>
    public partial class RoundPictureBox : PictureBox
    {
        public RoundPictureBox()
        {
            InitializeComponent();
        }
        protected override void OnCreateControl()
        {
            //创建一个GraphicsPath对象 
            var gp = new GraphicsPath();
            //将控件的ClientRectangle添加到gp对象中 
            gp.AddEllipse(ClientRectangle);
            //将控件的显示区域设置为ClientRectangle所描述的区域 
            var sp = new Region(gp);
            Region = sp;
            // The shape is taken once, when the control is created, from the ClientRectangle at
            // that moment. Disposing the path afterwards is fine because the Region holds its own
            // geometry.
            gp.Dispose();
            base.OnCreateControl();
        }
    }
}
