/*
 * Progress dialog that can only be created through Construct. Every property setter stores its
 * value and then calls UpdateProgress, which moves to the UI thread when needed, so a worker
 * thread can set properties directly. Dispose moves to the UI thread in the same way.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace ApplicationShared.Views
{
    public partial class BusyProgressForm : Office2007Form
    {
        #region Fields

        private BusyProgressForm()
        {
            InitializeComponent();
        }

        private bool __progressInPercentage;

        private int __progress;
        /// <summary>
        /// The default of 100 is replaced by Construct, whose maximum parameter defaults to 0.
        /// </summary>
        private int __maximum = 100;
        private string __description;

        #endregion

        #region Properties

        public bool ProgressInPercentage
        {
            get { return __progressInPercentage; }
            set
            {
                __progressInPercentage = value;
                UpdateProgress();
            }
        }

        public int Progress
        {
            get { return __progress; }
            set
            {
                __progress = value;
                UpdateProgress();
            }
        }

        public int Maximum
        {
            get { return __maximum; }
            set
            {
                __maximum = value;
                UpdateProgress();
            }
        }

        public string Description
        {
            get { return __description; }
            set
            {
                __description = value;
                UpdateProgress();
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Invoke blocks the calling worker until the UI thread has finished the redraw.
        /// </summary>
        private void UpdateProgress()
        {
            if (InvokeRequired)
            {
                // This is a worker thread so delegate the task.
                this.Invoke(new MethodInvoker(() => { UpdateProgress(); }));
                return;
            }

            pgbProgress.Value = Progress;
            // When Progress is above Maximum, the bar's maximum is raised to Progress and the bar
            // switches to marquee. Example: after Construct("Loading"), Maximum is 0, so Progress
            // = 5 gives a marquee bar and the label "5".
            pgbProgress.Maximum = (Maximum < Progress) ? Progress : Maximum;

            eProgressItemType currentType = (Maximum < Progress) ? eProgressItemType.Marquee : eProgressItemType.Standard;
            if (pgbProgress.ProgressType != currentType)
            {
                pgbProgress.ProgressType = currentType;
            }
            
            lblDescription.Text = Description;
            // With Progress 25 and Maximum 200, the label reads "12.5%" in percentage mode and "25
            // / 200" otherwise.
            lblProgress.Text = (Maximum < Progress)
                ? string.Format("{0}", Progress)
                : (ProgressInPercentage)
                    ? string.Format("{0:0.0}%", (double)Progress / Maximum * 100.0)
                    : string.Format("{0} / {1}", Progress, Maximum);
        }

        public static BusyProgressForm Construct(string description, int maximum = 0)
        {
            // The initializer sets Description and then Maximum, and each setter redraws the
            // controls before the form is shown.
            return new BusyProgressForm() { Description = description, Maximum = maximum };
        }

        /// <summary>
        /// Because it is declared with new rather than override, this method runs only when called
        /// through a BusyProgressForm reference.
        /// </summary>
        public new void Dispose()
        {
            if (InvokeRequired)
            {
                // This is a worker thread so delegate the task.
                this.Invoke(new MethodInvoker(()=> { Dispose(); }));
                return;
            }
            base.Dispose();
        }
        #endregion


    }
}
