using System;


using System.Linq;




namespace TouchOptions_Core
{
    /// <summary>
    /// Stateless helpers, plus routines that read and write InputInt counters directly.
    /// </summary>
    public sealed class Calculations                                                    //This sealed class contains all the calculations
    {                                                                                   // belonging to InputInt class

        public Calculations() { }//Constructor that created an object of this class

        private static readonly Calculations _instance = new Calculations();//Creating an instance of this class

        public static Calculations Instance//Used 'Singleton' to satisfy design patter
        {

            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// The subtraction is unchecked, and Math.Abs throws OverflowException when the difference
        /// is int.MinValue.
        /// </summary>
        public int CalculateAbsoluteDifference(int Value1, int Value2)                  //Calculates the absolute difference between two values
        {
            return Math.Abs(Value1 - Value2);                                           //uses Math.abs to calculate absolute difference of two values
        }

        public float CalculateAverage(int Value1, int Value2)                           //Calculates the average of two values
        {

            // The sum is taken as a long and divided as a float, so 3 and 4 give 3.5.
            return (Value1 + (long)Value2) / 2f;                                        //Adds the 2 values and then divides the sum by 2 to get average value
        }

        public void IncrementFlag(ref int flag)                                         //Increments the flag value
        {
            flag = flag + 4;                                                          //Increments flag value by 4
        }
        /// <summary>
        /// Turns the relative sample offsets into absolute counts by adding FirstValidCount. It is
        /// not idempotent: call ResetIndexRangeValues first, or the offset is added twice. With
        /// FirstValidCount 500, CountIndexRange80 becomes 535 and SetCI becomes 621.
        /// </summary>
        public void CalculateIndexRange()                                               //Calculates the bool value for multi touch operations
        {
            InputInt.CountIndexRange1 = InputInt.FirstValidCount + InputInt.CountIndexRange1;

            InputInt.CountIndexRange20 = InputInt.FirstValidCount + InputInt.CountIndexRange20;

            InputInt.CountIndexRange40 = InputInt.FirstValidCount + InputInt.CountIndexRange40;

            InputInt.CountIndexRange80 = InputInt.FirstValidCount + InputInt.CountIndexRange80;

            InputInt.DisableDoubleClickCI = InputInt.FirstValidCount + InputInt.DisableDoubleClickCI;

            InputInt.SetCI = InputInt.FirstValidCount + InputInt.SetCI;
        }

        /// <summary>
        /// These defaults must match the initializers in InputInt.
        /// </summary>
        public void ResetIndexRangeValues()                                             //Resets all the index range values to default
        {
            InputInt.CountIndexRange1 = 1;

            InputInt.CountIndexRange20 = 10;

            InputInt.CountIndexRange40 = 20;

            InputInt.CountIndexRange80 = 35;

            InputInt.DisableDoubleClickCI = 30;

            InputInt.SetCI = 121;

        }
        public void CountLeftClicks()                                                   //Calculates the number of times left clicks are done 
        {
            // Counts only when no right click is pending and the last point lies within 350 in X
            // of the first sample. Y is not checked.
            if (InputBool.DoneOnceDoubleClick && !InputBool.doRightClick && InputInt.PrevioustempX >= InputInt.CountIndex1X - InputInt.XRange &&
                InputInt.PrevioustempX <= InputInt.CountIndex1X + InputInt.XRange)        //Required flag state for this calculation

            {
                InputInt.NoOfLeftClicks++;                                //Increments left click count each time this function is called
            }
        }
        /// <summary>
        /// When i is 1 this checks for an integer; any other i checks for four dot-separated numbers
        /// from 0 to 255. Empty text is always invalid.
        /// </summary>
        public bool Validate(string Text, int i)                                        //Validates the string entered by user as an input
        {
            bool IsValid = false;

            if (i == 1)                                                                 //Checks isvalid bool value if value is 1
            {
                if (Text != "")                                                         //if text inside the box is not empty
                {
                    try
                    {
                        // TryParse accepts a sign and surrounding white space, and returns false
                        // rather than throwing on overflow.
                        if (int.TryParse(Text, out _))                                  //if the string is a numerical string
                        {
                            IsValid = true;                                             // string is valid 
                        }
                        else
                        {
                            IsValid = false;                                            //else string is invalid
                        }
                    }
                    catch
                    {
                        IsValid = false;                                                //if not able to convert string then also make those strings invalid
                    }

                }

                else
                {
                    IsValid = false;                                                    //if string extracted from tabs is empty, string is invalid
                }
            }

            else if (Text != "")                                                        //if text type is ip address
            {

                try                                                                     //extract value from boxes
                {

                    // Four parts, each a number from 0 to 255, are needed. Null text throws here
                    // and is caught as invalid.
                    String[] S = Text.Split('.');                                       //splits Addresss around these deliminators

                    if (S.Length == 4 && S.All(part => byte.TryParse(part, out _))) { IsValid = true; } //if there are 4 parts from 0 to 255, a valid IP address is given
                }

                catch
                {
                    IsValid = false;                                                    //if error occurs during extracting values then invalid IP address
                }
            }
            else
            {
                IsValid = false;                                                        //if string extracted from tabs is empty, string is invalid
            }
            return IsValid;
        }
    }
}
