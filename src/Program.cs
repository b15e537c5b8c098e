/*
 * Turns on visual styles, sets the default text rendering, then runs the frmSANET window until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace SNAP_WIN
{
    static class Program
    {
        /// <summary>
        /// Starts the launcher window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmSANET());
        }
    }
}
