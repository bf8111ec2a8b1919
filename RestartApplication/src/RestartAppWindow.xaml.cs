/*
 * Hidden window whose constructor runs the whole restart through ReadFromFile.Restart on
 * InputString.DataFileName and then closes itself.
 */
using System.Diagnostics;
using System.Windows;

namespace RestartApplication
{
    public partial class RestartAppWindow : Window
    {
        private int i = 0;
        public RestartAppWindow()
        {
            InitializeComponent();
            Hide();
            foreach (Process p in Process.GetProcessesByName("RestartApplication"))
                i++;
            RFF.Restart(InputString.DataFileName);
            Close();
        }
        /// <summary>
        /// Field initializers run before the constructor body, so RFF is already set when Restart
        /// is called.
        /// </summary>
        private ReadFromFile RFF = ReadFromFile.Instance;
    }

    //Input class for integer variables
    public class InputInt
    {
        public const int SW_RESTORE = 9;
        public static int BeforeApplicationTitleCount;
        public static int BeforeTuioDetailsCount;
    }
}
