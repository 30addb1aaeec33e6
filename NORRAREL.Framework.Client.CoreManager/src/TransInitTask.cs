/*
 * Starts the background worker threads at startup. Do puts a new TransManagement into GlobalCache
 * and fills its TransThreads with one instance of every TransThread subclass found in the loaded
 * subsystem assemblies. Only after that does it call Start. Any failure is logged and reported
 * through OnStop.
 */
using System;
using NORRAREL.Framework.Core;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class TransInitTask : InitTaskBase
    {
        public override void Do()
        {
            try
            {
                this.OnMessage("初始化全局线程任务");
                GlobalCache.Instance.TransMgt = new TransManagement();
                var transThreadDic = this.FindTransThreadDic();
                GlobalCache.Instance.TransMgt.TransThreads = transThreadDic;
                GlobalCache.Instance.TransMgt.Start();
            }
            catch (Exception ex)
            {
                Logger.Write("初始化全局线程任务失败：" + ex);
                this.OnStop("初始化全局线程任务失败");
            }
        }

        public Dictionary<int, TransThread> FindTransThreadDic()
        {
            Dictionary<int, TransThread> transThreadDic = new Dictionary<int, TransThread>();
            // Only assemblies already loaded into the current AppDomain are scanned. A subsystem
            // assembly that is not yet loaded adds no threads.
            Assembly[] threadSourceAssemblyList = AppDomain.CurrentDomain.GetAssemblies().Where(
                p => p.FullName.StartsWith("NORRAREL.SubSystem")).ToArray();
            Logger.Write("引用assemblies：" + threadSourceAssemblyList.Length + "条！");
            if (threadSourceAssemblyList.Length > 0)
            {
                // Keys count up from 1 across all assemblies in the order found. For example, two
                // types in the first assembly and one in the second give keys 1, 2 and 3.
                int index = 1;
                // 现在只加载了  NORRAREL.SubSystem 开头的assembly，找出所有 继承于TransThread类型。
                try
                {
                    // One try covers the whole scan. An exception from GetTypes or CreateInstance,
                    // such as an abstract type or one without a public parameterless constructor,
                    // ends the scan and is passed on to the caller.
                    foreach (var assembly in threadSourceAssemblyList)
                    {
                        var subTypes = assembly.GetTypes().Where(p => p.IsSubclassOf(typeof(TransThread))).ToArray();
                        foreach (var type in subTypes)
                        {
                            TransThread transThread = Activator.CreateInstance(type) as TransThread;
                            transThreadDic.Add(index, transThread);
                            index++;
                        }
                    }

                }
                catch (Exception)
                {
                    throw;
                }
            }
            return transThreadDic;
        }
    }
}
