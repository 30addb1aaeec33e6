/*
 * Each test gives InitTaskManager small InitTaskBase subclasses that log their name, stop, or
 * throw, subscribes to Message and Complete before AddJob and Excute, and then checks three
 * things: the order of the Do calls, the messages, and whether Complete was raised. Messages are
 * flattened into strings, with a trailing "!" when the stop flag is set. The login-form tests
 * reach private controls, fields and the click handler by reflection, using the Field helper
 * imported from Screens. The QR test puts its form in the static FrmMainParent.GetFormLogin and
 * clears it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using Xunit;
using static C5Client.Tests.Vouchers.Screens;

namespace C5Client.Tests.CoreManager
{
    /// <summary>
    /// The start-up task run of the login forms: InitTaskManager runs the tasks in order, hands on their
    /// progress, and a stopping or throwing task ends the run before the next task and without Complete. A login
    /// form made with its main window runs its tasks as the default one does, and a QR scan signs in with the
    /// scanned token and state.
    /// </summary>
    public class StartupTaskTests
    {
        /// <summary>
        /// Shares one log list across tasks, so the list shows which Do calls ran and in what
        /// order.
        /// </summary>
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
                // The name is logged before reporting, so a stopping task still shows up as having
                // run.
                log.Add(name);
                // A stopping task sends "name failed" through OnStop, and the others send "name
                // done" through OnMessage.
                if (stop)
                    OnStop(name + " failed");
                else
                    OnMessage(name + " done");
            }
        }

        /// <summary>Ends the run at once, with no message to show.</summary>
        private class SilentStopTask : InitTaskBase
        {
            public bool Ran;

            public override void Do()
            {
                // Ran is set before OnStop because this task sends no message, so the flag is the
                // only evidence that the run reached it.
                Ran = true;
                OnStop(null);
            }
        }

        private class ThrowingTask : InitTaskBase
        {
            public override void Do()
            {
                // The test expects the exception text to come back as a stop message, as "no
                // network!".
                throw new InvalidOperationException("no network");
            }
        }

        /// <summary>The station login form; its sign-in notes the token and state it was given and stops there.</summary>
        private class ScanLogin : FrmStationLoginBase
        {
            public string SignedInWith;

            protected override bool Login()
            {
                // Joins the Token and State the form was given, which the QR test compares with
                // "qr-1001/20001001".
                SignedInWith = Token + "/" + State;
                // Returning false ends the sign-in here.
                return false;
            }
        }

        /// <summary>A login form made through the constructor that takes its main window.</summary>
        private class MainWindowLogin : FrmLoginBase
        {
            private readonly InitTaskBase task;

            public MainWindowLogin(FrmMainBase main, InitTaskBase task) : base(main)
            {
                this.task = task;
            }

            protected override void InitTask()
            {
                // Fills the inherited tasks list with only the injected task, so the run consists
                // of just that task.
                tasks = new List<InitTaskBase> { task };
            }
        }

        [Fact]
        public void ALoginFormMadeWithItsMainWindowRunsItsTasks()
        {
            var task = new SilentStopTask();
            using (var main = new FrmMain())
            using (var login = new MainWindowLogin(main, task))
            {
                // The text boxes are filled through their private fields so the click handler has
                // credentials to work with.
                Field<Control>(login, "txtUserName").Text = "20001001";
                Field<Control>(login, "txtPassword").Text = "13800001001";
                Field<Control>(login, "txtVerificationCode").Text = "260101";

                // The private click handler is called with a null sender and null event args.
                typeof(FrmLoginBase).GetMethod("btnLogin_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(login, new object[] { null, null });

                // Waits up to ten seconds for the run on the login's own thread; the test checks
                // Ran and does not check the Join result.
                Field<Thread>(login, "_thread").Join(10000);
                Assert.True(task.Ran);
            }
        }

        [Fact]
        public void AQrScanOnTheStationLoginSignsInWithTheScannedTokenAndState()
        {
            using (var login = new ScanLogin())
            {
                // Reading Handle forces the form's window handle to be created; the value itself
                // is unused.
                IntPtr handle = login.Handle;
                FrmMainParent.GetFormLogin = login;

                // The form receives the token "qr-1001" and the state "20001001".
                new QRcode().LoginByQRcode(487, "qr-1001", "20001001");

                // The static slot is cleared so later tests do not find this form there.
                FrmMainParent.GetFormLogin = null;
                Assert.Equal("qr-1001/20001001", login.SignedInWith);
            }
        }

        [Fact]
        public void TasksRunInOrderAndCompleteAfterTheLast()
        {
            var log = new List<string>();
            var messages = new List<string>();
            bool completed = false;
            var manager = new InitTaskManager();
            // A stop message gets a trailing "!", so "login failed!" marks a stop.
            manager.Message += (msg, stop) => messages.Add(msg + (stop ? "!" : ""));
            manager.Complete += () => completed = true;
            manager.AddJob(new RecordingTask("login", log));
            manager.AddJob(new RecordingTask("db", log));

            // The assertions right after this call rely on Excute finishing the whole run before
            // it returns.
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

            // "db" is missing because the run ended after the stopping task.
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
        public void AThrowingTaskEndsTheRunWithAStopMessage()
        {
            var log = new List<string>();
            var messages = new List<string>();
            bool completed = false;
            var manager = new InitTaskManager();
            manager.Message += (msg, stop) => messages.Add(msg + (stop ? "!" : ""));
            manager.Complete += () => completed = true;
            manager.AddJob(new ThrowingTask());
            manager.AddJob(new RecordingTask("db", log));

            manager.Excute();

            // The throwing task logs nothing, and "db" never ran.
            Assert.Empty(log);
            Assert.Equal(new[] { "no network!" }, messages);
            Assert.False(completed);
        }

        [Fact]
        public void AStopFromTheLastTaskEndsTheRunWithoutComplete()
        {
            var log = new List<string>();
            bool completed = false;
            var manager = new InitTaskManager();
            manager.Complete += () => completed = true;
            manager.AddJob(new RecordingTask("login", log));
            // Both tasks run, but a stop from the last one still keeps Complete from being raised.
            manager.AddJob(new RecordingTask("db", log, stop: true));

            manager.Excute();

            Assert.Equal(new[] { "login", "db" }, log);
            Assert.False(completed);
        }
    }
}
