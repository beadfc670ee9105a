/*
 * Feeds hand-built frames to AnalyzeData.listdata and checks the readings it returns. Each record
 * in these frames is ten bytes: the year within the century, month, day, hour and minute, then
 * three bytes of BCD digits lowest first, a flag byte and a unit code.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace RadiationMeter.Tests
{
    public class AnalyzeDataTests
    {
        static List<RadiationObj> Analyze(params byte[] frame)
        {
            List<RadiationObj> records = new List<RadiationObj>();
            new AnalyzeData().listdata(ref records, frame);
            return records;
        }

        // A single reading of the digits 123456 (stored lowest first) at 2026-12-31 23:59.
        static RadiationObj Reading(byte flags, byte unit)
        {
            return Analyze(0xAA, 0xF0, 0x00, 0x0A, 26, 12, 31, 23, 59, 0x56, 0x34, 0x12, flags, unit, 0x55).Single();
        }

        /// <summary>
        /// Flag 0x80 makes the value negative, 0x40 marks an overflow shown as OL, and the low bits
        /// give the decimal places, so 0x86 is negative with six decimals. 0xC2 still shows OL with
        /// the sign bit set.
        /// </summary>
        [Theory]
        [InlineData(0x00, "123456")]
        [InlineData(0x03, "123.456")]
        [InlineData(0x86, "-0.123456")]
        [InlineData(0xC2, "OL")]
        public void FlagByteGivesSignOverflowAndDecimals(byte flags, string data)
        {
            Assert.Equal(data, Reading(flags, 0x04).RadiationData);
        }

        /// <summary>
        /// Code 0x0B expects an empty unit, while the function field holds the code as decimal text
        /// in every case.
        /// </summary>
        [Theory]
        [InlineData(0x01, "\u03bcSv")]
        [InlineData(0x04, "\u03bcSv/h")]
        [InlineData(0x05, "mR/h")]
        [InlineData(0x06, "cps")]
        [InlineData(0x07, "cpm")]
        [InlineData(0x0A, "pulse")]
        [InlineData(0x0B, "")]
        public void UnitCodeGivesTheUnitAndIsShownAsTheFunction(byte unit, string text)
        {
            RadiationObj reading = Reading(0x00, unit);
            Assert.Equal(text, reading.RadiationUnit);
            Assert.Equal(unit.ToString(), reading.RadiationFun);
        }

        [Fact]
        public void TimeIsMonthDayYearHourMinuteWithTwoDigitFields()
        {
            Assert.Equal("12-31-2026 23:59", Reading(0x00, 0x04).RadiationTime);
            Assert.Equal("01-02-2005 03:04", Analyze(0xAA, 0xF0, 0x00, 0x0A, 5, 1, 2, 3, 4, 0, 0, 0, 0, 0x04, 0x55).Single().RadiationTime);
        }

        [Fact]
        public void HistoryBlockIgnoresARemainderShorterThanARecord()
        {
            // Byte count 25 holds two ten-byte records and five spare bytes, and those spare bytes
            // must yield no third reading.
            List<RadiationObj> records = Analyze(0xAA, 0xF3, 0x00, 25,
                26, 1, 1, 0, 0, 0x01, 0, 0, 0x00, 0x06,
                26, 1, 1, 0, 1, 0x02, 0, 0, 0x00, 0x07,
                1, 2, 3, 4, 5, 0x55);
            Assert.Equal(new[] { "1|cps", "2|cpm" }, records.Select(record => record.RadiationData + "|" + record.RadiationUnit));
        }
    }
}
