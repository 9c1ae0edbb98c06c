/*
 * A ribbon control that keeps a right-aligned logo bar on the selected tab's panel while ShowLogo
 * is true. Setup waits for the owning form: the first visibility change subscribes to the form's
 * Load event, and that handler runs PostInitialize once. PostInitialize hooks tab changes and
 * places the bar for the first time. UpdateLogo creates the bar and its two items on first use,
 * then moves the bar from the previous tab panel to the current one. The tab that holds the bar is
 * tracked in lastTab.
 */
using System;
using System.Windows.Forms;
using CysavexFormsLocalization.Controls;
using DevComponents.DotNetBar;

namespace TalneVo.Controls
{
	public class CysavexIdRibbonControl : LanguagesRibbonControl
	{
		/// <summary>
		/// Tab whose panel currently holds the logo bar; null while the bar is not placed.
		/// </summary>
		RibbonTabItem lastTab = null;

		private RibbonBar logoBar;
		LogoButton logoButton;
		LogoEvrimex logoButtonEvrimex;

		bool initialized = false;
		bool subbedToLoad = false;

		bool showLogo = true;

		public CysavexIdRibbonControl()
		{
			VisibleChanged += (s, e) => {
				// subbedToLoad stops a second Load subscription if visibility toggles before the
				// form loads.
				if (!initialized && !subbedToLoad) {
					subbedToLoad = true;
					FindForm().Load += OwningFormLoaded;
				}
			};
		}

		void OwningFormLoaded(object sender, EventArgs e)
		{
			PostInitialize();
			// Unsubscribing keeps later Load events from running PostInitialize again.
			FindForm ().Load -= OwningFormLoaded;
		}

		[System.ComponentModel.Browsable(true)]
		public bool ShowLogo
		{
			get
			{
				return showLogo;
			}
			set
			{
				showLogo = value;
				UpdateLogo ();
			}
		}

		void UpdateLogo()
		{
			SuspendLayout ();
			if (ShowLogo) {
				var tab = this.SelectedRibbonTabItem;
				// Nothing moves when the bar already sits on the selected tab.
				if (lastTab != tab) {
					if (logoBar == null) {
						logoBar = new RibbonBar
						{
							LicenseKey = DotNetBarInfo.LicenseKey,
							Text = "",
							AutoOverflowEnabled = false,
							ResizeItemsToFit = false,
							Left = 1000,
							HorizontalItemAlignment = eHorizontalItemsAlignment.Right
						};
					}

					if (logoButtonEvrimex == null) {
						logoButtonEvrimex = new LogoEvrimex ();
						logoBar.Items.Add (logoButtonEvrimex);
					}

					if (logoButton == null) {
						logoButton = new LogoButton ();
						logoBar.Items.Add (logoButton);
					}

					if (lastTab != null && lastTab.Panel != null) {
						lastTab.Panel.Controls.Remove (logoBar);
						// The previous panel gets back its normal layout once the bar leaves it.
						lastTab.Panel.StretchLastRibbonBar = false;
					}

					if (tab != null && tab.Panel != null) {
						logoBar.Left = 1000;
						// The bar is added last, so stretching the last ribbon bar makes it fill
						// the leftover width, with its items aligned right.
						tab.Panel.StretchLastRibbonBar = true;
						tab.Panel.Controls.Add (logoBar);
					}
				}
				lastTab = tab;
			} else if (lastTab != null) {
				// Hiding only detaches the bar, so the bar and its items are kept for reuse.
				lastTab.Panel.Controls.Remove (logoBar);
				lastTab = null;
			}

			ResumeLayout ();
			RecalcLayout ();
			PerformLayout ();
		}

		public virtual void PostInitialize()
		{
			// Each call adds another handler; the form Load path calls this once.
			this.SelectedRibbonTabChanged += (s, e) => {
				if (ShowLogo) {
					UpdateLogo ();
				}
			};
			UpdateLogo ();
			initialized = true;
		}

		public new void PerformLayout()
		{
			base.PerformLayout ();
		}

		void ActiveTabPanelChanged()
		{

		}
	}
}
