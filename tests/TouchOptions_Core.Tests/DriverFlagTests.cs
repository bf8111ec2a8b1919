/*
 * Checks how the mode and the touch options pass between a settings line, static state and a flag
 * word that the driver reads and writes. Each test points InputIntptr.handleToMyTouch at 32 bytes
 * of unmanaged memory it owns, so SetFlag reads its driver bits from there and SetUmdf writes into
 * it. xUnit builds a new instance for each test, so each test gets memory zeroed in the
 * constructor and freed in Dispose.
 */
using System;
using System.Runtime.InteropServices;
using TouchOptions_Core;
using Xunit;

// The program keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TouchOptions_Core.Tests
{
    /// <summary>
    /// The setting bits exchanged with the driver in shared memory, here memory that the test holds.
    /// </summary>
    public class DriverFlagTests : IDisposable
    {
        private readonly IntPtr memory = Marshal.AllocHGlobal(32);
        private readonly FileReadWrite FRW = FileReadWrite.Instance;
        private readonly FlagSetting FS = FlagSetting.Instance;
        private readonly BitWiseOperations BW = BitWiseOperations.Instance;

        public DriverFlagTests()
        {
            // AllocHGlobal does not zero memory, so the flag word is set to 0 before the static
            // handle exposes it.
            Marshal.WriteInt32(memory, 0);
            InputIntptr.handleToMyTouch = memory;
        }

        public void Dispose()
        {
            // The handle is cleared before the memory is freed, so the static never points at
            // released memory.
            InputIntptr.handleToMyTouch = IntPtr.Zero;
            Marshal.FreeHGlobal(memory);
        }

        [Fact]
        public void SetFlagTakesTheModeFromTheLineOrTheDriverBits()
        {
            // The returned bool decides some of the expected modes below.
            bool win7 = FS.FlagSetOs();

            // Bit 8 wins over 1, so the file's mode stays.
            InputBool.DontMinimize = true;
            // Word 1|8|16|64 is 89. With a settings line the line's mode 4 is kept, bit 16 gives
            // Win7Touch 1, bit 64 sets disableWin7Drag, and the missing bit 128 clears
            // DontMinimize.
            Marshal.WriteInt32(memory, 1 | 8 | 16 | 64);
            Assert.Equal(4, FRW.SetFlag("4", true));
            Assert.Equal(1, InputInt.Win7Touch);
            Assert.True(InputBool.disableWin7Drag);
            Assert.False(InputBool.DontMinimize);

            // Without a file the driver's mode is taken: 8 wins over 2.
            Marshal.WriteInt32(memory, 2 | 8 | 32 | 128);
            // Word 2|8|32|128 is 170 with no file. The expected mode is 2, or 0 when FlagSetOs
            // returned true. Bit 32 gives Win7Touch 2, the missing bit 64 clears disableWin7Drag,
            // and bit 128 sets DontMinimize.
            Assert.Equal(win7 ? 0 : 2, FRW.SetFlag("4", false));
            Assert.Equal(2, InputInt.Win7Touch);
            Assert.False(InputBool.disableWin7Drag);
            Assert.True(InputBool.DontMinimize);

            Marshal.WriteInt32(memory, 1 | 2);
            // Bits 1|2 without bit 8 give mode 2 whatever FlagSetOs returned.
            Assert.Equal(2, FRW.SetFlag("4", false));

            // Bit 1 alone overrides the file's mode.
            Marshal.WriteInt32(memory, 1);
            // Bit 1 with a settings line gives mode 1, or 2 when FlagSetOs returned false.
            Assert.Equal(win7 ? 1 : 2, FRW.SetFlag("4", true));

            // A line that is not a number makes SetFlag throw FormatException, with no fallback to
            // a default.
            Assert.Throws<FormatException>(() => FRW.SetFlag("two", true));
        }

        [Fact]
        public void SetUmdfWritesTheSelectedBitsForTheDriver()
        {
            // Each call overwrites the whole word, built from the first argument, InputInt.flag,
            // Win7Touch, disableWin7Drag and, for the second argument 5 only, bit 256 of
            // ShMem_Flag_Settings.
            InputInt.ShMem_Flag_Settings = 2 | 8 | 256;
            // With true the word is just 1, and bits 2, 8 and 256 of the settings are not copied.
            FS.SetUmdf(true, 0);
            Assert.Equal(1, Marshal.ReadInt32(memory));

            InputInt.flag = 2;
            // With false, flag 2 is written as bit 2 and flag 0 as bit 8.
            FS.SetUmdf(false, 0);
            Assert.Equal(2, Marshal.ReadInt32(memory));

            InputInt.flag = 0;
            FS.SetUmdf(false, 0);
            Assert.Equal(8, Marshal.ReadInt32(memory));

            InputInt.Win7Touch = 1;
            // The second argument 1 adds bit 16 for Win7Touch 1, and 2 also adds bit 64 for
            // disableWin7Drag.
            FS.SetUmdf(false, 1);
            Assert.Equal(8 | 16, Marshal.ReadInt32(memory));

            InputBool.disableWin7Drag = true;
            FS.SetUmdf(false, 2);
            Assert.Equal(8 | 16 | 64, Marshal.ReadInt32(memory));

            InputInt.Win7Touch = 2;
            InputBool.disableWin7Drag = false;
            // Win7Touch 2 maps to bit 32, and bit 8 is gone because the first argument is true.
            FS.SetUmdf(true, 4);
            Assert.Equal(1 | 32, Marshal.ReadInt32(memory));

            InputInt.ShMem_Flag_Settings |= 2;
            FS.SetUmdf(true, 5);
            // Only the second argument 5 copies bit 256, so the following call with 2 drops it
            // again.
            Assert.Equal(1 | 32 | 256, Marshal.ReadInt32(memory));

            FS.SetUmdf(true, 2);
            Assert.Equal(1 | 32, Marshal.ReadInt32(memory));
        }

        [Fact]
        public void BitWiseOperationsSetGetAndClearOnlyForAPositiveMask()
        {
            // Setting 16 onto 128 gives 144. GetShmFlag answers 1 for a set bit and 0 for a clear
            // one, and clearing 16 restores 128.
            InputInt.ShMem_Flag_Settings = 128;
            BW.SetShmFlag(16);
            Assert.Equal(144, InputInt.ShMem_Flag_Settings);
            Assert.Equal(1, BW.GetShmFlag(16));
            Assert.Equal(0, BW.GetShmFlag(4));

            BW.ClearShmFlag(16);
            Assert.Equal(128, InputInt.ShMem_Flag_Settings);

            // A zero or negative mask leaves the settings unchanged, and GetShmFlag returns -1 for
            // it, which is distinct from a clear bit.
            BW.SetShmFlag(0);
            BW.ClearShmFlag(-128);
            Assert.Equal(128, InputInt.ShMem_Flag_Settings);
            Assert.Equal(-1, BW.GetShmFlag(0));
            Assert.Equal(-1, BW.GetShmFlag(-1));
        }

        [Fact]
        public void TouchConfigurationLinesSetTheGesturesAndThePort()
        {
            InputString.tempTuioPort = "3334";
            // The value after '=' is parsed as a bool, and both "True" and "true" are accepted.
            // The port string 3334 is parsed into TuioPort at the same time.
            FS.TouchConfigFlagSet("DoubleClick=True", "RightClick=False", "Zoom=true", "Drag=False");
            Assert.True(InputBool.disableDoubleClick);
            Assert.False(InputBool.disableRightClick);
            Assert.True(InputBool.disableZoom);
            Assert.False(InputBool.disableDrag);
            Assert.Equal(3334, InputInt.TuioPort);

            // SplitString keeps the text after the last '=', and a value that is not a bool throws
            // FormatException.
            Assert.Equal("c", FS.SplitString("a=b=c"));
            Assert.Throws<FormatException>(() => FS.TouchConfigFlagSet("DoubleClick=Yes", "RightClick=False", "Zoom=False", "Drag=False"));
        }
    }
}
