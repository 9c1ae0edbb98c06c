/*
 * Toast-style message box that slides open by growing its height, waits, then shrinks and closes.
 * ShowPopup builds it, can embed it as a child control of a parent form, and removes and disposes
 * it once it closes. tmrSlide changes the height by 5 pixels per tick, and tmrCloseDelay later
 * sets opening to false so the same tick handler starts shrinking instead.
 */
namespace ApplicationShared.Views
{
    using DevComponents.DotNetBar;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class PopupForm : Office2007RibbonForm
    {
        private string message = "";
        /// <summary>
        /// Shared between the two timer handlers and flipped only once, by CloseDelay_Tick.
        /// </summary>
        private bool opening = true;
        private const int SLIDE_STEP_SIZE = 5; //Pixels
        /// <summary>
        /// Set only by ShowPopup; when it is null, Center uses the screen instead.
        /// </summary>
        private Form parent;

        public PopupForm(string message)
        {
            InitializeComponent();
            this.message = message;
            this.lblMessage.Text = message;
        }

        /// <summary>
        /// Shows the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="parent">The parent form.</param>
        public static void ShowPopup(string message, Form parent = null)
        {
            PopupForm popup = new PopupForm(message);

            if (parent != null)
            {
                // A form must stop being top-level before it can be added to another control's
                // Controls collection.
                popup.TopLevel = false;
                popup.TopMost = true;

                parent.Controls.Add(popup);
                popup.BringToFront();  
                popup.parent = parent;
            }

            popup.StartPopup();
            // Attaching the handler after StartPopup still works, because closing happens only on
            // a later timer tick.
            popup.FormClosed += (s, e) =>
            {
                if (popup.parent != null)
                {
                    popup.parent.Controls.Remove(popup);
                }
                popup.Dispose();
            };
        }

        public void StartPopup()
        {
            this.Show();
            this.Height = 0;
            Center();
            tmrCloseDelay.Start();
            tmrSlide.Start();
        }

        private void CloseDelay_Tick(object sender, EventArgs e)
        {
            opening = false;
            tmrSlide.Start();
        }

        private void Slide_Tick(object sender, EventArgs e)
        {
            if (opening)
            {
                if (this.Height < this.MaximumSize.Height)
                {
                    // Snaps to the maximum instead of overshooting: at height 119 with a maximum
                    // of 121, 119 > 116, so the height becomes 121 rather than 124.
                    if (this.Height > (this.MaximumSize.Height - SLIDE_STEP_SIZE))
                    {
                        this.Height = this.MaximumSize.Height;
                    }
                    else
                    {
                        this.Height = this.Height + SLIDE_STEP_SIZE;
                        tmrSlide.Start();
                    }
                }
            }

            // Shrinks 5 pixels per tick until the height reaches MinimumSize.Height, then Close
            // fires FormClosed and the cleanup in ShowPopup.
            if (!opening)
            {
                if (this.Height <= this.MinimumSize.Height)
                {
                    this.Close();
                }
                else
                {
                    this.Height = this.Height - SLIDE_STEP_SIZE;
                    tmrSlide.Start();
                }
            }
        }

        /// <summary>
        /// Height changes on every slide tick, so the popup is re-centred each time to grow and
        /// shrink around its midpoint.
        /// </summary>
        private void PopupForm_Resize(object sender, EventArgs e)
        {
            Center();
        }

        private void Center()
        {
            if (parent != null)
            {
                // When embedded, Location is in the parent's coordinates, so centring uses only
                // the parent's size.
                this.Location = new Point((parent.Width / 2) - (this.Width / 2), (parent.Height / 2) - (this.Height / 2));
            } else
            {
                this.CenterToScreen();
            }
        }
    }
}
