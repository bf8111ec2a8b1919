/*
 * Holds the 0.5 value MoveMouseOnly compares both coordinates against.
 */
namespace TouchOptions_Core
{
    class InputDouble
    {
        public const double UnCalibratedValue = 0.5;
        public InputDouble()
        { }

        }
    }
