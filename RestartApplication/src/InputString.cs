/*
 * Holds names and settings as public static strings that any class in the restarter can read or
 * change; the first five have initial values.
 */
using System;

namespace RestartApplication
{
    class InputString
    {
        /// <summary>
        /// Relative path, resolved against the working directory at startup.
        /// </summary>
        public static String DataFileName = "FenveTraDataFile.txt";
        public static String MT2Driver = "MT2Driver";
        public static String MT2_64 = "MT2_64";
        public static String TouchOptions = "TouchOptions_Core";
        public static String MT2Tuio = "MT2Tuio";
        /// <summary>
        /// These four have no initializer, so each stays null until some code assigns it.
        /// </summary>
        public static String MT264W;
        public static String MT264WAppTitle;
        public static String TuioHost;
        public static String TuioPort;
    }
}
