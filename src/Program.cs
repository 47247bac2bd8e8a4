/*
 * Runs MainForm with visual styles on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace Tek6
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
