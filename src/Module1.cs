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

    internal static double sin(double x) { return Math.Sin(x); }
    internal static double cos(double x) { return Math.Cos(x); }
    internal static double tan(double x) { return Math.Tan(x); }
    internal static double sqrt(double x) { return Math.Sqrt(x); }
    internal static double fabs(double x) { return Math.Abs(x); }
    internal static int abs(int x) { return Math.Abs(x); }
    internal static double abs(double x) { return Math.Abs(x); }
}
