using System;






namespace TouchOptions_Core
{
    /// <summary>
    /// Process-wide static state shared by all the gesture singletons. The DoneOnce flags that
    /// start true leave those gestures armed at startup.
    /// </summary>
    class InputBool
    {
        public static bool DoneOnceLeftDown;                                        //Used in TouchOptions left clikc operation

        public static bool DoneOnceRightUp = true;                                 //Used in TouchOptions right click operation

        /// <summary>
        /// DoLeftClick does nothing unless this is true.
        /// </summary>
        public static bool doRightClick = false;                                   //Used for left click while doing right click operation

        public static bool DoneOnceLeftUp = true;                                   //Used in TouchOptions left up operation

        public static bool DoneOnceDoubleClick = true;                              //Used in TouchOptions double click operation

        public static bool ZoomIn = true;                                           //First Zoom In during zoom in operation

        public static bool ZoomOut = true;                                          //First Zoom Out during zoom out operation

        public static bool SecondTouch;                                             //required in zoom operation

        public InputBool()
        { }

        public static bool OsWin7 = false;                                          //Boolean to detect win 7

        public static bool TuioServerStarted = false;                               //Boolean to check if the tuio server is started

        public static bool DoneOnceSecLeftUp;                                       //Seond touch left up flag inside TouchOptions

        public static bool FirstValidCountSet = false;                              //first valid count set flag in TouchOptions

        public static bool disableRightClick = false;                               //To disable right click variable

        public static bool disableDoubleClick = false;                              //To disable double click variable

        /// <summary>
        /// When true, startSDK never calls SecondTouchValid, so no zoom and no second-touch left up
        /// happen.
        /// </summary>
        public static bool disableZoom = false;                                     //To disble windows by zoom operation

        public static bool TuioTouchMouseBtnState = false;                          //To check if mouse operation is or not

        public static bool disableDrag = false;                                     //To disable drag in windows 7

        public static bool LessMoreDoneOnce = false;                                //Done in register dll; used for less_more

        /// <summary>
        /// startSDK sets this after the first invalid first-touch sample and clears it on a valid
        /// one, so FirstTouchInvalid runs once per release.
        /// </summary>
        public static bool FirstTouchInvalidSetOnce = false;

        /// <summary>
        /// startSDK clears this on each valid second-touch sample.
        /// </summary>
        public static bool SecondTouchInvalidSetOnce = false;

        public static bool Terminating = false;

        public static bool disableWin7Drag = false;

        public static bool Minimized = false;

        public static bool DontMinimize = false;
        
    }
}
