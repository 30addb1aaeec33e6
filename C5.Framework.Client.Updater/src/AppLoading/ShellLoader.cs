/*
 * Starts the main application in one of two ways, chosen by whether the current AppDomain holds
 * data under a fixed key. Without that data, ShellLoader claims a named mutex built from the start
 * sign. It then copies an executable embedded in this assembly to a new file in the temp folder
 * and launches it, passing the main exe path, start sign, timeout and that key as arguments. With
 * that data, the caller's entry method runs and the ManualResetEvent stored under the key is set
 * afterwards. Both paths rely on the values the constructor validates and stores.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Permissions;
using System.Threading;

namespace C5.Framework.Client.Updater.AppLoading
{
    public class ShellLoader
    {
        #region variable

        /// <summary>
        /// Absolute path resolved once in the constructor; it is passed to the shell in quotes so a
        /// path with spaces stays one argument.
        /// </summary>
        private readonly string _mainAppExePath;
        /// <summary>
        /// Serves both as the mutex name and as an unquoted shell argument.
        /// </summary>
        private readonly string _mainStartSign;
        /// <summary>
        /// Forwarded to the shell as its third argument; only its sign is checked here.
        /// </summary>
        private readonly int _timeout;

        #endregion

        #region initialize

        /// <summary>
        /// All three values are checked before any is stored: an empty path or sign, or a timeout
        /// of zero or less, throws.
        /// </summary>
        public ShellLoader(ShellStartInfo startInfo)
        {
            #region param valid
            if (startInfo.MainAppExePath == null || startInfo.MainAppExePath.Length == 0)
            {
                throw new ArgumentNullException();
            }
            if (startInfo.MainStartSign == null || startInfo.MainStartSign.Length == 0)
            {
                throw new ArgumentNullException();
            }
            if (startInfo.Timeout <= 0)
            {
                throw new ArgumentNullException("startInfo.Timeout");
            }
            #endregion

            // Resolving here makes the path handed to the shell independent of the current
            // directory.
            _mainAppExePath = Path.GetFullPath(startInfo.MainAppExePath);
            _mainStartSign = startInfo.MainStartSign;
            _timeout = startInfo.Timeout;
        }

        #endregion

        #region public mothod

        public void Start(EntryMethodCallback entryMethod, string[] args)
        {
            // The key is the same string passed to the shell as its last argument.
            if (AppDomain.CurrentDomain.GetData("MITADOR.C5.AppLoading.MainAppWaitSignal") != null)
            {
                PrepareToRunMainApp(entryMethod, args);
            }
            else
            {
                ReleaseAndRunShell();
            }
        }

        #endregion

        #region private method
        
        /// <summary>
        /// 释放Shell及运行
        /// </summary>
        private void ReleaseAndRunShell()
        {
            // WaitOne(0) tests the mutex without blocking, so a second launch under the same sign
            // fails at once with SyncStateException.
            using (Mutex mutex = new Mutex(false, _mainStartSign))
            {
                if (!mutex.WaitOne(0))
                {
                    throw new SyncStateException("应用程序已经在运行");
                }

                // The mutex is held only while the shell is copied and started, and the finally
                // block releases it even if either step throws.
                try
                {
                    string shellPath = ReleaseShellExe();

                    using (Process proc = new Process())
                    {
                        proc.StartInfo.FileName = shellPath;
                        proc.StartInfo.UseShellExecute = false;
                        // For example, path C:\App\Client.exe, sign S and timeout 30 give the
                        // argument string "C:\App\Client.exe" S 30 followed by the key.
                        proc.StartInfo.Arguments = String.Format("\"{0}\" {1} {2} {3}", _mainAppExePath, _mainStartSign, _timeout, "MITADOR.C5.AppLoading.MainAppWaitSignal");
                        // Disposing the Process object right after Start frees its handle without
                        // stopping the shell, and this method does not wait for the shell.
                        proc.Start();
                    }
                }
                finally
                {
                    mutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// 准备运行主程序
        /// </summary>
        private void PrepareToRunMainApp(EntryMethodCallback entryMethod, string[] args)
        {
            // The cast throws InvalidCastException if the slot holds something other than a
            // ManualResetEvent.
            ManualResetEvent signal = (ManualResetEvent)(AppDomain.CurrentDomain.GetData("MITADOR.C5.AppLoading.MainAppWaitSignal"));
            if (null == signal)
            {
                throw new InvalidProgramException();
            }

            try
            {
                entryMethod.Invoke(args);
            }
            finally
            {
                // Setting the event in finally releases whoever waits on it even when the entry
                // method throws; the exception still propagates.
                signal.Set();
            }
        }

        /// <summary>
        /// 释放Shell程序
        /// </summary>
        private string ReleaseShellExe()
        {
            string shellPath;
            Assembly asm = Assembly.GetExecutingAssembly();
            string mainAppDirectory = Path.GetDirectoryName(_mainAppExePath);
            string exeFileName = Path.GetFileNameWithoutExtension(_mainAppExePath);
            // For Client.exe this gives something like %TEMP%\Client_abcd1234.efg; the random
            // name's own extension is then replaced by .exe.
            exeFileName = Path.Combine(Path.GetTempPath(), exeFileName + "_" + Path.GetRandomFileName());
            exeFileName = Path.ChangeExtension(exeFileName, ".exe");
            // Because exeFileName is already rooted, Path.Combine returns it unchanged, so the
            // shell is written to the temp folder, not beside the main exe.
            shellPath = Path.Combine(mainAppDirectory, exeFileName);
            
            using (Stream stream = asm.GetManifestResourceStream("NORRAREL.Framework.Client.Updater.AppLauncher.exe"))
            {
                using (FileStream fstream = new FileStream(shellPath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    // The resource is copied in 1024-byte chunks until Read returns 0;
                    // FileMode.Create overwrites any file already at that path.
                    byte[] buffer = new byte[1024];
                    int readBytes;
                    while ((readBytes = stream.Read(buffer, 0, 1024)) > 0)
                    {
                        fstream.Write(buffer, 0, readBytes);
                    }
                    fstream.Close();
                    stream.Close();
                }
            }
            
            return shellPath;
        }

        #endregion
    }
}
