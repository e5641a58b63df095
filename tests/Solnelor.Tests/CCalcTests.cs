/*
 * Tests CCalc's statistics on small lists of CCsvData readings, placed one interval apart from T0,
 * with the analysis range set through the Calc helper. Each test builds readings, sets the range
 * and any masks, and checks the results against figures worked out by hand. A reading of 0 stands
 * for a missing value, and the tests expect it to be left out of the counts and statistics.
 */
using System;
using System.Collections;
using Solnelor.Struct;
using Xunit;

namespace Solnelor.Tests
{
    public class CCalcTests
    {
        /// <summary>
        /// A fixed start lets range and mask times be written as offsets in seconds from it.
        /// </summary>
        private static readonly DateTime T0 = new DateTime(2026, 12, 1, 22, 0, 0);

        // Readings one interval apart; SpO2 and pulse of 0 are missing readings.
        private static ArrayList Readings(int Interval, int[] SpO2, int[] Pulse)
        {
            ArrayList list = new ArrayList();
            for (int i = 0; i < SpO2.Length; i++)
            {
                // The first argument is the elapsed seconds; a null Pulse array makes every pulse
                // 0, so the pulse is missing throughout.
                list.Add(new CCsvData(i * Interval, SpO2[i], Pulse == null ? 0 : Pulse[i]));
            }
            return list;
        }

        private static CCalc Calc(int Interval, double StartReng, double EndReng)
        {
            CCalc calc = new CCalc();
            calc.Intarval = Interval;
            calc.StartTime = T0;
            calc.StartReng = StartReng;
            calc.EndReng = EndReng;
            // The clock-time range is kept in step with the range in seconds, because masks are
            // given as DateTime values.
            calc.StartRengTime = T0.AddSeconds(StartReng);
            calc.EndRengTime = T0.AddSeconds(EndReng);
            return calc;
        }

        [Fact]
        public void DataChk_KeepsTheRangeInclusiveAndDropsMaskedSecondsWithBothEnds()
        {
            CCalc calc = Calc(1, 10, 100);
            // Masks 30 to 40 s; the asserts below expect both ends masked, while the range 10 to
            // 100 keeps both of its ends.
            calc.MaskAddList(T0.AddSeconds(30), T0.AddSeconds(40));

            Assert.False(calc.DataChk(9));
            Assert.True(calc.DataChk(10));
            Assert.True(calc.DataChk(29));
            Assert.False(calc.DataChk(30));
            Assert.False(calc.DataChk(40));
            Assert.True(calc.DataChk(41));
            Assert.True(calc.DataChk(100));
            Assert.False(calc.DataChk(101));

            calc.MaskClearList();
            Assert.True(calc.DataChk(35));
        }

        [Fact]
        public void ValidAndNonTime_CountPositiveReadingsInRangeTimesTheInterval()
        {
            // 10 readings at 4 s: one missing SpO2, one outside the range (elapsed 36).
            ArrayList data = Readings(4, new[] { 95, 96, 0, 97, 98, 99, 94, 93, 92, 91 },
                                         new[] { 60, 0, 61, 62, 63, 64, 65, 66, 67, 68 });
            CCalc calc = Calc(4, 0, 32);

            // Readings fall at 0, 4, ..., 36 s, so the range 0 to 32 holds nine of them. SpO2 is
            // missing at 8 s and pulse at 4 s, so each count is 8 readings × 4 s = 32.
            Assert.Equal(8 * 4, calc.ValidTime(data, (short)PARAMATER.SPO2));
            Assert.Equal(8 * 4, calc.ValidTime(data, (short)PARAMATER.PULSE));
            // The range length 32 minus the valid time 32 gives 0, and 32 / 32 gives the ratio 1.0
            // below.
            Assert.Equal(32 - 32, calc.NonTime(data, (short)PARAMATER.SPO2));
            Assert.Equal(1.0, calc.ValidTimeR(data, (short)PARAMATER.SPO2));

            // A mask over two readings turns their time into missing time.
            calc.MaskAddList(T0.AddSeconds(4), T0.AddSeconds(8));
            // The mask covers the readings at 4 s and 8 s, but the one at 8 s was already missing,
            // so only one more drops: 7 × 4 = 28, which leaves 4 of 32 s missing.
            Assert.Equal(7 * 4, calc.ValidTime(data, (short)PARAMATER.SPO2));
            Assert.Equal(32 - 7 * 4, calc.NonTime(data, (short)PARAMATER.SPO2));
            Assert.Equal(4.0 / 32, calc.NonTimeR(data, (short)PARAMATER.SPO2), 6);
        }

