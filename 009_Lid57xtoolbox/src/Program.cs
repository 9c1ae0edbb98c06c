using System;
using System.Windows.Forms;

namespace Lid57x_toolbox
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles(); 
            // SetCompatibleTextRenderingDefault must run before any window is created, or it
            // throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Toolbox());
        }
    }
}
