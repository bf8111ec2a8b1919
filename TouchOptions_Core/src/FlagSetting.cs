/*
 * Keeps the static touch-mode flags consistent. A group of small setters flips the
 * InputBool/InputInt state at each touch event, so callers make one call per transition. The other
 * methods read the OS version and parse "key=value" lines from the settings file. They also mirror
 * settings into the "myTouchMemory" shared block: GetSharedMemFlag creates the mapping on first
 * use, and SetUmdf changes bits under InputMutex.itsMutexData before writing the whole int back.
 * SetUmdf dereferences handleToMyTouch directly, so GetSharedMemFlag must have run before it.
 */
using System;

namespace TouchOptions_Core
{
    public sealed class FlagSetting
    {
        private static readonly FlagSetting _instance = new FlagSetting();
        private SharedMemory SM = SharedMemory.Instance;
        private BitWiseOperations BW = BitWiseOperations.Instance;
        private AppStartClose AppSC = AppStartClose.Instance;

        public static FlagSetting Instance
        {
            get { return _instance; }
        }

        // First Touch Operation Flag Setting 
        public void FirstTouchOpFlagSet()
        {
            // After a press, clearing DoneOnceLeftUp blocks another press until
            // FirstTouchInvalidFlagSet, and setting DoneOnceLeftDown lets FirstTouchInvalid send
            // the release.
            InputBool.DoneOnceLeftUp = false;
            InputBool.DoneOnceLeftDown = true;
        }

        // Double click Flag Setting 
        public void DoubleClickFlagSet()
        {
            // This is the same press state as FirstTouchOpFlagSet, with the double-click and
            // right-up flags also cleared.
            InputBool.DoneOnceDoubleClick = false;
            InputBool.DoneOnceLeftDown = true;
            InputBool.DoneOnceLeftUp = false;
            InputBool.DoneOnceRightUp = false;
        }

        // Right click Flag Setting 
        public void RightClickFlagSet()
        {
            InputBool.DoneOnceRightUp = false;
            InputBool.DoneOnceLeftDown = true;
            InputBool.DoneOnceLeftUp = false;
            // doRightClick stays true until LeftClickFlagSet clears it.
            InputBool.doRightClick = true;
        }

        // First Touch Invalid Flag Setting 
        public void FirstTouchInvalidFlagSet()
        {
            // Re-arms every "once" flag for the next touch, and FirstTouchInvalidSetOnce records
            // that this ran.
            InputBool.DoneOnceDoubleClick = true;
            InputBool.DoneOnceLeftUp = true;
            InputBool.DoneOnceLeftDown = false;
            InputBool.DoneOnceRightUp = true;
            InputBool.FirstTouchInvalidSetOnce = true;
        }

        // Left Click Flag Setting 
        public void LeftClickFlagSet()
        {
            InputBool.doRightClick = false;
        }

        // Second Touch Valid Flag Setting 
        public void SecondTouchValidFlagSet()
        {
            InputBool.SecondTouch = true;
        }

        // Second Touch Invalid Flag Setting 
        public void SecondTouchInvalidFlagSet()
        {
            // Setting ignoreSamples back to 0 makes ZoomOp discard the first IgnoreSampleXcdRange
            // + 1 samples of the next two-finger contact. With a range of 3, that is four samples.
            InputInt.ignoreSamples = 0;
            InputBool.SecondTouch = false;
            InputBool.DoneOnceSecLeftUp = true;
            InputInt.SecTouchX = 0;
            InputInt.CurrentCheckingX = 0;
            InputBool.SecondTouchInvalidSetOnce = true;
        }

        // Second Touch LeftUp Flag Setting 
        public void SecondLeftUpFlagSet()
        {
            InputBool.DoneOnceSecLeftUp = false;
        }

        // Flag Setting for the reverse flag change.
        public void ReverseFlagSet()
        {
            // Toggles between 0 and RequiredFlag; any other value becomes RequiredFlag. With
            // RequiredFlag 2, a flag of 2 becomes 0, and 0 or 5 becomes 2.
            if (InputInt.flag == InputInt.RequiredFlag)
                InputInt.flag = 0;
            else
                InputInt.flag = InputInt.RequiredFlag;
        }

        // Flag Setting for the OS check
        public bool FlagSetOs()
        {
            // The result is also kept in InputInt.Major/Minor and InputBool.OsWin7 as a side
            // effect.
            OperatingSystem osInfo = Environment.OSVersion; // Check the operating system
            InputInt.Major = osInfo.Version.Major;
            InputInt.Minor = osInfo.Version.Minor;

            // True from 6.1 on, e.g. 6.1 and 10.0 give true and 6.0 gives false.
            if ((InputInt.Major > 6) || ((InputInt.Major == 6) && (InputInt.Minor >= 1)))
            {
                InputBool.OsWin7 = true;
            }
            else
            {
                InputBool.OsWin7 = false;
            }

            return InputBool.OsWin7;
        }

