using System.Threading;
using System.Windows;

namespace TouchOptions_Core
{
    /// <summary>
    /// Main window: reads the settings, maps the touch samples, starts the touch loop and goes to
    /// the tray.
    /// </summary>
    public partial class TouchOptions_Core : Window
    {
        private FileReadWrite FRW = FileReadWrite.Instance;
        private SharedMemory SM = SharedMemory.Instance;
        private runningThreads RT = runningThreads.Instance;

        public unsafe TouchOptions_Core()
        {
            InitializeComponent();
            InputInt.flag = FRW.ReadFrmFile("FenveTraDataFile.txt");
            InputIntptr.handleToSM = SM.CreateSharedMemory("myTouchSample");

            // Background, so the loop does not keep the process alive after the app exits.
            Thread touchThread = new Thread(() => RT.startOneTouch((int*)InputIntptr.handleToSM));
            touchThread.IsBackground = true;
            touchThread.Start();

            SendToSysTray.Send(this);
        }
    }
}
