/*
 * Polls eight integers from a shared block in an endless loop, scales the coordinates and,
 * depending on InputInt.flag, moves the pointer or passes the sample to the first- and
 * second-touch handlers; it also closes handles and times code to the console. Touch returns only
 * when the stop value is read.
 */
using System;





using System.Threading;



namespace TouchOptions_Core

{
    public sealed class startSDK
    {  //Contains Touch function and stop function

        public startSDK() { }

        private static readonly object locker = new object();                           //made for thread lock in case of other process  

        private static readonly startSDK _instance = new startSDK();

        private DateTime temp1;

        public static startSDK Instance
        {

            get
            {
                return _instance;

            }

        }

        private MouseMoveXY MovXY = MouseMoveXY.Instance;
        private MoveMouse MoveOnly = MoveMouse.Instance;

        private SecondTouch SC = SecondTouch.Instance;

        private FirstTouch FS = FirstTouch.Instance;

        private SharedMemory SM = SharedMemory.Instance;

        private static Mutex M = new Mutex();
		
		public void stop(IntPtr handle) {

            importingDll.CloseHandle(handle);
        }

        /// <summary>
        /// aPtr must point to eight readable ints: first count, first state, first x, first y,
        /// scroll, second state, second x, second y, reread each pass without locking.
        /// </summary>
        public  unsafe void Touch(int* aPtr)                                            //main touch function
        {

            int j = 0;                                                                  //counter for Thread sleep for every 2000 execuion of first touch

            int k = 0;                                                                  //counter for Thread sleep for every 1000 execuion of first touch flag invalid

            int firstCount;

            int firstState;

            int scroll;

            int secondState;

            float fx;

            float fy;

            float sx;

            float sy;

            while (true)
            {
                firstCount = *aPtr;

                firstState = *(aPtr + 1);

                // Coordinates arrive in thousandths: 500 gives 0.5, and times 65535, the top of
                // the SendInput absolute range, gives 32767.
                fx = *(aPtr + 2) / 1000.0f;

                fy = *(aPtr + 3) / 1000.0f;

                scroll = *(aPtr + 4);

                secondState = *(aPtr + 5);

                sx = *(aPtr + 6) / 1000.0f;

                sy = *(aPtr + 7) / 1000.0f;

            // First count and first state both 999 is the stop signal.
            if (firstCount == 999 && firstState == 999)
                                      
            {

               break;

            }

           // Move-only mode moves the pointer only for valid first-touch samples.
           if (InputInt.flag == InputInt.MoveMouseOnlyInput && firstState == InputInt.ValidData)
            {

               MoveOnly.MoveMouseOnly((int)(fx * 65535), (int)(fy * 65535));//MoveMouseOnly method of MoveOnly object of MoveMouse class

            }

            if ((InputInt.flag == InputInt.SingleTouchInput2 || InputInt.flag == InputInt.SingleTouchInput4))
            {

                InputFloat.ScrollFX = (fx * 65535);

                InputFloat.ScrollFY = (fy * 65535);

                InputFloat.SAbsoluteX = (sx * 65535);

                InputFloat.SAbsoluteY = (sy * 65535);

                InputInt.IntFx = (int)InputFloat.ScrollFX;

                InputInt.IntFy = (int)InputFloat.ScrollFY;

                InputInt.IntSx = (int)InputFloat.SAbsoluteX;

                InputInt.IntSy = (int)InputFloat.SAbsoluteY;

                // A valid first touch stores its count, clears the invalid-run flag and runs
                // FirstTouchValid; j sleeps 1 ms on the 2001st valid sample and every 2000th
                // after.
                if (firstState == InputInt.ValidData)
                {

                    InputInt.ValidCurrentCount = firstCount;

                    InputBool.FirstTouchInvalidSetOnce = false;

                    FS.FirstTouchValid();//Calls the FirstTouchValid method of FS object of FirstTouch class

                    if (j == 2000) {Thread.Sleep(1);j = 0; }

                    j++;

                }

                if (firstState == InputInt.InvalidData)
                {

                    InputInt.InvalidCurrentcount = firstCount;

                    // FirstTouchInvalid runs once per run of invalid samples, until a valid sample
                    // clears the flag; k likewise sleeps every 1000 invalid samples.
                    if (!InputBool.FirstTouchInvalidSetOnce) { FS.FirstTouchInvalid(); }

                    InputBool.FirstTouchInvalidSetOnce = true;

                    if(k == 1000){ Thread.Sleep(1); k = 0;}

                    k++;

                }

                if (secondState == InputInt.ValidData)
                {

                    InputBool.SecondTouchInvalidSetOnce = false;

                    // With zoom disabled, valid second-touch samples only clear the invalid flag.
                    if (!InputBool.disableZoom)
                    {

                        SC.SecondTouchValid();//Calls the SecondTouchValid method of SC object of SecondTouch class

                    }
                  
                }

                // Second-touch invalid handling runs only while the flag is clear; this loop does
                // not set it.
                if (secondState == InputInt.InvalidData && !InputBool.SecondTouchInvalidSetOnce)
                {

                    SC.SecondTouchInvalid();//Calls the SecondTouchInvalid method of SC object of SecondTouch class

                }
            }

            if (InputInt.flag == InputInt.MultiTouchTuio || InputInt.flag == InputInt.MultiTouchWin7 || InputInt.flag == InputInt.MultiTouchCustom)
            {

                // Multi-touch modes only sleep 1 ms a pass here, keeping the poll from running at
                // full speed.
                Thread.Sleep(1);

            }

            // Keeps the last first-touch count after each pass, whichever mode ran.
            InputInt.PreviousCount = firstCount;
            }

            }
            
        public DateTime timerStart()//used for time calculation for benchmarking
        {

            return DateTime.Now;

        }

        /// <summary>
        /// Prints text and the time since temp1 in seconds and milliseconds; 1.5 s shows as 1.5
        /// Seconds and 1500 Milliseconds.
        /// </summary>
        public void timerStop(DateTime temp1, string text)//used for time calculation for benchmarking
        {

            DateTime temp2;

            TimeSpan span;

            temp2 = DateTime.Now;

            span = temp2 - temp1;

            Console.WriteLine(text);

            Console.WriteLine((span.TotalSeconds) + " Seconds");

            Console.WriteLine((span.TotalMilliseconds) + " Milliseconds");

        }

	}

}
