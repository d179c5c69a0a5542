/*
 * Tests the main window's start-up and closing, and provides AnswerNextAlert, which both test
 * classes use to dismiss modal prompts. Because the tests share static settings such as
 * Common.IsDemo and the process's open forms, the assembly attribute runs them one at a time.
 */
using System.Linq;
using System.Windows.Forms;
using PDF_Merge;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDFExtractor.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Answers the next alert with the given button once it is shown; the timer stops then.
        /// </summary>
        internal static Timer AnswerNextAlert(DialogResult p_Answer)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside a modal loop
            // and can reach the dialog.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Polls every 200 ms until an open form is modal; setting its DialogResult closes
                // it with that answer.
                Form alert = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (alert == null) return;
                timer.Stop();
                alert.DialogResult = p_Answer;
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void DemoStartShowsTitleAndHostsOnlyTheScanScreen()
        {
            using (MainForm form = new MainForm("DEMO", "100"))
            {
                Assert.Equal("PrinoVex PDF Extractor v4.0 - Demo Version", form.Text);
                Assert.True(Common.IsDemo);
                Assert.Same(form.Controls[0], form.ScanPresenterObj.Parent);
                // The process screen is hosted only when Extract is first pressed.
                Assert.Null(form.MergeProcessPresenterObj.Parent);
            }
        }

        [Fact]
        public void RefusedDemoCodeBuildsNoScreens()
        {
            // A refused code leaves ScanPresenterObj null and the window empty.
            using (MainForm form = new MainForm("DEMO", "999"))
            {
                Assert.Null(form.ScanPresenterObj);
                Assert.Empty(form.Controls);
            }
        }

        [Fact]
        public void ClosingAnsweredNoKeepsTheWindowOpen()
        {
            using (MainForm form = new MainForm("DEMO", "100"))
            {
                form.Show();
                // Answering No to the close prompt must cancel the close.
                AnswerNextAlert(DialogResult.No);
                form.Close();
                Assert.True(form.Visible);
            }
        }
    }
}
