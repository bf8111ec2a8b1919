/*
 * Singleton that does not end a process itself; it waits for a given process to exit and shows a
 * warning in a message box if it is still running.
 */
using System;
using System.Diagnostics;
using System.Windows;

namespace RestartApplication
{
    public sealed class KillApplication
    {
        private static readonly KillApplication _instance = new KillApplication();
        public static KillApplication Instance
        {
            get
            {
                return _instance;
            }
        }
        public void killApp(Process ProcessName)
        {
            try
            {
                // Returns on exit or after one second, whichever comes first.
                ProcessName.WaitForExit(1000);
                if (!ProcessName.HasExited)
                    MessageBox.Show("Application Not yet killed");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
