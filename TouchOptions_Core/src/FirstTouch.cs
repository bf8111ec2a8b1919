/*
 * Turns first-touch samples into mouse actions while the first contact is valid, and releases them
 * when it ends. FirstTouchValid records the sample position, takes position snapshots at set
 * sample counts, then runs FirstTouchOperations. FirstTouchInvalid resets the counters and sends
 * the left-up if a press was made. The two methods share state only through the static InputInt,
 * InputBool and InputLong fields, so the order of valid and invalid calls drives the flag cycle
 * kept by FlagSetting.
 */
namespace TouchOptions_Core
{
    public sealed class FirstTouch
    {
        private DoubleClick DC = DoubleClick.Instance;
        private RightClick RC = RightClick.Instance;
        private MouseOperations MouseOp = MouseOperations.Instance;
        private FlagSetting FS = FlagSetting.Instance;
        private FileReadWrite FRW = FileReadWrite.Instance;
        private Calculations Calc = Calculations.Instance;

        private static readonly FirstTouch _instance = new FirstTouch();
        public static FirstTouch Instance
        {
            get { return _instance; }
        }
         

        // Main thing that happens after the first touch becomes valid 
        // for the Windows used cases
        public void FirstTouchValid()
        {
            // CountIndex counts the valid samples of the current touch, and FirstTouchInvalid sets
            // it back to zero.
            InputLong.CountIndex++;
            int y = InputInt.IntFy;
            int x = InputInt.IntFx;

            // Integer division drops the last three digits, so x = 12345 gives FirTouchX = 12;
            // Zoom scales IntSx / 1000 the same way to compare against it.
            InputInt.FirTouchX = x / 1000;

            // Only the first valid sample of a touch stores its count and computes the index
            // ranges. FirstTouchInvalid clears FirstValidCountSet, so the next touch computes them
            // again.
            if (!InputBool.FirstValidCountSet)
            {
                InputInt.FirstValidCount = InputInt.ValidCurrentCount;
                InputBool.FirstValidCountSet = true;
                Calc.CalculateIndexRange();
            }

            // Each snapshot is taken only on the one sample whose count equals that range exactly.
            if (InputInt.ValidCurrentCount == InputInt.CountIndexRange1)
            {
                InputInt.CountIndex1X = x;
                InputInt.CountIndex1Y = y;
            }

            if (InputInt.ValidCurrentCount == InputInt.CountIndexRange20)
            {
                InputInt.CountIndex20x = x;
                InputInt.CountIndex20y = y;
            }

            if (InputInt.ValidCurrentCount == InputInt.CountIndexRange40)
            {
                InputInt.CountIndex40x = x;
                InputInt.CountIndex40y = y;
            }

            // The previous position and LastValidCountIndex are stored after the operations, so
            // they hold this sample for the next call and for the double-click check in
            // FirstTouchInvalid.
            FirstTouchOperations(x, y);

            InputInt.PrevioustempX = x;
            InputInt.PrevioustempY = y;
            InputLong.LastValidCountIndex = InputInt.ValidCurrentCount;
        }

        // First Touch operations
        public void FirstTouchOperations(int x, int y)
        {
            // Nothing is done while a second touch is active; SecondTouch is set by
            // SecondTouchValidFlagSet and cleared on invalid.
            if (!InputBool.SecondTouch)
            {
                if (!InputBool.disableDrag)
                    MouseOp.DoMove(x, y);

                // DoneOnceLeftUp allows the press only once per touch. FirstTouchOpFlagSet clears
                // it after the press, and FirstTouchInvalidFlagSet sets it again.
                if (InputBool.DoneOnceLeftUp)
                {
                    if (!InputBool.disableDoubleClick)
                        DC.DoubleClickOp(x, y);

                    // With drag disabled, DoMove was skipped above, so the press is given the
                    // coordinates itself.
                    if (!InputBool.disableDrag)
                        MouseOp.DoLeftDown();
                    else
                        MouseOp.NoDragLeftDown(x, y);

                    FS.FirstTouchOpFlagSet();
                }

                // The right click fires on the single sample whose count equals CountIndexRange80.
                if ((!InputBool.disableRightClick) && (InputInt.ValidCurrentCount == InputInt.CountIndexRange80))
                    RC.RightClickOp(x, y);
            }
        }

        // Main thing that happens after the first touch becomes invalid
        // for the Windows used cases
        public void FirstTouchInvalid()
        {
            InputBool.SecondTouch = false;

            InputLong.CountIndex = 0;

            // DoneOnceLeftDown is cleared by FirstTouchInvalidFlagSet, so later invalid samples
            // send no further left-up.
            if (InputBool.DoneOnceLeftDown)
            {
                Calc.CountLeftClicks();
                MouseOp.DoLeftUp();
                FS.FirstTouchInvalidFlagSet();

                // This overrides the true just set by FirstTouchInvalidFlagSet. For example, with
                // DisableDoubleClickCI 10 and a touch whose last valid count is 15,
                // DoneOnceDoubleClick ends false.
                if (InputLong.LastValidCountIndex > InputInt.DisableDoubleClickCI)
                    InputBool.DoneOnceDoubleClick = false;
            }

            if (InputBool.FirstValidCountSet)
            {
                InputBool.FirstValidCountSet = false;
                Calc.ResetIndexRangeValues();
            }

            // Unlike the left-up, this runs on every invalid call while drag is enabled, using the
            // last IntFx/IntFy.
            if (!InputBool.disableDrag)
                MouseOp.DoLeftClick(InputInt.IntFx, InputInt.IntFy);
        }
    }
}
