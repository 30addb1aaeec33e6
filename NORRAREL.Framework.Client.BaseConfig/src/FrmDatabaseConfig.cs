/*
 * Form that hosts a UcDatabaseConfig panel filling its whole client area. Its own load handlers
 * are empty, so all behaviour lives in that panel.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.BaseConfig
{
    public partial class FrmDatabaseConfig : FrmBase
    {
        public FrmDatabaseConfig()
        {
            InitializeComponent();
        }

        private void FrmConfig_Load(object sender, EventArgs e)
        {
        }

        private void ucDatabaseConfig_Load(object sender, EventArgs e)
        {
        }
    }
}
