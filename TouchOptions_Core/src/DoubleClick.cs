namespace TouchOptions_Core
{
    public sealed class DoubleClick                                                      //sealed class that contains the double click operation
    {
        public DoubleClick()                                                             //Constructor that created an object of this class
        { }

        private static readonly DoubleClick _instance = new DoubleClick();               //Creating an instance of this class

        public static DoubleClick Instance                                               //Used 'Singleton' to satisfy design patter
        {

            get
            {
                return _instance;

            }

        }

        private FlagSetting FS = FlagSetting.Instance;                                   //creates an instance of FlagSetting class

        private MouseOperations MouseOp = MouseOperations.Instance;                      //creates an instance of MouseOperations class

        private FileReadWrite FRW = FileReadWrite.Instance;                              //creates an instance of FileReadWrite class

        /// <summary>
        /// Fires only while DoneOnceDoubleClick is set and the new touch starts at most 40 samples
        /// after the last release, within 350 in X and 2600 in Y of the previous point. A zero x or
        /// y never passes. The limits are InputInt.DoubleClickRange, XRange and YRange.
        /// </summary>
        public void DoubleClickOp(int x, int y)                                         
        {

           if (InputBool.DoneOnceDoubleClick && InputInt.ValidCurrentCount <= InputInt.InvalidCurrentcount + InputInt.DoubleClickRange && x != 0 && x >= InputInt.PrevioustempX - InputInt.XRange &&
               x <= InputInt.PrevioustempX + InputInt.XRange && y != 0 && y >= InputInt.PrevioustempY - InputInt.YRange &&
               y <= InputInt.PrevioustempY + InputInt.YRange)                         //Checks the range of points detected by SDK
            {
                MouseOp.DoDoubleClick();                                                //if those points are within the range, then Doubleclick Mouse operation is made

                FS.DoubleClickFlagSet();                                                //calls the DoubleClickFlagSet method of FS instance of FlagSetting class
            }

        }
    }
}