        // Flag Setting for the Touch Configuration
        public void TouchConfigFlagSet(string DoubleClickdata,
            string RightClickData, string ZoomData, string DragData)
        {
            // Convert.ToBoolean accepts "True"/"False" in any case and gives false for null, while
            // other text throws FormatException. WriteToFile writes the values with
            // Convert.ToString, so they round-trip.
            InputBool.disableDoubleClick = Convert.ToBoolean(SplitString(DoubleClickdata));
            InputBool.disableRightClick = Convert.ToBoolean(SplitString(RightClickData));
            InputBool.disableZoom = Convert.ToBoolean(SplitString(ZoomData));
            InputBool.disableDrag = Convert.ToBoolean(SplitString(DragData));

            // tempTuioPort is stored unsplit, so its line must hold only the number. Null gives 0,
            // and non-numeric text throws.
            InputInt.TuioPort = Convert.ToInt32(InputString.tempTuioPort);
        }

        // Splitting a string to 2 to have the data after "="
        public string SplitString(string data)
        {
            // Returns the text after the last '=': "Zoom=True" gives "True", "a=b=c" gives "c",
            // text without '=' is returned whole, and "Zoom=" gives "". Split always yields at
            // least one part, so the result is never the initial null.
            string[] splittedvalues = data.Split('=');
            string splitValue = null;
            foreach (string parts in splittedvalues)
                splitValue = parts;

            return splitValue;
        }

        // Handle for shared memory
        public IntPtr GetSharedMemFlag()
        {
            // Create Shared memory the flag setting
            if (InputIntptr.handleToMyTouch == IntPtr.Zero)
            {
                // The mapping is created once and cached; SetFlag and SetUmdf dereference the
                // returned value as an int pointer.
                InputIntptr.handleToMyTouch = SM.CreateSharedMemory("myTouchMemory");
            }

            return InputIntptr.handleToMyTouch;
        }

        // Setting the flag for the driver level settings.
        public unsafe void SetUmdf(bool flag, int Win7OrDragOrTouch)
        {
            int* byteview = (int*)InputIntptr.handleToMyTouch;
            // The mutex covers both the bit changes and the write-back, and SetFlag takes the same
            // mutex when it reads the block.
            InputMutex.itsMutexData.WaitOne();

            // Win7OrDragOrTouch selects the group to update: 0 the contact mode, 1 the touch
            // count, 2 drag, 4 all three, and 5 sets bit 256. Bit 256 is cleared for every other
            // value, so a call with 4 runs three blocks and clears it.
            if ((Win7OrDragOrTouch == 0) || (Win7OrDragOrTouch == 4))
            {
                if (flag == true)
                {
                    BW.SetShmFlag(InputInt.WinTouch); //Contact Flag
                    BW.ClearShmFlag(InputInt.Mouse);
                    BW.ClearShmFlag(InputInt.Custom);
                }
                else
                {
                    BW.ClearShmFlag(InputInt.WinTouch); //Contact Flag
                    // With flag false, the mode bits follow InputInt.flag: MultiTouchWin7 or
                    // MultiTouchCustom sets Custom, SingleTouchInput2 or MultiTouchTuio sets
                    // Mouse, and the other bit is cleared.
                    if ((InputInt.flag == InputInt.MultiTouchWin7) || (InputInt.flag == InputInt.MultiTouchCustom))
                        BW.SetShmFlag(InputInt.Custom);
                    else
                        BW.ClearShmFlag(InputInt.Custom);

                    if ((InputInt.flag == InputInt.SingleTouchInput2) || (InputInt.flag == InputInt.MultiTouchTuio))
                        BW.SetShmFlag(InputInt.Mouse);
                    else
                        BW.ClearShmFlag(InputInt.Mouse);
                }
            }

            if ((Win7OrDragOrTouch == 1) || (Win7OrDragOrTouch == 4))
            {
                // Win7 Touch and Mouse Configuration
                if (InputInt.Win7Touch == InputInt.ONETOUCH)
                    BW.SetShmFlag(InputInt.One_Touch_Win7);
                else
                    BW.ClearShmFlag(InputInt.One_Touch_Win7);
                if (InputInt.Win7Touch == InputInt.TWOTOUCH)
                    BW.SetShmFlag(InputInt.Two_Touch_Win7);
                else
                    BW.ClearShmFlag(InputInt.Two_Touch_Win7);
            }

            if ((Win7OrDragOrTouch == 2) || (Win7OrDragOrTouch == 4))
            {
                // Win7 Drag
                if (InputBool.disableWin7Drag == true)
                    BW.SetShmFlag(InputInt.Disable_Drag);
                if (InputBool.disableWin7Drag == false)
                    BW.ClearShmFlag(InputInt.Disable_Drag);
            }

            // Value 5 also clears the Mouse bit.
            if (Win7OrDragOrTouch == 5)
            {
                // Flag for the Don't minimize
                BW.SetShmFlag(256); //Don't minimize Flag
                BW.ClearShmFlag(InputInt.Mouse); //Two touch flag
            }
            else
            {
                BW.ClearShmFlag(256);
            }
            *byteview = InputInt.ShMem_Flag_Settings;

            InputMutex.itsMutexData.ReleaseMutex();
        }
    }
}
