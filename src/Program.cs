/*
 * Runs the main form on a message loop, then exits with code zero.
 */
using cviko5;
using System;
using System.Windows.Forms;

internal class Program
{
    [STAThread]
    internal static int Main(string[] args)
    {
        Application.EnableVisualStyles();
        // This must run before any window is created, or it throws.
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new Form_main());
        return 0;
    }
}
