/*
 * Places the ribbon control on a form, with tabs added by AddTab. It checks that the bar holding
 * both logo items sits on the selected tab's panel and follows ShowLogo. It also checks that a
 * language button sets the thread's cultures before raising LanguageButtonClick. Clicks go through
 * the item's non-public PerformClick, called by reflection.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CysavexFormsLocalization.Controls;
using DevComponents.DotNetBar;
using TalneVo.Controls;
using Xunit;

namespace Tests.Localization
{
    /// <summary>
    /// The ribbon of the suite's main windows: the logo bar on the selected tab, and the language buttons.
    /// </summary>
    public class CysavexIdRibbonTests
    {
        private static RibbonTabItem AddTab(RibbonControl ribbon, string text)
        {
            // The panel goes into the ribbon's controls and the tab into its items; the tab's
            // Panel property links the two.
            var panel = new RibbonPanel();
            var tab = new RibbonTabItem { Text = text, Panel = panel };
            ribbon.Controls.Add(panel);
            ribbon.Items.Add(tab);
            return tab;
        }

        private static bool HasLogo(RibbonTabItem tab)
        {
            // True when any ribbon bar on the tab's panel holds both a LogoButton and a
            // LogoEvrimex item.
            return tab.Panel.Controls.OfType<RibbonBar>().Any(bar => bar.Items.OfType<LogoButton>().Any() && bar.Items.OfType<LogoEvrimex>().Any());
        }

        /// <summary>A click on the item, as the ribbon passes it on from the mouse.</summary>
        internal static void Click(BaseItem item)
        {
            typeof(BaseItem).GetMethod("PerformClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, null);
        }

        [Fact]
        public void LogoBarFollowsTheSelectedTabAndShowLogoTakesItOff()
        {
            using (var form = new Form())
            {
                var ribbon = new CysavexIdRibbonControl { Dock = DockStyle.Top };
                RibbonTabItem home = AddTab(ribbon, "Home");
                RibbonTabItem reader = AddTab(ribbon, "Reader");
                form.Controls.Add(ribbon);
                form.Show();
                // One round of pumped messages after Show, before the first tab is checked.
                Application.DoEvents();

                Assert.True(HasLogo(home));
                // Checking another tab moves the logo bar at once, with no pumping in between.
                reader.Checked = true;
                Assert.False(HasLogo(home));
                Assert.True(HasLogo(reader));

                // Setting ShowLogo to false removes the bar from the selected tab; setting it back
                // to true restores it there.
                ribbon.ShowLogo = false;
                Assert.False(HasLogo(reader));
                ribbon.ShowLogo = true;
                Assert.True(HasLogo(reader));
            }
        }

        [Fact]
        public void LanguageClickSetsTheCultureBeforeItIsAnnounced()
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // Each listed language gets a button, found here by its text "NL" for nl-NL.
                var ribbon = new CysavexIdRibbonControl { Languages = new[] { "en-GB", "nl-NL" } };
                string announced = null, cultureThen = null;
                ribbon.LanguageButtonClick += (s, e) =>
                {
                    announced = e.Language;
                    // Read inside the handler, so it captures the cultures at the moment the event
                    // is raised.
                    cultureThen = Thread.CurrentThread.CurrentCulture.Name + "/" + Thread.CurrentThread.CurrentUICulture.Name;
                };

                Click(ribbon.Items.OfType<ButtonItem>().Single(b => b.Text == "NL"));

                Assert.Equal("nl-NL", announced);
                Assert.Equal("nl-NL/nl-NL", cultureThen);
                // A language not in the list is refused with false; a listed one returns true and
                // sets the UI culture.
                Assert.False(ribbon.OverrideFormLanguage("de-DE"));
                Assert.True(ribbon.OverrideFormLanguage("en-GB"));
                Assert.Equal("en-GB", Thread.CurrentThread.CurrentUICulture.Name);
            }
            finally
            {
                // Restores this thread's cultures and clears the process-wide defaults, so later
                // tests run under the culture they started with.
                Thread.CurrentThread.CurrentCulture = before;
                Thread.CurrentThread.CurrentUICulture = before;
                CultureInfo.DefaultThreadCurrentCulture = null;
                CultureInfo.DefaultThreadCurrentUICulture = null;
            }
        }
    }
}
