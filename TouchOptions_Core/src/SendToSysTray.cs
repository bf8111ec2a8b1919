using System;
using System.Linq;
using MT2TouchOptions_Core.Properties;

namespace TouchOptions_Core
{
    /// <summary>
    /// Hides the WPF window to the tray, or keeps it shown when DontMinimize is set.
    /// </summary>
    public static class SendToSysTray
    {
        public static void Send(System.Windows.Window window)
        {
            // The instance is not stored; the StateChanged handler attached to the window keeps it
            // alive.
            new SendOnce(window);
        }

        // Send to system tray
        class SendOnce
        {
            System.Windows.Window thisWindow;

            public SendOnce(System.Windows.Window window)
            {
                thisWindow = window;
                if (InputBool.DontMinimize == false)
                    window.Hide();
                else
                    window.Show();

                // Only a window that is already minimized gets the tray icon now; otherwise this
                // waits for the next state change.
                if (thisWindow.WindowState == System.Windows.WindowState.Minimized)
                {
                    SetIcon();
                    SetWindow();
                }

                // From here on, every minimize or restore updates the tray icon and the taskbar
                // entry.
                thisWindow.StateChanged += new EventHandler(thisWindow_StateChanged);
            }

            private void thisWindow_StateChanged(object sender, EventArgs e)
            {
                SetIcon();
                SetWindow();
            }

            // Restore the window from the system tray 
            // when the icon is clicked on.
            private void CurrentIcon_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                //If the window state is Normal show it on top
                if (thisWindow.WindowState == System.Windows.WindowState.Normal)
                {
                    // Clearing Minimized makes the next minimize show the balloon tip again.
                    InputBool.Minimized = false;
                    thisWindow.Topmost = true;
                    thisWindow.ShowInTaskbar = true;
                    thisWindow.Show();
                }
                //If the window state is not Normal, then the window
                //will be shown normal and brought to front 
                else
                {
                    InputBool.Minimized = false;
                    thisWindow.WindowState = System.Windows.WindowState.Normal; // Restore the window
                    thisWindow.ShowInTaskbar = true; 
                    thisWindow.Topmost = true; // Bring the window to front
                    thisWindow.Show(); // Show the Window
                }
            }

            // Set the Touch Options icon
            private void SetIcon()
            {
                try
                {
                    //If the NotifyIcon object is null, set the icon the Notifyicon
                    //object one time. Else, the next time this function is called 
                    //the old NotifyIcon object is used for re-appearing the icon.

                    if (InputNotifyIcon.thisIcon == null)
                    {
                        // Created once and kept in a static, so later calls reuse the same tray
                        // icon.
                        InputNotifyIcon.thisIcon = new System.Windows.Forms.NotifyIcon();
                        InputNotifyIcon.thisIcon.Icon = Resources.fingerprint;

                        //Add a Mouse Click event to the icon, once with the icon.
                        InputNotifyIcon.thisIcon.MouseClick +=
                            new System.Windows.Forms.MouseEventHandler(CurrentIcon_MouseClick);
                    }

                    InputNotifyIcon.thisIcon.Text = InputString.TouchOptions; // Text on hover
                }

                catch (Exception ex)
                {
                    // Errors are shown instead of thrown, so a failed icon setup does not stop the
                    // state change.
                    System.Windows.MessageBox.Show(ex.ToString());
                }
            }

            // Set the window.
            private void SetWindow()
            {
                try
                {
                    // The taskbar entry and the tray icon never show together: minimized shows
                    // only the tray icon.
                    thisWindow.ShowInTaskbar = !(thisWindow.WindowState == System.Windows.WindowState.Minimized);
                    InputNotifyIcon.thisIcon.Visible = (thisWindow.WindowState == System.Windows.WindowState.Minimized);

                    //If the thisWindow.WindowState is Minimized then InputNotifyIcon.Visible = true.
                    //else then InputNotifyIcon.Visible = false.

                    //If the thisWindow.WindowState is Minimized, then balloontip is shown (if the 
                    //InputBool.Minimize is false.(meaning the program is not coming from the Minimize state))

                    if (thisWindow.WindowState == System.Windows.WindowState.Minimized)
                    {
                        if (InputBool.Minimized == false)
                        {
                            // The timeout is given in milliseconds.
                            InputNotifyIcon.thisIcon.ShowBalloonTip(InputInt.SysTrayBallonTime, null, InputString.TouchOptions,
                                System.Windows.Forms.ToolTipIcon.None);
                        }
                        else
                        {
                            // When the window comes back from the minimized state, the tip shows
                            // only when flag is 2.
                            if (InputInt.flag == InputInt.SingleTouchInput2)
                            {
                                InputNotifyIcon.thisIcon.ShowBalloonTip(InputInt.SysTrayBallonTime, null, InputString.TouchOptions,
                                    System.Windows.Forms.ToolTipIcon.None);
                            }
                        }
                    }
                }

                catch (Exception ex)
                {
                    System.Windows.MessageBox.Show(ex.ToString());
                }
            }
        }
    }
}
