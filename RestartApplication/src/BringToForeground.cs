/*
 * Singleton that passes the handle stored in InputIntptr.hWnd to importingDll.SetForegroundWindow,
 * showing any exception in a message box instead of letting it escape.
 */
using System;
using System.Windows;

namespace RestartApplication
{
    public sealed class BringToForeground
    {
        private static readonly BringToForeground _instance = new BringToForeground();
        public static BringToForeground Instance
        {
            get
            {
                return _instance;
            }
        }
        public void ForegroundWindow(String AppName)
        {
            try
            {
                importingDll.SetForegroundWindow(InputIntptr.hWnd);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