        [Fact]
        public void Statistics_LeaveOutMissingReadingsAndReadingsOutsideTheRange()
        {
            // The last reading (elapsed 5) lies outside the range 0..4.
            ArrayList data = Readings(1, new[] { 95, 0, 97, 99, 92, 50 }, new[] { 70, 80, 0, 60, 90, 200 });
            CCalc calc = Calc(1, 0, 4);

            // The range 0 to 4 keeps 95, 97, 99 and 92. With false, the 50 at 5 s is counted too,
            // but the missing 0 still is not.
            Assert.Equal((95 + 97 + 99 + 92) / 4.0, calc.AverageValue(data, (short)PARAMATER.SPO2, true), 6);
            Assert.Equal((95 + 97 + 99 + 92 + 50) / 5.0, calc.AverageValue(data, (short)PARAMATER.SPO2, false), 6);
            // Even count: the two middle values 95 and 97 averaged.
            Assert.Equal(96, calc.MedianValue(data, (short)PARAMATER.SPO2, true));
            // 60, 70, 80, 90: (70 + 80) / 2.
            Assert.Equal(75, calc.MedianValue(data, (short)PARAMATER.PULSE, true));
            // The mean is 95.75, giving deviations of 0.75, 1.25, 3.25 and 3.75; the SD divides by
            // the count 4, not by 3.
            Assert.Equal(Math.Sqrt((0.75 * 0.75 + 1.25 * 1.25 + 3.25 * 3.25 + 3.75 * 3.75) / 4), calc.SdValue(data, (short)PARAMATER.SPO2), 6);
            Assert.Equal(92, calc.MinValue(data, (int)PARAMATER.SPO2, true));
            Assert.Equal(99, calc.MaxValue(data, (short)PARAMATER.SPO2, true));
            // The pulses in range are 70, 80, 60 and 90 (the 0 is missing); the 200 at 5 s lies
            // outside the range.
            Assert.Equal(60, calc.MinValue(data, (int)PARAMATER.PULSE, true));
            Assert.Equal(90, calc.MaxValue(data, (short)PARAMATER.PULSE, true));

            // No positive reading gives 0 everywhere.
            ArrayList none = Readings(1, new[] { 0, 0 }, null);
            // Two missing readings leave nothing to average, and every statistic is expected to be
            // 0.
            Assert.Equal(0, calc.AverageValue(none, (short)PARAMATER.SPO2, true));
            Assert.Equal(0, calc.MedianValue(none, (short)PARAMATER.SPO2, true));
            Assert.Equal(0, calc.SdValue(none, (short)PARAMATER.SPO2));
            Assert.Equal(0, calc.MinValue(none, (int)PARAMATER.SPO2, true));
            Assert.Equal(0, calc.MaxValue(none, (short)PARAMATER.SPO2, true));
        }

        [Fact]
        public void LowSpO2NumAndTime_CountTheHalfOpenBandWithoutMissingReadings()
        {
            ArrayList data = Readings(4, new[] { 90, 89, 85, 84, 0, 88 }, null);
            CCalc calc = Calc(4, 0, 100);

            // 85 <= SpO2 < 90
            Assert.Equal(3, calc.LowSpO2Num(data, 90, 85));
            // 89, 85 and 88 lie in the band, which gives 3 readings × 4 s.
            Assert.Equal(3 * 4, calc.LowSpO2Time(data, 90, 85));
            // The lowest band: 0 as the lower bound still leaves the missing reading out.
            Assert.Equal(3, calc.LowSpO2Num(data, 89, 0));
        }

