using System.Collections.Generic;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 桌面上的通知弹窗
    /// </summary>
    public class TileNotifyApi
    {
        private static readonly TileNotifyApi instance = new TileNotifyApi();

        public static TileNotifyApi GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 退出界面前关闭打开的通知弹窗
        /// </summary>
        public void OnQuitUI()
        {
            var tiles = new List<Form>();
            foreach (Form form in Application.OpenForms)
            {
                if (form is NewInformationForm || form is InformationForm)
                {
                    tiles.Add(form);
                }
            }
            tiles.ForEach(f => f.Close());
        }
    }
}
