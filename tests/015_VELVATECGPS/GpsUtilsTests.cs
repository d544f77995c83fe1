/*
 * Checks the NMEA helpers: sentence checksums, date, time and position fields, and the distance
 * between two coordinates.
 */
using System;
using VELVATEC.GPS;
using Xunit;

namespace Tests.GPS
{
    public class GpsUtilsTests
    {
        [Theory]
        [InlineData("$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47", true)]
        [InlineData("$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*48", false)]
        public void ChecksumIsCheckedAgainstTheSentence(string sentence, bool valid)
        {
            // The two sentences differ only in the hex digits after the star, so one matches the
            // checksum of the text and the other does not.
            Assert.Equal(valid, GpsUtils.CheckNmeaSentenceChecksum(sentence));
        }

        [Fact]
        public void DateTimeAndPositionAreParsed()
        {
            Assert.Equal(new DateTime(1994, 3, 23), GpsUtils.Parse.NMEADateStamp("230394"));
            Assert.Equal(new DateTime(2012, 1, 5), GpsUtils.Parse.NMEADateStamp("050112"));
            // 30 February does not exist, so the parse falls back to today's UTC date.
            Assert.Equal(DateTime.UtcNow.Date, GpsUtils.Parse.NMEADateStamp("300295"));
            Assert.Equal(new TimeSpan(12, 35, 19), GpsUtils.Parse.NMEATimeStamp("123519").TimeOfDay);
            // ddmm.mmm is degrees then minutes: 48 + 07.038/60 = 48.1173. W negates the value, so
            // 011 31.000 gives -(11 + 31/60).
            Assert.Equal(48.1173, GpsUtils.Parse.NMEAPositionToDecimalDegrees("4807.038", "N"), 4);
            Assert.Equal(-11.516667, GpsUtils.Parse.NMEAPositionToDecimalDegrees("01131.000", "W"), 5);
            // Text without the degrees-and-minutes form, or empty text, gives NaN.
            Assert.True(double.IsNaN(GpsUtils.Parse.NMEAPositionToDecimalDegrees("4.5", "N")));
            Assert.True(double.IsNaN(GpsUtils.Parse.NMEAPositionToDecimalDegrees("", "N")));
        }

        [Fact]
        public void DistanceOfOneDegreeIsSixtyNauticalMiles()
        {
            // One degree is 60 nautical miles of 1852 m, so 111120 m. An empty coordinate gives
            // NaN, and null throws.
            Assert.Equal(111120, GpsUtils.Distance(new Coordinate(10, 20), new Coordinate(11, 20)), 3);
            Assert.True(double.IsNaN(GpsUtils.Distance(Coordinate.Empty, new Coordinate(1, 1))));
            Assert.Throws<ArgumentNullException>(() => GpsUtils.Distance(null, Coordinate.Empty));
        }
    }
}
