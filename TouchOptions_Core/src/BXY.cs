namespace TouchOptions_Core
{
    /// <summary>
    /// One touch record in shared memory, in the order startSDK.Touch reads it; SharedMemory
    /// maps two of them.
    /// </summary>
    public struct BXY
    {
        public int count;   // sample count (first touch) or scroll (second touch)
        public int state;   // InputInt.ValidData or InputInt.InvalidData
        public int x;       // x times 1000
        public int y;       // y times 1000
    }
}
