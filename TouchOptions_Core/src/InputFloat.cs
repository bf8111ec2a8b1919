/*
 * Static float state shared across classes; Zoom stores the pinch midpoint in ScrollCenterX/Y.
 */
namespace TouchOptions_Core
{
    class InputFloat
    {
        public static float ScrollCenterX;
        public static float ScrollCenterY;
        public static float SAbsoluteX;
        public static float SAbsoluteY;
        public static float ScrollFX;
        public static float ScrollFY;
    }
}
