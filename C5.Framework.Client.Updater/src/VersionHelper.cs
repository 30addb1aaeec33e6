/*
 * Downloads a list of update files over HTTP on several worker threads and reports each file's
 * result and the overall outcome through events. It also has static helpers that write objects to
 * XML files and read them back. A caller sets DownloadFiles and AppUpdateScope, subscribes to the
 * events, then calls CreateDownloadThreadAndStart, which picks a thread count from the number of
 * files and starts that many Download threads. The threads share the DownloadFiles queue, taking
 * its first item under a lock, and write to SuccessFiles and FailFiles under a lock on
 * SuccessFiles. Each thread calls DownloadComplete once when it leaves its loop, and the last one
 * to finish decides success and raises DownloadCompleteEventHandler.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

namespace C5.Framework.Client.Updater
{

    /// <summary>
    /// Serialiaze and Deserialize are static and need no instance; both build an XmlSerializer for
    /// T, so T must be a type XmlSerializer can handle.
    /// </summary>
    public class VersionHelper
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Serialiaze<T>(string filePath, object obj)
        {
            // Mapping the empty prefix to the empty namespace keeps XmlSerializer from writing the
            // default xsi and xsd namespace declarations on the root element.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // FileMode.Create overwrites an existing file or creates a new one;
            // FileShare.ReadWrite lets other handles read or write the file while it is open here.
            using (Stream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                serializer.Serialize(stream, obj, ns);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T Deserialize<T>(string filePath)
            where T : class
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // FileMode.Open throws if the file does not exist; FileShare.ReadWrite allows the file
            // to be open elsewhere at the same time.
            using (Stream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // The as cast yields null instead of throwing when the deserialized object is not
                // a T, so callers should check the result.
                T t = serializer.Deserialize(stream) as T;
                stream.Close();
                return t;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<string> NeedUpdate()
        {
            return null;
        }
    }

    public class Downloader
    {
        public AppUpdateScope AppUpdateScope { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }//更新域
        public List<DownloadFileInfo> DownloadFiles { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }//下载文件
        public List<DownloadFileInfo> SuccessFiles { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }//成功下载列表
        public List<DownloadFileInfo> FailFiles { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }//失败文件列表
        public List<DownloadFileInfo> TotalSuccessFiles{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime
        .CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }//成功文件列表
        /// <summary>
        /// threadCount records how many threads were started; threadCountComplete starts at the
        /// same value and is counted down by DownloadComplete, so it tells how many threads are
        /// still running.
        /// </summary>
        public int threadCount;
        public int threadCountComplete;
        /// <summary>
        /// Success is set only by the last thread in DownloadComplete, and only when a
        /// DownloadCompleteEventHandler is subscribed.
        /// </summary>
        public bool Success;
        /// <summary>
        /// Both events are raised on the worker threads, not on the thread that called
        /// CreateDownloadThreadAndStart; MessageEventHandler gets true or false and the file path
        /// for each finished file.
        /// </summary>
        public event Action<bool, string> MessageEventHandler;
        public event Action<bool, AppUpdateScope> DownloadCompleteEventHandler;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Downloader()
        {
            // lockObj guards only the countdown in DownloadComplete. TotalSuccessFiles is created
            // once here, so unlike SuccessFiles and FailFiles it keeps the files from every run of
            // this instance.
            lockObj = new object();
            TotalSuccessFiles = new List<DownloadFileInfo>();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CreateDownloadThreadAndStart()
        {
            // With a null or empty list no thread starts, so DownloadComplete and the completion
            // event never run.
            if (this.DownloadFiles != null && this.DownloadFiles.Count > 0)
            {
                Logger.WriteLog("要下载的文件数量  " + this.DownloadFiles.Count + " 个");
                // Fresh result lists for each run; they must exist before any thread starts
                // because Download locks on SuccessFiles and adds to both lists.
                SuccessFiles = new List<DownloadFileInfo>();
                FailFiles = new List<DownloadFileInfo>();
                Downloading = true;
                // Thread count by file count: more than 10 uses Config.DownloadThread, 4 to 10
                // uses 2, and 1 to 3 uses 1; for example, 5 files start 2 threads.
                if (this.DownloadFiles.Count > 10)
                {
                    this.threadCountComplete = this.threadCount = Config.DownloadThread;
                }
                else
                    if (this.DownloadFiles.Count > 3)
                    {
                        this.threadCountComplete = this.threadCount = 2;
                    }
                    else
                    {
                        this.threadCountComplete = this.threadCount = 1;
                    }
                Logger.WriteLog("启动并等待完成的线程数量为  " + this.threadCountComplete + " 个");
                // The threads are started and not joined, so this method returns at once and
                // results arrive through the events.
                for (int i = 0; i < this.threadCountComplete; i++)
                {
                    System.Threading.Thread downloadThread = new System.Threading.Thread(new System.Threading.ThreadStart(Download));
                    downloadThread.Start();
                }
            }
        }

        /// <summary>
        /// 下载线程
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Download()
        {
            Stopwatch fileWatch = new Stopwatch();
            // fileWatch times all attempts for one file, while attemptWatch times only the current
            // attempt.
            Stopwatch attemptWatch = new Stopwatch();
            DownloadFileInfo downloadFileInfo = null;
            bool downSuccess = false;
            do
            {
                fileWatch.Reset();
                fileWatch.Start();
                downloadFileInfo = null;
                // Taking and removing the head item under a lock on the shared list means no two
                // threads get the same file; a thread that finds the list empty gets null and goes
                // straight to the loop test.
                lock (this.DownloadFiles)
                {
                    if (this.DownloadFiles.Count > 0)
                    {
                        downloadFileInfo = this.DownloadFiles[0];
                        this.DownloadFiles.RemoveAt(0);
                    }
                }
                if (downloadFileInfo != null)
                {
                    // Size / 1024 is integer division, so files under 1024 bytes are logged as 0
                    // Kb.
                    Logger.WriteLog("下载线程开始下载" + downloadFileInfo.Path + "文件 大小为 " + downloadFileInfo.Size / 1024 + " Kb 线程Id -" + System.Threading.Thread.CurrentThread.GetHashCode());
                    int failCount = 0;
                    // Up to three attempts per file, with failCount at 0, 1 and 2; the loop ends
                    // early once an attempt returns without an exception.
                    while (failCount < 3 && !downSuccess) //允许重下的次数
                    {
                        attemptWatch.Reset();
                        attemptWatch.Start();
                        Logger.WriteLog("下载线程开始下载 " + downloadFileInfo.Path + " 尝试次数是第 " + failCount + " 次 文件 大小为 " + downloadFileInfo.Size / 1024 + " Kb 线程Id -" + System.Threading.Thread.CurrentThread.GetHashCode());
                        try
                        {
                            // Any exception from DownloadHttpFile counts as a failed attempt, and
                            // a return without one counts as success.
                            DownloadHelper.DownloadHttpFile(downloadFileInfo.Path, Config.DownloadUrl, Config.TempPath, Config.DownloadTimout);
                            downSuccess = true;
                        }
                        catch (Exception ex)
                        {
                            attemptWatch.Stop();
                            Logger.WriteLog(ex.Message);
                            //重试
                            Logger.WriteLog("下载线程开始下载时出错 " + downloadFileInfo.Path + "文件 花费时间为" + attemptWatch.ElapsedMilliseconds / 1000
                                + " Sec 尝试次数是第 " + failCount + " 次 线程Id -" + System.Threading.Thread.CurrentThread.GetHashCode());
                            downSuccess = false;
                            failCount++;
                        }
                    }
                    // The lock on SuccessFiles also covers FailFiles and TotalSuccessFiles, and
                    // event handlers run while it is held, so other threads wait for them.
                    lock (this.SuccessFiles)
                    {
                        if (downSuccess)
                        {
                            fileWatch.Stop();
                            attemptWatch.Stop();
                            // ElapsedMilliseconds / 1000 logs whole seconds and drops the
                            // remainder, so 2500 ms shows as 2.
                            Logger.WriteLog("下载线程开始下载效果 " + downloadFileInfo.Path + "文件 花费时间为" + fileWatch.ElapsedMilliseconds / 1000
                                + " Sec 最后一次下载花费时间为 " + attemptWatch.ElapsedMilliseconds / 1000
                                + " Sec 尝试次数是第 " + failCount + " 次 线程Id -" + System.Threading.Thread.CurrentThread.GetHashCode());
                            if (MessageEventHandler != null)
                                MessageEventHandler(true, downloadFileInfo.Path);
                            //放到成功列表
                            this.SuccessFiles.Add(downloadFileInfo);
                            this.TotalSuccessFiles.Add(downloadFileInfo);
                        }
                        else
                        {
                            Logger.WriteLog("下载线程开始下载效果 " + downloadFileInfo.Path + "文件 花费时间为" + fileWatch.ElapsedMilliseconds / 1000
                                + " Sec 尝试次数是第 " + failCount + " 次 线程Id -" + System.Threading.Thread.CurrentThread.GetHashCode());
                            if (MessageEventHandler != null)
                                MessageEventHandler(false, downloadFileInfo.Path);
                            this.FailFiles.Add(downloadFileInfo);
                        }
                    }
                    // The reset is needed because the retry loop runs only while downSuccess is
                    // false; without it, every later file this thread took would skip downloading.
                    downSuccess = false;
                }
            } while (this.DownloadFiles.Count > 0);
            // Each thread reaches this exactly once, after it leaves the loop.
            DownloadComplete();
        }

        /// <summary>
        /// 下载完成
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DownloadComplete()
        {
            bool isLast;
            lock (lockObj)
            {
                // The decrement and the test happen together under lockObj so only one thread sees
                // zero; with 2 threads, the first leaves 1 and returns, and the second leaves 0
                // and reports.
                this.threadCountComplete--;
                isLast = this.threadCountComplete == 0;
            }
            if (isLast)
            {
                // Downloading is cleared only by the last thread, so it stays true while any
                // thread is still working.
                Downloading = false;
                if (DownloadCompleteEventHandler != null)
                {
                    // A single failed file makes the whole run fail. AppUpdateScope must have been
                    // set before the run, since DownlaodSuccess is written on it here and it is
                    // passed to the handler.
                    if (this.FailFiles != null && this.FailFiles.Count > 0)
                    {
                        Success = false;
                        this.AppUpdateScope.DownlaodSuccess = false;
                        Logger.WriteLog("下载完成 并且没有错误  成功文件 " + this.SuccessFiles.Count + " 失败文件 " + this.FailFiles.Count);
                        this.DownloadCompleteEventHandler(false, this.AppUpdateScope);
                        return;
                    }
                    else
                    {
                        Success = true;
                        this.AppUpdateScope.DownlaodSuccess = true;
                        Logger.WriteLog("下载完成 并且没有错误  成功文件 " + this.SuccessFiles.Count);
                        this.DownloadCompleteEventHandler(true, this.AppUpdateScope);
                    }
                }
            }
        }
        /// <summary>
        /// Set to true in CreateDownloadThreadAndStart and back to false by the last finishing
        /// thread in DownloadComplete.
        /// </summary>
        public bool Downloading;//是否属于下载中状态
        private object lockObj;
    }
}
