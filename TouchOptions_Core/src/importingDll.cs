/*
 * Gathers the native imports the rest of the code calls. These are kernel32 file-mapping, handle
 * and file calls for the shared flag memory, the touchfoil and TuioDll libraries, and user32
 * cursor, window-lookup and messaging calls. The class also holds an eagerly created singleton, a
 * single-CPU flag and the WM_SYSCOMMAND/SC_CLOSE constants for SendMessage. Signatures must match
 * the native exports: SendData, Initialize and testing declare Cdecl, while Destroy and
 * AnotherTesting use the default Winapi convention.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;

namespace TouchOptions_Core
{
    public sealed class importingDll
    {
        private static readonly importingDll _instance = new importingDll();
        /// <summary>
        /// Evaluated once, at type initialization, from Environment.ProcessorCount.
        /// </summary>
        public static readonly Boolean IsSingleCpuMachine = (Environment.ProcessorCount == 1);
        /// <summary>
        /// Sending WM_SYSCOMMAND with SC_CLOSE as wParam asks a window to close, as its system-menu
        /// Close does.
        /// </summary>
        public const Int32 WM_SYSCOMMAND = 0x0112;
        public const Int32 SC_CLOSE = 0xF060;

        public static importingDll Instance
        {
            get { return _instance; }
        }

        #region importDllComponents

        // Import functions from DLL

        // Obtain the view of Shared Memory
        [DllImport("kernel32.dll", SetLastError=true, EntryPoint="MapViewOfFile")]
        public static extern IntPtr MapViewOfFile(IntPtr hFileMappingObject,
            uint dwDesiredAccess,
            uint dwFileOffsetHigh,
            uint dwFileOffsetLow,
            IntPtr dwNumberOfBytesToMap);

        /// <summary>
        /// Releases a view returned by MapViewOfFile.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, EntryPoint = "UnmapViewOfFile")]
        public static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

        // Create a mapping the to view of Shared Memory
        [DllImport("kernel32.dll", SetLastError = true, EntryPoint = "CreateFileMapping")]
        public static extern IntPtr CreateFileMapping(
            IntPtr hFile,
            IntPtr lpFileMappingAttributes,
            PageProtection flProtect,
            uint dwMaximumSizeHigh,
            uint dwMaximumSizeLow,
            string lpName);

        // Get the Handle
        [DllImport("touchfoil.dll", EntryPoint = "getHandle")]
        [return:  MarshalAs(UnmanagedType.SysUInt)]
        public static extern IntPtr getHandle();

        // Start Tuio Communication

        // Send Data
        [DllImport("TuioDll.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "SendData")]
        public static extern void SendData(int FValidOrInvalid, float FX, float FY, int SValidOrInvalid, float SX, float SY);

        /// <summary>
        /// No CallingConvention is given here, unlike SendData and Initialize.
        /// </summary>
        [DllImport("TuioDll.dll", EntryPoint = "Destroy")]
        public static extern void Destroy();

        /// <summary>
        /// Without a CharSet, host is marshalled as an ANSI string.
        /// </summary>
        [DllImport("TuioDll.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Initialize")]
        public static extern void Initialize(string host, int port);

        [DllImport("TuioDll.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "testing")]
        public static extern void testing(string test);

        [DllImport("TuioDll.dll", EntryPoint = "AnotherTesting")]
        public static extern void AnotherTesting();

        // To change the default Windows Cursors
        [DllImport("user32.dll", EntryPoint = "SetSystemCursor")]
        public static extern bool SetSystemCursor(IntPtr hcur, uint id);

        /// <summary>
        /// Returns IntPtr.Zero on failure; the handle is meant for SetSystemCursor, which replaces
        /// the system cursor named by id.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "LoadCursorFromFile")]
        public static extern IntPtr LoadCursorFromFile(string lpFileName);

        /// <summary>
        /// CharSet.Auto selects the wide-character entry point. All four arguments are 32-bit
        /// integers, so only numeric values, not buffers, can be passed.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Auto, SetLastError = true)]
        internal extern static int SystemParametersInfo(UInt32 uAction, UInt32 lpvParam, UInt32 uParam, UInt32 fuWinIni);

        /// <summary>
        /// The window handle comes back as an int, and 0 means no window matched.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Takes the int handle from FindWindow, e.g. SendMessage(h, WM_SYSCOMMAND, SC_CLOSE, 0).
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(Int32 hWnd, uint Msg, int wParam, int lParam);

        [DllImport("kernel32", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// Uses raw pointers, so it must be called from unsafe code. Overlapped is a plain Int32,
        /// so 0 requests a synchronous read.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        public static unsafe extern bool ReadFile(IntPtr hFile, 
                                                void* pBuffer, 
                                                Int32 NumberOfBytesToRead, 
                                                Int32* pNumberOfBytesRead,
                                                Int32 Overlapped);

        /// <summary>
        /// lpBuffer is by ref because, when asked to allocate, the system returns the buffer
        /// pointer in it.
        /// </summary>
        [DllImport("Kernel32.dll", SetLastError = true)]
        private static extern UInt32 FormatMessage(
            UInt32 dwFlags,
            IntPtr lpSource,
            UInt32 dwMessageId,
            UInt32 dwLanguageId,
            ref IntPtr lpBuffer,
            UInt32 nSize,
            IntPtr pArguments);

        /// <summary>
        /// Ends the calling process with exit code a.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern void ExitProcess(int a);

        /// <summary>
        /// ExactSpelling means no A/W suffix is searched; the call yields the rest of the time
        /// slice to another ready thread.
        /// </summary>
        [DllImport("kernel32", ExactSpelling = true)]
        public static extern void SwitchToThread();
        #endregion
    }
}
