/*
 * Drives the busy dialog through its Progress, Maximum and ProgressInPercentage properties and
 * reads the results from its named child controls. The text shows "done / max" or a percentage
 * with one decimal, and a count past Maximum turns the bar into a marquee whose Maximum holds the
 * count.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using ApplicationShared.Views;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace Tests.DotNetBarUsers
{
    /// <summary>ApplicationShared's busy dialog: its progress text and bar for a count, a percentage and a count past Maximum.</summary>
    public class BusyProgressFormTests
    {
        private static string ProgressText(BusyProgressForm form)
        {
            // Find with true also searches nested controls, and indexing [0] throws if no control
            // has that designer name.
            return form.Controls.Find("lblProgress", true)[0].Text;
        }

        private static ProgressBarX Bar(BusyProgressForm form)
        {
            return (ProgressBarX)form.Controls.Find("pgbProgress", true)[0];
        }

        public BusyProgressFormTests()
        {
            // The expected texts use a point as decimal separator, which the invariant culture
            // gives.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void ShowsCountOfMaximumOrPercentage()
        {
            using (BusyProgressForm form = BusyProgressForm.Construct("Uploading", 200))
            {
                form.Progress = 25;
                Assert.Equal("25 / 200", ProgressText(form));
                Assert.Equal("Uploading", form.Controls.Find("lblDescription", true)[0].Text);

                form.ProgressInPercentage = true;
                // 25 of 200 is 12.5%.
                Assert.Equal("12.5%", ProgressText(form));
                Assert.Equal(eProgressItemType.Standard, Bar(form).ProgressType);
            }
        }

        [Fact]
        public void ProgressPastMaximumShowsMarqueeAndBareCount()
        {
            using (BusyProgressForm form = BusyProgressForm.Construct("Loading"))
            {
                form.ProgressInPercentage = true;
                form.Progress = 150;
                Assert.Equal("150", ProgressText(form));
                Assert.Equal(eProgressItemType.Marquee, Bar(form).ProgressType);
                Assert.Equal(150, Bar(form).Maximum);

                // Once Maximum is raised above the count, 150 of 300 shows as 50.0% and the bar
                // goes back to standard.
                form.Maximum = 300;
                Assert.Equal("50.0%", ProgressText(form));
                Assert.Equal(eProgressItemType.Standard, Bar(form).ProgressType);
            }
        }
    }
}
