using System;
using System.Runtime.InteropServices;

namespace JaldeNia.UI
{
    public static class DpiAwareness
    {
        // DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2
        private static readonly IntPtr PerMonitorAwareV2 = new IntPtr(-4);

        [DllImport("user32.dll")]
        private static extern IntPtr SetThreadDpiAwarenessContext(IntPtr dpiContext);

        // Makes the calling thread per-monitor DPI aware, so that the windows and message boxes it
        // opens are scaled for the monitor they are on. Where user32 or the entry point is missing
        // (Mono, Windows before 10 version 1607) nothing changes.
        public static void SetCorrectThreadDpiAwarenessContext()
        {
            try
            {
                SetThreadDpiAwarenessContext(PerMonitorAwareV2);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }
}
