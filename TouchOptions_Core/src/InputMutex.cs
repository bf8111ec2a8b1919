/*
 * Holds one static, unnamed Mutex, created without an initial owner.
 */
using System.Threading;



namespace TouchOptions_Core
{
    class InputMutex
    {	//Mutex required for synchronization
        
		public InputMutex()
        { }

        public static Mutex itsMutexData = new Mutex();


    }
}
