using System.Linq;




namespace TouchOptions_Core
{
    /// <summary>
    /// Process-wide static counters, thresholds and mode values shared by the touch loop and the
    /// gesture classes.
    /// </summary>
    class InputInt
    {
        public const int ONETOUCH = 1;

        public const int TWOTOUCH = 2;

        public const int SysTrayBallonTime = 15;

        /// <summary>
        /// Compared with the state words read from shared memory: 2 means a valid touch sample, 1
        /// an invalid one.
        /// </summary>
        public const int ValidData = 2;

        public const int InvalidData = 1;

        /// <summary>
        /// The X and Y distances, and the samples between release and touch, that DoubleClick,
        /// RightClick and CountLeftClicks allow.
        /// </summary>
        public const int XRange = 350;

        public const int YRange = 2600;

        public const int DoubleClickRange = 40;

        public const int IgnoreSampleRange = 9;

        public const int IgnoreSampleXcdRange = 10;

        /// <summary>
        /// One wheel notch is 120 in mouseData; the sign picks zoom in or out.
        /// </summary>
        public const int ZoomInRange = 120;

        public const int ZoomOutRange = -120;

        /// <summary>
        /// Values of flag: 7 moves only, 2 and 4 run the gesture path, and 0, 1 and 3 make the loop
        /// sleep every sample.
        /// </summary>
        public const int MoveMouseOnlyInput = 7;

        public const int SingleTouchInput2 = 2;

        public const int SingleTouchInput4 = 4;

        public const int MultiTouchWin7 = 1;

        public const int MultiTouchTuio = 3;

        public const int MultiTouchCustom = 0;

        public const int LeastRightClickRange = 35;

        /// <summary>
        /// These are powers of two so they combine as masks in ShMem_Flag_Settings through
        /// BitWiseOperations.
        /// </summary>
        public const int WinTouch = 1;
        public const int Mouse = 2;
        public const int Tuio = 4;
        public const int Custom = 8;
        public const int One_Touch_Win7 = 16;
        public const int Two_Touch_Win7 = 32;
        public const int Disable_Drag = 64;
        public const int Started_TouchOptions_Mode = 128;
        public const int TouchOptions_Die = 256;


        public static int FirstValidCount = 0;							//Stores value for first valid count

        public static int CountIndex1X = 0;								//Stores AbsoluteX value received from SDK

        public static int CountIndex20x = 0;                            //Stores AbsoluteX value received from SDK

        public static int CountIndex40x = 0;                            //Stores AbsoluteX value received from SDK

        public static int CountIndex1Y = 0;                             //Stores AbsoluteY value received from SDK							

        public static int CountIndex20y = 0;                            //Stores AbsoluteY value received from SDK							

        public static int CountIndex40y = 0;                            //Stores AbsoluteY value received from SDK

        /// <summary>
        /// Overwritten with the sample count on every valid first-touch sample.
        /// </summary>
        public static int ValidCurrentCount;							//Stores first valid count during double click operation

        public static int InvalidCurrentcount;							//Stores first invalid count during double click operation

        public static int SecTouchX;									//Stores x coordinate of Second touch

        

        public static int flag;											//Stores flag value received from SDK

        public static int ZoomInCount;									//Required as condition for zoom in

        public static int ZoomOutCount;									//Required as condition for zoom out

        public static int ZoomDiff;										//Stores zoom value received from SDK

        public static int Major;

        public static int Minor;

        public static int RequiredFlag;

        public static int TuioPort;

        public InputInt()
        { }

        /// <summary>
        /// Relative sample offsets until CalculateIndexRange adds FirstValidCount. Keep them in
        /// step with ResetIndexRangeValues.
        /// </summary>
        public static int CountIndexRange1 = 1;

        public static int CountIndexRange20 = 10;

        public static int CountIndexRange40 = 20;

        public static int CountIndexRange80 = 35;

        public static int DisableDoubleClickCI = 30;

        public static int SetCI = 121;

        public static int IntFx;

        public static int IntFy;

        public static int IntSx;

        public static int IntSy;

        public static int ShMem_Flag_Settings = 0;

        public static int NoOfLeftClicks = 0;                            //Used in TouchOptions and TouchOptions_Core dll to find no. of left clicks done

        public static int CurrentCheckingX = 0;                          //Validation for particular block of x co-ordinate in left double click

        public static int PreviousCheckingX = 0;                         //Validation for particular block of x co-ordinate in left double click

        public static int ignoreSamples = 0;                             //Used in TouchOptions

        public static int PrevioustempX = 0;                             //Used in zoon in and zoom out

        public static int PrevioustempY = 0;                             //Used in zoon in and zoom out

        public static int FirTouchX = 0;                                 //Stores the X co-ordinate of first touch

        public static int leftUp = 0;                                  //Stores left up count

        public static int leftDown = 0;

        public static int PreviousCount = 0;

        public static int Win7Touch = TWOTOUCH;    //One_Touch or Two_Touch
    }
}
