/*
 * Carries the settings ShellLoader needs: a non-empty exe path and start sign, and a positive
 * timeout.
 */
using System;

namespace C5.Framework.Client.Updater.AppLoading
{
    /// <summary>
    /// ShellStartInfo
    /// </summary>
    public class ShellStartInfo
    {
        public String MainAppExePath { get; set; }
        
        public String MainStartSign { get; set; }

        /// <summary>
        /// 超时时间
        /// </summary>
        public int Timeout { get; set; }
    }
}
