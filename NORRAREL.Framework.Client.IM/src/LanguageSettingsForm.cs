/*
 * 常用语设置：一行一条，保存到本地设置 System/Language（以 | 分隔）。
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.IM
{
    public class LanguageSettingsForm : Form
    {
        private readonly TextBox txtLanguage = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
        private readonly Button btnSave = new Button { Dock = DockStyle.Bottom, Text = "保存", Height = 28 };

        public LanguageSettingsForm()
        {
            Text = "常用语设置";
            Size = new Size(320, 300);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(txtLanguage);
            Controls.Add(btnSave);
            txtLanguage.Lines = ChatBaseSettings.Singleton.UseLanguage.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            btnSave.Click += btnSave_Click;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string language = string.Join("|", Array.FindAll(txtLanguage.Lines, l => l.Trim().Length > 0)).Replace("\r", "");
            ChatBaseSettings.Singleton.UseLanguage = language;
            INIFileHelper.IniWriteValue("System", "Language", language, ChatBaseSettings.Singleton.LocalSettingsPath);
            Close();
        }
    }
}
