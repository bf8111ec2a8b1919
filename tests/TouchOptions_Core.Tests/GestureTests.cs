/*
 * Exercises the touch loop, the host and port checks, and the click, right-click and zoom rules
 * through the shared statics. Each test first sets the InputInt and InputBool values its path
 * reads, since statics keep whatever earlier tests left. ResetIndexRangeValues puts the sample
 * ranges back to their base offsets before any check that depends on them. The loop test feeds
 * samples through an unmanaged buffer laid out as two BXY records.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using TouchOptions_Core;
using Xunit;

namespace TouchOptions_Core.Tests
{
    /// <summary>
    /// The touch loop and the gesture rules, on paths that send no mouse event.
    /// </summary>
    public class GestureTests
    {
        private readonly Calculations Calc = Calculations.Instance;

        [Fact]
        public unsafe void TouchLoopHandsValidSamplesToTheFirstTouchUntilTheStopSignal()
        {
            // There are eight ints for two BXY records: count 7, valid state, x 250 and y 500 in
            // thousandths, and an all-zero second record.
            IntPtr sample = Marshal.AllocHGlobal(32);
            int[] data = { 7, InputInt.ValidData, 250, 500, 0, 0, 0, 0 };
            Marshal.Copy(data, 0, sample, data.Length);
            InputInt.flag = InputInt.SingleTouchInput2;
            InputBool.SecondTouch = true;
            InputBool.FirstValidCountSet = false;
            InputInt.FirstValidCount = 0;
            Calc.ResetIndexRangeValues();

            Thread loop = new Thread(() => runningThreads.Instance.startOneTouch((int*)sample));
            loop.Start();
            // Wait up to five seconds for the loop to record count 7. Then writing 999 into count
            // and state is expected to stop the loop so that Join returns.
            SpinWait.SpinUntil(() => InputInt.FirstValidCount == 7, 5000);
            Marshal.Copy(new[] { 999, 999 }, 0, sample, 2);
            Assert.True(loop.Join(5000));
            Marshal.FreeHGlobal(sample);

            Assert.Equal(7, InputInt.FirstValidCount);
            // x 250 and y 500 are a quarter and a half of the full range. 65535 × 0.25 truncates
            // to 16383 and 65535 × 0.5 to 32767.
            Assert.Equal(16383, InputInt.PrevioustempX);
            Assert.Equal(32767, InputInt.PrevioustempY);
        }

        [Fact]
        public void ValidateAcceptsANumberForThePortAndFourPartsForTheHost()
        {
            // Mode 1 checks a port, which must be non-empty digits. Mode 2 checks a host, which
            // needs four dot-separated parts.
            Assert.True(Calc.Validate("3333", 1));
            Assert.False(Calc.Validate("33a3", 1));
            Assert.False(Calc.Validate("", 1));
            Assert.True(Calc.Validate("127.0.0.1", 2));
            Assert.False(Calc.Validate("127.0.1", 2));
            Assert.False(Calc.Validate("", 2));
        }

        [Fact]
        public void IndexRangesAndLeftClicksCountFromTheFirstValidSample()
        {
            Calc.ResetIndexRangeValues();
            InputInt.FirstValidCount = 500;
            // From FirstValidCount 500 each value is a fixed offset: +1, +10, +20, +35, the
            // double-click limit +30 and SetCI +121.
            Calc.CalculateIndexRange();
            Assert.Equal(new[] { 501, 510, 520, 535, 530, 621 }, new[] { InputInt.CountIndexRange1,
                InputInt.CountIndexRange20, InputInt.CountIndexRange40, InputInt.CountIndexRange80,
                InputInt.DisableDoubleClickCI, InputInt.SetCI });

            InputBool.DoneOnceDoubleClick = true;
            InputBool.doRightClick = false;
            InputInt.NoOfLeftClicks = 0;
            // Moves from CountIndex1X 1000 to 1350 and then to 649 are expected to add one left
            // click in total.
            InputInt.CountIndex1X = 1000;
            InputInt.PrevioustempX = 1350;
            Calc.CountLeftClicks();
            InputInt.PrevioustempX = 649;
            Calc.CountLeftClicks();
            Assert.Equal(1, InputInt.NoOfLeftClicks);
        }

        [Fact]
        public void FirstTouchStoresPositionsOnTheRangeSamplesAndItsReleaseResetsThem()
        {
            InputBool.SecondTouch = true;
            InputBool.FirstValidCountSet = false;
            Calc.ResetIndexRangeValues();
            // After the reset, sample 100 is the first valid one and fixes the ranges. Sample 101
            // (range 1) stores CountIndex1X and CountIndex1Y, and sample 110 (range +10) stores
            // CountIndex20x from the new x.
            InputInt.IntFx = 12345;
            InputInt.IntFy = 6789;
            InputInt.ValidCurrentCount = 100;
            FirstTouch.Instance.FirstTouchValid();
            InputInt.ValidCurrentCount = 101;
            FirstTouch.Instance.FirstTouchValid();
            InputInt.IntFx = 20000;
            InputInt.ValidCurrentCount = 110;
            FirstTouch.Instance.FirstTouchValid();

            Assert.Equal(100, InputInt.FirstValidCount);
            Assert.Equal(135, InputInt.CountIndexRange80);
            Assert.Equal(12345, InputInt.CountIndex1X);
            Assert.Equal(6789, InputInt.CountIndex1Y);
            Assert.Equal(20000, InputInt.CountIndex20x);
            // FirTouchX is x divided by 1000, so 20000 gives 20.
            Assert.Equal(20, InputInt.FirTouchX);
            Assert.Equal(20000, InputInt.PrevioustempX);

            InputBool.disableDrag = true;
            InputBool.DoneOnceLeftDown = false;
            // Releasing the first touch clears SecondTouch and FirstValidCountSet and resets the
            // ranges to their base offsets, so CountIndexRange80 falls from 135 to 35.
            FirstTouch.Instance.FirstTouchInvalid();
            Assert.False(InputBool.SecondTouch);
            Assert.False(InputBool.FirstValidCountSet);
            Assert.Equal(35, InputInt.CountIndexRange80);
            Assert.Equal(0, InputLong.CountIndex);
        }

        [Fact]
        public void RightClickMissingSample20InXMovesTheCountPastTheRange()
        {
            Calc.ResetIndexRangeValues();
            InputBool.DoneOnceRightUp = true;
            InputInt.ValidCurrentCount = InputInt.CountIndexRange80;
            InputInt.CountIndex20x = 1000;
            // At CountIndexRange80, x 1351 lies 351 from CountIndex20x 1000, and ValidCurrentCount
            // is expected to jump to SetCI.
            RightClick.Instance.RightClickOp(1351, 0);
            Assert.Equal(InputInt.SetCI, InputInt.ValidCurrentCount);
        }

        [Fact]
        public void ZoomRecordsTheGapWhileWarmingUpAndCountsAChangeOfDirection()
        {
            InputInt.ignoreSamples = 0;
            InputInt.FirTouchX = 12;
            InputInt.IntSx = 30999;
            // While ignoreSamples is 0, the gap is IntSx / 1000 = 30 minus FirTouchX 12, which is
            // 18, and ignoreSamples counts up.
            Zoom.Instance.ZoomOp();
            Assert.Equal(18, InputInt.PreviousCheckingX);
            Assert.Equal(1, InputInt.ignoreSamples);

            InputInt.ZoomInCount = 0;
            InputInt.ZoomOutCount = 0;
            InputBool.ZoomIn = true;
            InputBool.ZoomOut = false;
            InputInt.CurrentCheckingX = 16;
            // While zooming in, a gap that shrinks from 18 to 16 counts as a zoom out, and while
            // zooming out the larger gap 20 counts as a zoom in.
            Zoom.Instance.ZoomInOut();
            Assert.Equal(1, InputInt.ZoomOutCount);

            InputBool.ZoomIn = false;
            InputBool.ZoomOut = true;
            InputInt.CurrentCheckingX = 20;
            Zoom.Instance.ZoomInOut();
            Assert.Equal(1, InputInt.ZoomInCount);
        }
    }
}
