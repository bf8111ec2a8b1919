namespace TouchOptions_Core
{
    public sealed class SecondTouch                                                    //sealed class that contains the second touch operation
    {
        public SecondTouch()                                                           //Constructor that created an object of this class
        { }

        private static readonly SecondTouch _instance = new SecondTouch();             //Creating an instance of this class

        public static SecondTouch Instance                                             //Used 'Singleton' to satisfy design patter
        {

            get
            {
                return _instance;

            }

        }

        private Zoom Zm = Zoom.Instance;                                              //Creates an instance of Zoom class

        private MouseOperations MouseOp = MouseOperations.Instance;                   //Creates an instance of MouseOperations class

        private FlagSetting FS = FlagSetting.Instance;                                //Creates an instance of FlagSetting class

        public void SecondTouchValid()                                                //Zoom operation main method
        {
            // Sends left up first when DoneOnceSecLeftUp is set, so no button stays held during
            // the zoom.
            MouseOp.DoSecLeftUp();                                                    //calls the DoSecLeftUP of MouseOp instance of MouseOperations class in TouchOptions_Core.dll

            FS.SecondTouchValidFlagSet();                                              //calls the SecondTouchValidFlagSet method of FS instance of FlagSetting class

            // The first ten valid samples are only counted: ignoreSamples climbs from 0 to 10, and
            // zooming starts on the eleventh call.
            if (InputInt.ignoreSamples > InputInt.IgnoreSampleRange)                  //if count of ignore samples is greater than 9
            {
                Zm.ZoomOp();                                                           //calls the ZoomOp method of Zm instance of Zoom class
            }

            else
            {
                InputInt.ignoreSamples++;                                              //increment the value of ignore samples
            }
        }
        /// <summary>
        /// Only updates flags; no mouse input is sent.
        /// </summary>
        public void SecondTouchInvalid()
        {
            FS.SecondTouchInvalidFlagSet();                                            //calls the SecondTouchInvalidFlagSet method of FS instance of FlagSetting class
        }
        
    }
}
