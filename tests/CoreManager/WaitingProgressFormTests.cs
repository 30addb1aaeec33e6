using System;
using System.Threading;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using Xunit;

namespace C5Client.Tests.CoreManager
{
    /// <summary>
    /// The progress dialog that runs a work method on a thread of its own and closes when it ends.
    /// </summary>
    public class WaitingProgressFormTests
    {
        [Fact]
        public void AFailingWorkMethodClosesTheDialogWithAbort()
        {
            DialogResult result = DialogResult.None;
            object failure = null;
            // the dialog on a thread of its own, so that one which never closes fails the test instead of holding it
            var ui = new Thread(() =>
            {
                using (var form = new WaitingProgressForm(ProgressBarStyle.Marquee, args => { throw new InvalidOperationException("no network"); }))
                {
                    result = form.ShowDialog();
                    failure = form.Result;
                }
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();

            Assert.True(ui.Join(20000));
            Assert.Equal(DialogResult.Abort, result);
            Assert.Equal("no network", ((Exception)failure).Message);
        }
    }
}
