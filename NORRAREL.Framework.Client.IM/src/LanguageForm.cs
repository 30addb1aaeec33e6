/*
 * 常用语：列出设置的常用语（本地设置 System/Language，以 | 分隔），双击一条放入输入框。
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.IM
{
    public class LanguageForm : Form
    {
        private readonly ListBox lstLanguage = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly LinkLabel lnkSettings = new LinkLabel { Dock = DockStyle.Bottom, Text = "设置常用语", Height = 22 };

        public event Action<string> SelectLanguage;
        public event Action Settings;

        public LanguageForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(220, 200);
            Text = "常用语";
            Controls.Add(lstLanguage);
            Controls.Add(lnkSettings);
            lstLanguage.DoubleClick += (sender, e) =>
            {
                if (lstLanguage.SelectedItem != null && SelectLanguage != null)
                {
                    SelectLanguage(lstLanguage.SelectedItem.ToString());
                }
                Hide();
            };
            lnkSettings.Click += (sender, e) => { if (Settings != null) Settings(); };
            Deactivate += (sender, e) => Hide();
            VisibleChanged += (sender, e) => { if (Visible) LoadLanguage(); };
        }

        public void SetPoint(int x, int y)
        {
            Location = new Point(x, y);
        }

        private void LoadLanguage()
        {
            lstLanguage.Items.Clear();
            foreach (string item in ChatBaseSettings.Singleton.UseLanguage.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                lstLanguage.Items.Add(item);
            }
        }
    }
}
