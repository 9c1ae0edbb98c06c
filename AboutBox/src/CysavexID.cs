using System;
using System.Reflection;
using System.Windows.Forms;

namespace AboutBox
{
    /// <summary>
    /// The about window of the suite's programs: names the running program, its version and the maker.
    /// </summary>
    public partial class CysavexID : Form
    {
        public CysavexID()
        {
            InitializeComponent();
            AssemblyName program = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName();
            this.lblProduct.Text = program.Name + " " + program.Version;
        }

        private void OkButtonClicked(object sender, EventArgs e)
        {
            Close();
        }
    }
}
