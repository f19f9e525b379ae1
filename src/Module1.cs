using cviko5;
using System;
using System.Windows.Forms;

internal partial class Module1
{
    [STAThread]
    internal static int Main(string[] args)
    {
        int result = 0;
        // Visual styles and text rendering must be set before any window is created.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        // Blocks until the main window closes.
        Application.Run((Form)new Form_main());
        result = 0;
        return result;
    }
}
