using System.Linq;


using System.Runtime;




namespace TouchOptions_Core
{
    /// <summary>
    /// Each method sends one or two SendInput mouse events through MouseMoveXY. Flag values are
    /// Win32 MOUSEEVENTF bits, and absolute coordinates use the 0 to 65535 screen scale.
    /// </summary>
    public sealed class MouseOperations                                             //sealed class that contains all mouse operations
    {                                                                               //Used 'Singleton' to satisfy design pattern

        public MouseOperations() { }                                                //Constructor that created an object of this class

        private static readonly MouseOperations _instance = new MouseOperations();  //Creating an instance of this class
        
        public static MouseOperations Instance                                      //function that returns an instance of this class
        {

            get
            {
                return _instance;

            }
        }
        private MouseMoveXY MovXY = MouseMoveXY.Instance;                           //Creates an instance of MouseMoveXY class

        private FlagSetting FS = FlagSetting.Instance;                              //Creates an instance of FlagSetting class

        public void DoLeftDown()                                                    //Simulates a Left down mouse operation
        {
            // Flags 2 is left down only, with no move bit, so the press happens at the current
            // pointer position.
            MovXY.MouseMove(0, 0, 2, 0);                                            //Calls the function readymade in the .dll file to simulate the left down event

            // Counts presses; DoLeftUp keeps the matching leftUp count.
            InputInt.leftDown++;
        }

        public void NoDragLeftDown(int pMouseX, int pMouseY)
        {
            // 32771 is absolute move plus left down, so the pointer jumps to the point before the
            // press. No matching up is sent here.
            MovXY.MouseMove(pMouseX, pMouseY, 32771, 0);                            //Simulates a left down event on that particular point from where left down is found in SDK
        }
        public void DoDoubleClick()
        {
            // Flags 6 sends left down and left up in one input at the current position.
            MovXY.MouseMove(0, 0, 6, 0);                                            //Calls the function readymade in the .dll file to simulate the left down, left up event that is double click
        }
        public void DoRightClick(int pMouseX, int pMouseY)
        {
            // Flags 24 is right down plus right up. Without the move bit the pointer stays where
            // it is.
            MovXY.MouseMove(pMouseX, pMouseY, 24, 0);                               //Calls the function readymade in the .dll file to simulate the right down ,right up event
        }

        public void DoLeftUp()                                                      //Simulates a Left up mouse operation
        {
            MovXY.MouseMove(0, 0, 4, 0);                                            //Calls the function readymade in the .dll file to simulate the left up event

            InputInt.leftUp++;
        }
        public void DoLeftClick(int X, int Y)                                       //Left Click while doing Right Click operation.
        {
            if (InputBool.doRightClick)                                             //Doing Left Click only in the event of right click operation
            {
                MovXY.MouseMove(X, Y, 6, 0);                                        //Calls the function readymade in the .dll file to simulate the left down and left up event

                FS.LeftClickFlagSet();                                              //Required flag state for left click
            }
        }
        public void DoSecLeftUp()
        {
            if (InputBool.DoneOnceSecLeftUp)
            {
                MovXY.MouseMove(0, 0, 4, 0);                                        //Calls the function readymade in the .dll file to simulate the left up event

                FS.SecondLeftUpFlagSet();                                           //Required flag state for second left up
            }
        }
        public void DoZoom(float X, float Y, int linesToScroll)                     //Simulates the zoom in zoom out operation
        {
            // The move must come first so the wheel event goes to the window under the zoom point.
            MovXY.MouseMove((int)X, (int)Y, 32769, 0);                              //Moves the pointer to the zoom point

            // 2048 is the wheel flag; linesToScroll becomes mouseData, where 120 or -120 is one
            // notch.
            MovXY.MouseMove(0, 0, 2048, linesToScroll);                             //Calls the function readymade in the .dll file to simulate the  mouse scroll event
        }
        public void DoMove(int X, int Y)                                            //Simulates the mouse move operation having absolute coordinates
        {
            MovXY.MouseMove(X, Y, 32769, 0);                                        //Calls the function readymade in the .dll file to simulate the move event
        }
        public void DoMoveOnly(int X, int Y)                                        //Simulates the mouse move only operation having absolute coordinates
        {
            // Sends the same absolute move as DoMove; X and Y are on the 0 to 65535 scale.
            MovXY.MouseMove(X, Y, 32769, 0);                                        //Calls the function readymade in the .dll file to simulate the move event
        }
    }
}
