using System;
using System.Runtime.InteropServices;

namespace RestartApplication
{
    /// <summary>
    /// P/Invoke declaration for user32, used by BringToForeground.
    /// </summary>
    public sealed class importingDll
    {
        // Bring the window to the front
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
