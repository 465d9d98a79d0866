namespace CursorGuardRail;

internal static class Program
{
    [STAThread]
    static void Main()
    {
        // Per-monitor DPI awareness must be set before any window is created, or the call has no
        // effect.
#if NET
        Application.SetHighDpiMode(HighDpiMode.PerMonitorV2);
#endif
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainForm());
    }
}
