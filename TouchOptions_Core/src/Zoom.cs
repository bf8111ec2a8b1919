/*
 * Converts the movement of two touches into zoom calls. ZoomOp measures the horizontal gap between
 * the touches on a /1000 scale and discards the first samples of each contact. FindZoomCoord then
 * takes the midpoint, and ZoomInOut compares the new gap with the previous one. Changing direction
 * takes two contrary samples before zooming switches way. State lives in InputInt, InputFloat and
 * InputBool, and SecondTouchInvalidFlagSet resets the sample counter for the next contact.
 */
namespace TouchOptions_Core
{
    public sealed class Zoom
    {
        private Calculations calc = Calculations.Instance;
        private MouseMoveXY MovXY = MouseMoveXY.Instance;
        private MouseOperations MouseOp = MouseOperations.Instance;
        private FileReadWrite FRW = FileReadWrite.Instance;

        private static readonly Zoom _instance = new Zoom();
        public static Zoom Instance
        {
            get { return _instance; }
        }

        // This can defines the functions for the zooming operations.
        public void ZoomOp()
        {
            // SecTouchX uses the same /1000 scale as FirTouchX, so the two are comparable.
            InputInt.SecTouchX = InputInt.IntSx / 1000;
            InputInt.CurrentCheckingX = calc.CalculateAbsoluteDifference(InputInt.FirTouchX, InputInt.SecTouchX);

            // With IgnoreSampleXcdRange 3, counts 0 to 3 return early, so four samples only update
            // PreviousCheckingX.
            if (InputInt.ignoreSamples <= InputInt.IgnoreSampleXcdRange)
            {
                InputInt.ignoreSamples++;
                InputInt.PreviousCheckingX = InputInt.CurrentCheckingX;
                return;
            }
            FindZoomCoord();
        }

        // This can find the zoom center point
        public void FindZoomCoord()
        {
            InputFloat.ScrollCenterX = calc.CalculateAverage(InputInt.IntFx, InputInt.IntSx);
            InputFloat.ScrollCenterY = calc.CalculateAverage(InputInt.IntFy, InputInt.IntSy);

            // A PreviousCheckingX of 0 counts as no earlier gap, so no zoom is done; it is updated
            // afterwards either way.
            if (InputInt.PreviousCheckingX != 0)
                ZoomInOut();

            InputInt.PreviousCheckingX = InputInt.CurrentCheckingX;
        }

        // This can find the zoom in and zoom out operation to be done.
        public void ZoomInOut()
        {
            // ZoomInCount counts widening samples seen while zooming out, and the switch happens
            // at the start of the next call. For example, two widening samples raise it to 2, and
            // the third call switches to zoom-in and zooms if still widening.
            if (InputInt.ZoomInCount == 2)
            {
                InputBool.ZoomIn = true;
                InputBool.ZoomOut = false;
                InputInt.ZoomInCount = 0;
            }

            if (InputInt.ZoomOutCount == 2)
            {
                InputBool.ZoomIn = false;
                InputBool.ZoomOut = true;
                InputInt.ZoomOutCount = 0;
            }

            // A widening gap zooms by the change times ZoomInRange in zoom-in mode, and a
            // narrowing gap mirrors this with ZoomOutRange. Equal gaps do nothing.
            if (InputInt.PreviousCheckingX < InputInt.CurrentCheckingX)
            {
                InputInt.ZoomDiff = calc.CalculateAbsoluteDifference(InputInt.CurrentCheckingX, InputInt.PreviousCheckingX);

                if (InputBool.ZoomIn)
                {
                    MouseOp.DoZoom(InputFloat.ScrollCenterX, InputFloat.ScrollCenterY, InputInt.ZoomDiff * InputInt.ZoomInRange);
                    InputBool.ZoomIn = true;
                    InputBool.ZoomOut = false;
                }
                if (InputBool.ZoomOut)
                {
                    InputInt.ZoomInCount++;
                }
            }

            if (InputInt.PreviousCheckingX > InputInt.CurrentCheckingX)
            {
                InputInt.ZoomDiff = calc.CalculateAbsoluteDifference(InputInt.CurrentCheckingX, InputInt.PreviousCheckingX);

                if (InputBool.ZoomOut)
                {
                    MouseOp.DoZoom(InputFloat.ScrollCenterX, InputFloat.ScrollCenterY, InputInt.ZoomDiff * InputInt.ZoomOutRange);
                    InputBool.ZoomIn = false;
                    InputBool.ZoomOut = true;
                }
                if (InputBool.ZoomIn)
                {
                    InputInt.ZoomOutCount++;
                }
            }
        }
    }
}
