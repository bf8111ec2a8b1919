namespace TouchOptions_Core
{
    /// <summary>
    /// Win32 values: mouse input type, arrow cursor id, reload-cursors action.
    /// </summary>
    class INPUT
    {
        public const int MOUSE = 0;
        public INPUT(){
        }
        public static uint IDC_ARROW = 32512;// Id of the standard arrow cursor
        public static uint SPI_SETCURSORS = 0x0057;
    }

}
