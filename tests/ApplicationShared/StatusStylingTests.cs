/*
 * Checks that StatusStyling colours its label by status name in any case, keeps the first style
 * added for a name, and puts back the label's starting colours for an unknown status.
 */
using System.Drawing;
using System.Windows.Forms;
using ApplicationShared.Utilities;
using Xunit;

namespace Tests.ApplicationShared
{
    public class StatusStylingTests
    {
        [Fact]
        public void NamesMatchInAnyCaseAndUnknownFallsBackToDefault()
        {
            Label label = new Label { ForeColor = Color.Black, BackColor = Color.WhiteSmoke };
            StatusStyling styling = new StatusStyling(label);
            styling.AddStyle("connected", Color.Black, Color.FromArgb(127, 255, 127));
            // This name differs from the first only in case, and the asserts below show it does
            // not replace the first style's colours.
            styling.AddStyle("CONNECTED", Color.Red, Color.Red);

            styling.Update("Connected");
            Assert.Equal(Color.FromArgb(127, 255, 127), label.BackColor);
            Assert.Equal(Color.Black, label.ForeColor);

            styling.Update("no such status");
            Assert.Equal(Color.WhiteSmoke, label.BackColor);
        }
    }
}
