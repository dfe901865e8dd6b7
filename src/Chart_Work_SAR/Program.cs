/*
 * Enables visual styles, then runs the main window's message loop on a single-threaded apartment
 * thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace Chart_Work_SAR
{
    static class Program
    {
        /// <summary>
        /// Runs the main window
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
