using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using Xunit;

namespace C5Client.Tests.CoreManager
{
    /// <summary>
    /// The start-up task run of the login forms: InitTaskManager runs the tasks in order, hands on their
    /// progress, and a stopping task ends the run before the next task and without Complete.
    /// </summary>
    public class StartupTaskTests
    {
        private class RecordingTask : InitTaskBase
        {
            private readonly string name;
            private readonly bool stop;
            private readonly List<string> log;

            public RecordingTask(string name, List<string> log, bool stop = false)
            {
                this.name = name;
                this.log = log;
                this.stop = stop;
            }

            public override void Do()
            {
                log.Add(name);
                if (stop)
                    OnStop(name + " failed");
                else
                    OnMessage(name + " done");
            }
        }

        [Fact]
        public void TasksRunInOrderAndCompleteAfterTheLast()
        {
            var log = new List<string>();
            var messages = new List<string>();
            bool completed = false;
            var manager = new InitTaskManager();
            manager.Message += (msg, stop) => messages.Add(msg + (stop ? "!" : ""));
            manager.Complete += () => completed = true;
            manager.AddJob(new RecordingTask("login", log));
            manager.AddJob(new RecordingTask("db", log));

            manager.Excute();

            Assert.Equal(new[] { "login", "db" }, log);
            Assert.Equal(new[] { "login done", "db done" }, messages);
            Assert.True(completed);
        }

        [Fact]
        public void AStoppingTaskEndsTheRunWithoutComplete()
        {
            var log = new List<string>();
            var messages = new List<string>();
            bool completed = false;
            var manager = new InitTaskManager();
            manager.Message += (msg, stop) => messages.Add(msg + (stop ? "!" : ""));
            manager.Complete += () => completed = true;
            manager.AddJob(new RecordingTask("login", log, stop: true));
            manager.AddJob(new RecordingTask("db", log));

            manager.Excute();

            Assert.Equal(new[] { "login" }, log);
            Assert.Equal(new[] { "login failed!" }, messages);
            Assert.False(completed);

            // A new run starts afresh.
            manager.Tasks.Clear();
            manager.AddJob(new RecordingTask("db", log));
            manager.Excute();
            Assert.True(completed);
        }

        [Fact]
        public void AStopFromTheLastTaskEndsTheRunWithoutComplete()
        {
            var log = new List<string>();
            bool completed = false;
            var manager = new InitTaskManager();
            manager.Complete += () => completed = true;
            manager.AddJob(new RecordingTask("login", log));
            manager.AddJob(new RecordingTask("db", log, stop: true));

            manager.Excute();

            Assert.Equal(new[] { "login", "db" }, log);
            Assert.False(completed);
        }
    }
}
