/*
 * Static per-touch counters that FirstTouch increments, records and resets.
 */
namespace TouchOptions_Core
{
    class InputLong
    {
        //Long datatype
        public static long CountIndex;
        public static long LastValidCountIndex;
    }
}
