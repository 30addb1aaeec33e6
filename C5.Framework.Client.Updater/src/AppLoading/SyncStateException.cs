/*
 * Exception with a message only; ShellLoader throws it when another launch already holds the
 * start-sign mutex.
 */
using System;

namespace C5.Framework.Client.Updater.AppLoading
{
    /// <summary>
    /// Form Or Process状态异常
    /// </summary>
    public class SyncStateException : Exception
    {
        public SyncStateException(String errMsg)
            : base(errMsg)
        {
        }
    }
}
