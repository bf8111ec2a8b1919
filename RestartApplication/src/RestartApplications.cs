/*
 * Singleton that starts a program by name or path with Process.Start. On failure it shows the name
 * and then the exception in two message boxes rather than throwing.
 */
using System;
using System.Diagnostics;
using System.Windows;

namespace RestartApplication
{
    public sealed class RestartApplications
    {
        private static readonly RestartApplications _instance = new RestartApplications();
        public static RestartApplications Instance
        {
            get
            {
                return _instance;
            }
        }
        BringToForeground BToF = BringToForeground.Instance;
        private ReadFromFile RFF = ReadFromFile.Instance;
        public void RestartApp(String AppName)
        {
            try
            {
                // AppName is used as the file to start, with default start settings and no
                // arguments.
                ProcessStartInfo StartInfo = new ProcessStartInfo(AppName);
                Process.Start(StartInfo);
            }
            catch(Exception ex)
            {
                MessageBox.Show(AppName.ToString());
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
