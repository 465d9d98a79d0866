using System;
using System.Diagnostics;

namespace ObveTec.Diagnostics
{
    public static class Process
    {
        /// <summary>
        /// Opens a file or address with the desktop's handler: the shell on Windows, xdg-open
        /// elsewhere, as Mono's shell execute cannot open an address there.
        /// </summary>
        public static void Execute(string path)
        {
            var startInfo = Environment.OSVersion.Platform == PlatformID.Win32NT
                ? new ProcessStartInfo(path) { UseShellExecute = true }
                : new ProcessStartInfo("xdg-open", "\"" + path + "\"") { UseShellExecute = false };
            System.Diagnostics.Process.Start(startInfo)?.Dispose();
        }
    }
}
