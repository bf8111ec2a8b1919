/*
 * Creates a named shared-memory block and maps it for writing, returning its address; the pointer
 * is also kept in itsMemoryPtr.
 */
using System;




using System.Runtime.InteropServices;

using System.ComponentModel;



namespace TouchOptions_Core
{
    public sealed class SharedMemory
    {  //Shared memory variables
          

        public SharedMemory() { }//Constructor that created an object of this class

        private static readonly SharedMemory _instance = new SharedMemory();//Creating an instance of this class

        public static SharedMemory Instance//Used 'Singleton' to satisfy design patter
        {

            get
            {
                return _instance;

            }

        }
        const int INVALID_HANDLE_VALUE = -1;

        const int FILE_MAP_WRITE = 0x0002;

        const int ERROR_ALREADY_EXISTS = 183;

        private IntPtr itsMemoryPtr = IntPtr.Zero;

        public IntPtr CreateSharedMemory(string Name)

        {

            // Room for two BXY structures, at their marshalled size.
            uint sizeOfSharedMemory = (uint)(2 * Marshal.SizeOf(typeof(BXY)));

            // INVALID_HANDLE_VALUE as file handle makes the mapping live in the paging file, not a
            // disk file, shared with other processes by Name.
            IntPtr mapping = importingDll.CreateFileMapping(new IntPtr(INVALID_HANDLE_VALUE), IntPtr.Zero, PageProtection.ReadWrite, 0, sizeOfSharedMemory, Name);

            if (mapping == IntPtr.Zero)

                throw new Win32Exception("Could not create file mapping");

            Marshal.GetLastWin32Error();

            // Zero bytes to map means the view spans the whole mapping.
            itsMemoryPtr = importingDll.MapViewOfFile(mapping, FILE_MAP_WRITE, 0, 0, IntPtr.Zero);

            return itsMemoryPtr;

        }

       
    }
}
