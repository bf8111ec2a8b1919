namespace TouchOptions_Core
{
    public sealed class RightClick                                                       //sealed class that contains the right click operation
    {
        public RightClick()                                                              //Constructor that created an object of this class
        { }

        private static readonly RightClick _instance = new RightClick();                 //Creating an instance of this class

        public static RightClick Instance                                                //Used 'Singleton' to satisfy design patter
        {

            get
            {
                return _instance;

            }

        }
        private MouseOperations MouseOp = MouseOperations.Instance;                      //creates an instance of MouseOperations class

        private FlagSetting FS = FlagSetting.Instance;                                   //creates an instance of FlagSetting class

         private FileReadWrite FRW = FileReadWrite.Instance;                             //creates an instance of FileReadWrite class

        /// <summary>
        /// Fires when the sample count equals exactly CountIndexRange80 and DoneOnceRightUp is set.
        /// The point at that sample must lie within 350 in X and 2600 in Y of both stored samples
        /// 20 and 40.
        /// </summary>
        public void RightClickOp(int CI80x, int CI80y)                                  //Right click main method
        {
            if (InputInt.ValidCurrentCount == InputInt.CountIndexRange80 && InputBool.DoneOnceRightUp)
                                                                                        //checks for the flag state
            {
                if (CI80x >= InputInt.CountIndex20x - InputInt.XRange && CI80x <= InputInt.CountIndex20x + InputInt.XRange)
                                                                                        //Checks the X range of points detected by SDK
                {
                    if (CI80y >= InputInt.CountIndex20y - InputInt.YRange && CI80y <= InputInt.CountIndex20y + InputInt.YRange
                        && CI80x >= InputInt.CountIndex40x - InputInt.XRange && CI80x <= InputInt.CountIndex40x + InputInt.XRange
                        && CI80y >= InputInt.CountIndex40y - InputInt.YRange && CI80y <= InputInt.CountIndex40y + InputInt.YRange)   //Checks the Y range of points detected by SDK
                    {
                        MouseOp.DoRightClick(CI80x, CI80y);                             //if those points are within the range, then Rightclick Mouse operation is made

                        FS.RightClickFlagSet();                                         //calls the RightClickFlagSet method of FS instance of FlagSetting class
                    }
                }
                else
                {
                    // Only an X miss against sample 20 lands here. It moves the count to SetCI,
                    // which sits above CountIndexRange80. A Y miss leaves the count alone.
                    InputInt.ValidCurrentCount = InputInt.SetCI;
                }
            }
        }
    }
}
