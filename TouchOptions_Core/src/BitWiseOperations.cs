namespace TouchOptions_Core
{
    /// <summary>
    /// All three methods ignore a zero or negative mask; GetShmFlag reports one as -1.
    /// </summary>
    public sealed class BitWiseOperations                                       //This sealed class used for performing all bitwise flag operations,
    {                                                                            // It is used for Set,Clear or Get the bits inside a flag.

        public BitWiseOperations() { }                                          //Constructor that created an object of this class

        private static readonly BitWiseOperations _instance = new BitWiseOperations();

        public static BitWiseOperations Instance                                //Used 'Singleton' to satisfy design patter
        {

            get
            {
                return _instance;

            }

        }

        /* Sets the bits given in F_Bits inside the shared memory flag setting */

        public void SetShmFlag(int F_Bits)
        {

            if (F_Bits > 0)
            {
                
                InputInt.ShMem_Flag_Settings |= F_Bits;
            }


        }
        /* Returns 1 if any bit of F_Bits is set in the shared memory flag setting,
           0 if none is set and -1 for an invalid mask */

        public int GetShmFlag(int F_Bits)
        {
            if (F_Bits > 0)
            {
                // True if any bit of the mask is set. With settings 144 (128 plus 16), mask 16
                // gives 1 and mask 4 gives 0.
                if ((InputInt.ShMem_Flag_Settings & F_Bits) > 0)
                {
                    return 1;
                }
                else
                {
                    return 0;

                }
            }

            else
            {
                return -1;
            }

        }
        /* Clears the bits given in F_Bits inside the shared memory flag setting */
        public void ClearShmFlag(int F_Bits)
        {
            if (F_Bits > 0)
            {
                // With settings 144, clearing mask 16 leaves 128; other bits stay untouched.
                InputInt.ShMem_Flag_Settings &= ~F_Bits; //inverts the mask and "and"s it with the flag setting
            }

        }
    }
}
