/*
 * Runs, at startup, every local database initializer (IInitDataBase) and then every patch runner
 * found in this assembly. It keeps the non-abstract types
 * that implement IDataBasePatchScriptRunner, so the interface itself is skipped, creates each one
 * with its parameterless constructor and calls ExcutePatchScript. Runners run in GetTypes order,
 * and an exception from any runner stops the ones after it.
 */
using System;
using System.Linq;
using System.Reflection;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core.Helpers;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class InitDbScriptTask : InitTaskBase
    {
        public override void Do()
        {
            OnMessage("检查并执行数据库更新");

            // The local databases (IInitDataBase) are created before their patch scripts run.
            Assembly.GetExecutingAssembly().GetTypes().Where(t => !t.IsAbstract && t.GetInterfaces().Contains(typeof(IInitDataBase)))
                .ToList()
                .ForEach(t => (Activator.CreateInstance(t) as IInitDataBase).Init());

            Assembly.GetExecutingAssembly().GetTypes().ToList().Where(t => !t.IsAbstract && t.GetInterfaces().Contains(typeof(IDataBasePatchScriptRunner)))
                .ToList()
                .ForEach(t =>
                {
                    var runner = Activator.CreateInstance(t) as IDataBasePatchScriptRunner;
                    runner.ExcutePatchScript();
                });
        }
    }
}
