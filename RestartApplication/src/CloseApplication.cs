/*
 * Singleton that waits until no process is running under the given name or under the names in
 * InputString.TouchOptions and InputString.MT2Tuio. It then starts the application again through
 * RestartApplications and clears InputBool.Restarted64. Errors are shown in a message box.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;

namespace RestartApplication
{
    public sealed class CloseApplication
    {
        
        private KillApplication KA = KillApplication.Instance;
        private RestartApplications RA = RestartApplications.Instance;
        private static readonly CloseApplication _instance = new CloseApplication();
        public static CloseApplication Instance
        {
            get
            {
                return _instance;
            }
        }
        public void CheckAndCloseApp(String AppName)
        {
            try
            {
                // Polls every 10 ms with no time limit, so the calling thread blocks until all
                // three process lists are empty at the same check.
                while (true)
                {

                    Process[] ApplicationName = Process.GetProcessesByName(AppName);
                    Process[] TouchOptions = Process.GetProcessesByName(InputString.TouchOptions);
                    Process[] Tuio = Process.GetProcessesByName(InputString.MT2Tuio);
                    if (ApplicationName.Length == 0 && TouchOptions.Length == 0 && Tuio.Length == 0)
                        break;
                    else
                        Thread.Sleep(10);
                }
                RA.RestartApp(AppName);
                // Runs even when starting fails, because RestartApp catches its own exceptions.
                InputBool.Restarted64 = false;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
