/*
 * Static handle fields; FlagSetting caches the shared-memory mapping in handleToMyTouch.
 */
using System;

namespace TouchOptions_Core
{
    class InputIntptr
    {
        public static IntPtr handleToSM;
        public static IntPtr handleToMyTouch;
    }
}
