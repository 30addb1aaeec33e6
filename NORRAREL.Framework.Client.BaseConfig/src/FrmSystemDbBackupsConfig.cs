/*
 * Form that hosts a UcSystemDbConfig panel docked to fill it. Its load handler is empty, leaving
 * all the work to the panel.
 */
using System;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.BaseConfig
{
    public partial class FrmSystemDbBackupsConfig : FrmBase
    {
        public FrmSystemDbBackupsConfig()
        {
            InitializeComponent();
        }

        private void FrmConfig_Load(object sender, EventArgs e)
        {
        }
    }
}
