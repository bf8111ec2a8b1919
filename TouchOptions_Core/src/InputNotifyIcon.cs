namespace TouchOptions_Core
{
    /// <summary>
    /// The tray icon, created once by SendToSysTray and disposed by TouchOptionsApp.OnExit.
    /// </summary>
    class InputNotifyIcon
    {
        public static System.Windows.Forms.NotifyIcon thisIcon;
    }
}
