using System.Linq;




namespace TouchOptions_Core
{
    public sealed class MoveMouse                                                       //sealed class that contains the mouse move operation
    {                                                                                   //Used 'Singleton' to satisfy design patter
        public MoveMouse() { }                                                          //Constructor that created an object of this class

        private static readonly MoveMouse _instance = new MoveMouse();                  //Creating an instance of this class

        public static MoveMouse Instance                                                //function that returns an instance of this class
        {

            get
            {
                return _instance;

            }
        }
        private MouseMoveXY MovXY = MouseMoveXY.Instance;                               //creates an instance of MouseMoveXY class

        private MouseOperations MouseOp = MouseOperations.Instance;                     //creates an instance of MouseOperations class

        private FileReadWrite FRW = FileReadWrite.Instance;                             //creates an instance of fileReadWrite class

        /// <summary>
        /// X and Y are already on the absolute 0 to 65535 scale. startSDK computes them as fx *
        /// 65535 and calls this in move-only mode (flag 7) for valid samples. Only the pointer
        /// moves; no button changes state.
        /// </summary>
        public void MoveMouseOnly(int X, int Y)                                         //used for multi touch custom SDK
        {
            if (X != InputDouble.UnCalibratedValue && Y != InputDouble.UnCalibratedValue) //if X and Y are not 0.5
			{
                                                                                        //move the mouse pointer to X,Y point obtained from Multi touch SDK

                MouseOp.DoMoveOnly(X, Y);                                               //calls the DoMoveOnly method of MouseOp in TouchOptions_Core.dll
            }
        }
    }
}
