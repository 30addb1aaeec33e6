using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using Xunit;
using static C5Client.Tests.Vouchers.Screens;

namespace C5Client.Tests.CoreManager
{
    /// <summary>
    /// The pager of the list screens: a page that fails to load is reported to the user.
    /// </summary>
    public class PageManagerTests
    {
        [Fact]
        public void APageThatFailsToLoadIsReported()
        {
            var pages = new PageManager(1, 50, (int index, int size, out int top) => { throw new InvalidOperationException("no network"); });
            // the load on a UI thread of its own, as its box is modal
            var ui = new Thread(() => pages.ReLoadData()) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();

            string text = null;
            WaitFor(() => (text = BoxText()) != null || !ui.IsAlive, 20);
            Assert.Equal("no network", text);
            Assert.True(ui.Join(10000));
        }

        /// <summary>Reads and closes the open message box, or gives null when there is none.</summary>
        private static string BoxText()
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
            if (box == null)
                return null;
            return (string)box.Invoke((Func<string>)(() =>
            {
                string text = Field<string>(box, "msgbox_text");
                box.Close();
                return text;
            }));
        }
    }
}
