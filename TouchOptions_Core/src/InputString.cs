using System;

namespace TouchOptions_Core
{
    /// <summary>
    /// Settings file values, with the defaults that RestartApplication writes to a new file.
    /// </summary>
    class InputString
    {
        public static String line = "1";                                            //Line 1: the mode, parsed by SetFlag

        public static String MT2_64 = "MT2_64";

        public static String TouchOptions = "TouchOptions_Core";

        public static String TuioApplication = "MT2Tuio";

        public static String TuioHost = "127.0.0.1";

        public static String tempTuioPort = "3333";

        public static String HideWindow = "0";
    }
}
