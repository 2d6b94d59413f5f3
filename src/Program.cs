using System;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        // Mono cannot run a form that closes in its own Load with Application.Run.
        new LauncherForm().ShowDialog();
    }
}
