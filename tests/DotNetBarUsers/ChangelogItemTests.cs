/*
 * Checks how ChangelogItem lays out its notes text and sizes itself. Each item becomes either a
 * heading line set off by a blank line or a "- " bullet. The control's height follows its
 * expandable panel, and ExpandedChanged is raised on each change.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using StandaloneApplication.Controls;
using Xunit;

namespace Tests.DotNetBarUsers
{
    /// <summary>
    /// StandaloneApplication.Controls' changelog entry: headings for "Fix …", "Update …", "Patch …" items, bullets for the others,
    /// and its own height following the collapsible panel.
    /// </summary>
    public class ChangelogItemTests
    {
        private static string Notes(ChangelogItem item)
        {
            return item.Controls.Find("notes", true)[0].Text;
        }

        [Fact]
        public void PatchNotesBecomeHeadingsAndOtherItemsBullets()
        {
            using (ChangelogItem item = new ChangelogItem())
            {
                // As traced in the expected text, "Fix …", "update …" and "PATCH …" become
                // headings in any case, while "Fixed typo" stays a bullet, so "Fixed" does not
                // count as "Fix".
                item.ChangelogItems = new[] { "Fix crash on start", "empty list", "update table", "Fixed typo", "PATCH 2" };

                string nl = Environment.NewLine;
                Assert.Equal(nl + "Fix crash on start" + nl + "- empty list" + nl + nl + "update table" + nl + "- Fixed typo" + nl + nl + "PATCH 2" + nl,
                    Notes(item));
            }
        }

        [Fact]
        public void NullItemThrows()
        {
            using (ChangelogItem item = new ChangelogItem())
            {
                Assert.Throws<NullReferenceException>(() => item.ChangelogItems = new string[] { null });
            }
        }

        [Fact]
        public void HeightIsTheTitleWhenCollapsedAndTitlePlusNotesWhenExpanded()
        {
            using (ChangelogItem item = new ChangelogItem())
            {
                int raised = 0;
                item.ExpandedChanged += (s, e) => raised++;
                Control notes = item.Controls.Find("notes", true)[0];

                // Collapse leaves only the title row, 27 pixels high.
                item.Collapse();
                Assert.Equal(27, item.Height);

                // The designer's 27 + 95, as scaled to the machine's font.
                ((ExpandablePanel)item.Controls.Find("container", true)[0]).Expanded = true;
                Assert.Equal(27 + notes.Height, item.Height);
                Assert.True(notes.Height >= 95);
                // One event comes from the collapse and one from the expand.
                Assert.Equal(2, raised);
            }
        }
    }
}
