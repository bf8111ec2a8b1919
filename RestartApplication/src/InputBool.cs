namespace RestartApplication
{
    //Input class for boolean variables
    class InputBool
    {
        public static bool Restarted64Win7;
        public static bool Restarted64;
        public static bool Restarted80;
    }
}
