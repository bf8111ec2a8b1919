using System;
using System.Diagnostics;

namespace TouchOptions_Core
{
    /// <summary>
    /// Singleton that starts and kills processes; failures are shown in a message box, not thrown.
    /// </summary>
    public sealed class AppStartClose
    {
        private static readonly AppStartClose _instance = new AppStartClose();

        public static AppStartClose Instance
        {
            get { return _instance; }
         }

        // Start an application
        public void StartApp(string AppName, string Arguments)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo(); // Process start info
                startInfo.FileName = AppName; // Start the application 
                startInfo.Arguments = Arguments; 
                // With the .NET Framework default UseShellExecute of true, FileName may be a
                // document as well as a program.
                Process.Start(startInfo); // Start the process
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString()); // Show the error message.
            }
        }

        // Kill an application 
        public void KillApp(string AppName)
        {
            // The name must be without ".exe". Every match is killed, and one failure does not
            // stop the rest.
            Process[] myProcesses = Process.GetProcessesByName(AppName); // Retrieve an process with the application name.

            foreach (Process MyProcess in myProcesses)
            {
                try
                {
                    MyProcess.Kill(); // Kill application
                }
                catch (Exception ex)
                {
                    System.Windows.MessageBox.Show(ex.ToString());
                }

            }
        }

    }
}