        [Fact]
        public void LowSpO2DownNum_SortsEachDipByDepthAndSumsItsTime()
        {
            // Dips of 2, 3, 1 and 9 points, then one still open at the end (4 points).
            ArrayList data = Readings(1, new[] { 98, 96, 98, 95, 98, 97, 98, 90, 89, 98, 94 }, null);
            CCalc calc = Calc(1, 0, 100);
            // Seeding with 9 shows that the ref outputs are overwritten, not added to.
            int R2 = 9, R3 = 9, R4 = 9, R5 = 9, T2 = 9, T3 = 9, T4 = 9, T5 = 9;

            // The dips are 98→96, 98→95, 98→97, 98→90→89 and 98→94. All five count, but the
            // 1-point dip is expected in no bucket. Depth 2 goes to R2, 3 to R3, 4 to R4 and 9 to
            // R5. T5 = 2 because the 9-point dip spans two 1-s readings.
            int num = calc.LowSpO2DownNum(data, 0, ref R2, ref R3, ref R4, ref R5, ref T2, ref T3, ref T4, ref T5);

            Assert.Equal(5, num);
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { R2, R3, R4, R5 });
            Assert.Equal(new[] { 1, 1, 1, 2 }, new[] { T2, T3, T4, T5 });

            // With Kotei, readings above it break the tracking, so the dip from 98 is not seen.
            data = Readings(1, new[] { 98, 90, 98 }, null);
            // Kotei 95 drops the 98 before the dip, so no dip is found and R5 is reset to 0.
            num = calc.LowSpO2DownNum(data, 95, ref R2, ref R3, ref R4, ref R5, ref T2, ref T3, ref T4, ref T5);
            Assert.Equal(0, num);
            Assert.Equal(0, R5);
            Assert.Equal(1, calc.LowSpO2DownNum(data, 0, ref R2, ref R3, ref R4, ref R5, ref T2, ref T3, ref T4, ref T5));
        }

        [Fact]
        public void RateSpO2List_HasOneSlotPerValueAndALastSlotFor80AndBelow()
        {
            // 101 and 0 are expected outside every slot and outside the total, which leaves 4
            // readings. So 100 and 81 each get 1/4, and 80 with 70 share the last slot: 2 × 2 s,
            // rate 0.5.
            ArrayList data = Readings(2, new[] { 100, 81, 80, 70, 101, 0 }, null);
            CCalc calc = Calc(2, 0, 100);

            // An empty string means the list was built; otherwise a message is returned.
            Assert.Equal("", calc.RateSpO2List(data));

            ArrayList list = calc.RateSpO2ListData;
            Assert.Equal(21, list.Count);
            CRateSpO2List first = (CRateSpO2List)list[0];
            CRateSpO2List slot19 = (CRateSpO2List)list[19];
            CRateSpO2List last = (CRateSpO2List)list[20];
            Assert.Equal(100, first.SP02);
            Assert.Equal(0.25, first.Rate, 6);
            Assert.Equal(81, slot19.SP02);
            Assert.Equal(0.25, slot19.Rate, 6);
            Assert.Equal(80, last.SP02);
            Assert.Equal(2 * 2, last.TotalTime);
            Assert.Equal(0.5, last.Rate, 6);

            // With no valid reading a message comes back, yet the list still has 21 slots.
            Assert.Equal("データが存在しません。", calc.RateSpO2List(Readings(2, new[] { 0 }, null)));
            Assert.Equal(21, calc.RateSpO2ListData.Count);
        }

        [Fact]
        public void RatePulseList_CentresTheBinsOnTheMedianWithOpenEnds()
        {
            // The median pulse is 70, so the slots run from 80 down to 60, one beat each. The ends
            // are open, so 85 falls in the top slot and 55 in the bottom one. Each of the five
            // readings gives a rate of 1/5, and the median slot holds one reading × 2 s.
            ArrayList data = Readings(2, new[] { 95, 95, 95, 95, 95 }, new[] { 70, 71, 85, 55, 69 });
            CCalc calc = Calc(2, 0, 100);

            Assert.Equal("", calc.RatePulseList(data));

            ArrayList list = calc.RatePulseListData;
            Assert.Equal(21, list.Count);
            CRatePulseList top = (CRatePulseList)list[0];
            CRatePulseList above = (CRatePulseList)list[9];
            CRatePulseList median = (CRatePulseList)list[10];
            CRatePulseList below = (CRatePulseList)list[11];
            CRatePulseList bottom = (CRatePulseList)list[20];
            Assert.Equal(new[] { 80, 71, 70, 69, 60 }, new[] { top.Pulse, above.Pulse, median.Pulse, below.Pulse, bottom.Pulse });
            Assert.Equal(0.2, top.Rate, 6);
            Assert.Equal(0.2, above.Rate, 6);
            Assert.Equal(0.2, median.Rate, 6);
            Assert.Equal(2, median.TotalTime);
            Assert.Equal(0.2, bottom.Rate, 6);
        }
    }
}
