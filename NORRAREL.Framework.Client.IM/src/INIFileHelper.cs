using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 读写本地设置的 ini 文件（[节] 下的 键=值）
    /// </summary>
    public static class INIFileHelper
    {
        private static readonly object gate = new object();

        public static bool ExistINIFile(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// 读取一个值，没有时为空字符串
        /// </summary>
        public static string IniReadValue(string section, string key, string path)
        {
            lock (gate)
            {
                List<string> lines = ReadLines(path);
                int index = FindKey(lines, section, key);
                return index < 0 ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
            }
        }

        /// <summary>
        /// 写入一个值，节或键不存在时添加
        /// </summary>
        public static void IniWriteValue(string section, string key, string value, string path)
        {
            lock (gate)
            {
                List<string> lines = ReadLines(path);
                string line = key + "=" + value;
                int index = FindKey(lines, section, key);
                if (index >= 0)
                {
                    lines[index] = line;
                }
                else
                {
                    int sectionIndex = lines.FindIndex(l => l.Trim().Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase));
                    if (sectionIndex < 0)
                    {
                        lines.Add("[" + section + "]");
                        lines.Add(line);
                    }
                    else
                    {
                        lines.Insert(sectionIndex + 1, line);
                    }
                }
                File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
            }
        }

        private static List<string> ReadLines(string path)
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = line.Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection && line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
