/*
 * Declares the Win32 SendInput import that MouseMoveXY uses to send mouse input.
 */
namespace TouchOptions_Core
{
   internal class User32
    {
        [System.Runtime.InteropServices.DllImport("User32.dll")]

        extern public static uint SendInput(uint nInputs, Input[] pInputs, int cbSize);

        private User32()
        { }
    }
}
