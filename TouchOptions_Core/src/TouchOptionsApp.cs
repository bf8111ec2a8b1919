/*
 * WPF application class that builds the main TouchOptions_Core object at startup, hides and
 * disposes the tray icon at exit, and through Invoke brings the main window back to the front.
 */
using System;






using System.Windows;



using System.Windows.Controls;

using Microsoft.VisualBasic;



namespace TouchOptions_Core
{
    public class TouchOptionsApp : System.Windows.Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {

            new TouchOptions_Core();

            try
            {
                // Startup errors from the base class are shown as a message, not passed on.
                base.OnStartup(e);
            }
            catch (Exception exc)
            {
                System.Windows.MessageBox.Show(exc.Message);
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // Hiding the icon before Dispose removes it from the notification area at exit. The
            // icon is null when the window was never minimized.
            if (InputNotifyIcon.thisIcon == null)
                return;
            InputNotifyIcon.thisIcon.Visible = false;
            InputNotifyIcon.thisIcon.Dispose();
            InputNotifyIcon.thisIcon.Icon=null;
            
        }

        public void Invoke()
        {
            try
            {
                MainWindow.Activate();

                MainWindow.Show();

                MainWindow.Topmost = true;

            }


            catch (Exception exc)
            {

                System.Windows.MessageBox.Show(exc.Message);

            }
            // Runs after the try block, so the window is set back to normal size even when showing
            // it failed.
            MainWindow.WindowState = System.Windows.WindowState.Normal;

        }
    }
}
