using System;




using System.Runtime.InteropServices;

using System.Runtime;



namespace TouchOptions_Core
{
    public sealed class MouseMoveXY
    {   //Sends the mouse input used by move, right click, left click, drag, zoom etc.

        public MouseMoveXY() { }//Constructor that created an object of this class

        private static readonly MouseMoveXY _instance = new MouseMoveXY();//Creating an instance of this class

        public static MouseMoveXY Instance//Used 'Singleton' to satisfy design patter
        {

            get
            {
                return _instance;

            }

        }
        public void MouseMove(int x, int y, int flags, int mousedata)//used in MouseOperation file: DoLeftDown: 0,0,2  DoLeftup: 0,0,4   
        {// NoDragLeftDown: pMouseX,pMouseY,32771    DoDoubleClick: 0,0,6   DoRightClick: pMouseX,pMouseY,24
            try
            {
                Input[] pInputs = new Input[1];

                for (int i = 0; i < 1; i++)
                {
                    pInputs[i].type = INPUT.MOUSE;//this is always zero for mouse input
                    pInputs[i].mi.dx = x;
                    pInputs[i].mi.dy = y;
                    pInputs[i].mi.dwFlags = flags;
                    pInputs[i].mi.mouseData = mousedata;

                }
                // dx and dy count only when flags include the move bit. Without it, the event acts
                // at the current pointer position.
                User32.SendInput((uint)pInputs.Length, pInputs, Marshal.SizeOf(pInputs[0]));
            }
            catch (Exception e)
            {
                // Failures are shown, not rethrown, so callers never see an error from this
                // method.
                System.Windows.MessageBox.Show(e.ToString());
            }
        }




    }

}
