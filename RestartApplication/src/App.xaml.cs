/*
 * Declares the WPF application class and a shared static window handle.
 */
using System;
using System.Windows;

namespace RestartApplication
{
    public partial class App : Application
    {
    }
    class InputIntptr
    {
        public static IntPtr hWnd;
    }
}
