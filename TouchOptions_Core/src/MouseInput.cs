using System;

namespace TouchOptions_Core
{
    /// <summary>
    /// Win32 INPUT for a mouse event, as sent by User32.SendInput; type is INPUT.MOUSE.
    /// </summary>
    internal struct Input
    {
        public int type;
        public MouseInput mi;
    }

    /// <summary>
    /// Win32 MOUSEINPUT: flags are MOUSEEVENTF bits, mouseData carries the wheel amount.
    /// </summary>
    internal struct MouseInput
    {
        public int dx;
        public int dy;
        public int mouseData;
        public int dwFlags;
        public IntPtr time;
        public IntPtr dwExtraInfo;
    }
}
