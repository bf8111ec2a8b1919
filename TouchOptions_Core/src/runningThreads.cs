using System;
using System.Threading;

namespace TouchOptions_Core
{
    /// <summary>
    /// Singleton; startOneTouch passes the raw pointer unchanged to startSDK.Touch.
    /// </summary>
    public sealed class runningThreads
    {
        private startSDK sdk = startSDK.Instance;
        private static readonly runningThreads _instance = new runningThreads();

        public static runningThreads Instance
        {
            get { return _instance; }
        }

        // Thread can start the FoilSDK one touch sample example
        public unsafe void startOneTouch(int* aPtr)
        {
            sdk.Touch(aPtr);
        }

        // Close the given handle
        public void stop(IntPtr handle)
        {
            // The handle must not be used after this call.
            importingDll.CloseHandle(handle);
        }
    }
}
