using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Globalization;

namespace VELVATEC.GPS
{
    /// <summary> Class 'GpsUtils'.
    /// The 'GpsUtils' library of methods useful when working with GPS data.
    /// </summary>
    public static class GpsUtils
    {
        #region Constants.

		/// <summary> Constant 'RADIAN'.
        /// Pi divided by 180, ie: one degree in radians.
        /// </summary>
        public const Double RADIAN = 0.017453292519943295;

		/// <summary> Constant 'METERS_PER_NAUTICAL_MILE'.
        /// Nautical miles in meters.
        /// </summary>
		public const Double METERS_PER_NAUTICAL_MILE = 1852;

        #endregion

        #region Fields / Variables.

		/// <summary>
		/// The trailing separator makes the cached path end in a directory separator.
		/// </summary>
		private static readonly String GPSDATAPATH = "VELVATEC" + Path.DirectorySeparatorChar + "GPS" + Path.DirectorySeparatorChar;
		private static String _LocalAppDataPath;

        #endregion

        #region Properties (Public) [1].

		/// <summary> Property 'LocalAppDataPath'.
		/// The local app data path.
		/// </summary>
		/// <value>The local app data path.</value>
		public static String LocalAppDataPath
		{    
			[DebuggerStepThrough]
			get 
            {
				// The path is built once and cached. The directory is created on first access, so
				// reading this property can touch the file system.
				if (String.IsNullOrEmpty(_LocalAppDataPath))
				{
					_LocalAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), GPSDATAPATH);
					
					if (!Directory.Exists(_LocalAppDataPath))
						Directory.CreateDirectory(_LocalAppDataPath);
				}

				return _LocalAppDataPath;
			}
		}

        #endregion       

        #region Methods (Public) [3].

        /// <summary> Method 'CheckNmeaSentanceChecksum'.
        /// Check a NMEA sentence against its checksum.
        /// </summary>
        /// <param name="nmeaSentence">A NMEA sentence.</param>
        /// <returns>'true' if the NMEA sentence passes its checksum, else 'false'.</returns>
        public static Boolean CheckNmeaSentenceChecksum(String nmeaSentence)
		{
			// Only the first '$' and the first '*' count. A '*' before the '$' fails the start >=
			// end test.
			int start = nmeaSentence.IndexOf('$');
			int end = nmeaSentence.IndexOf('*');

			// Make sure we haved valid delimiters and we haven't gone 
			// beyond the bounds of the string.
			if (start < 0 || start >= end || (end + 3) > nmeaSentence.Length)
				return false;

			// As per NMEA spec, start 1 character past the '$' and compare 
			// up to, but not including, the '*'.
			byte checksum = 0x00;

			// XOR of every character strictly between '$' and '*'. For example, "$A*41" gives
			// 0x41, which formats as "41" and passes.
			for (int count = start + 1; count < end; ++count)
			{
				checksum ^= (byte)nmeaSentence[count];
			}

			// There are now two characters representing the Hex equaivalent of the 
			// binary checksum.
            String checksumString = nmeaSentence.Substring(end + 1, 2);

			// Need to compare case insensitive.
			return checksum.ToString("X2").Equals(checksumString, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Distance between 2 Latitude/Longitude points measured in meters.</summary>
        /// <param name="a">A 'Coordinate' object, some point on a two-dimensional plane.</param>
		/// <param name="b">A 'Coordinate' object, some point on a two-dimensional plane.</param>
		/// <returns>The distance between the two given coordinates in meters.</returns>
		public static Double Distance(Coordinate a, Coordinate b)
		{
			// An empty coordinate yields NaN rather than a distance, so callers must check for NaN
			// before summing or comparing results.
			if (a == null)
				throw new ArgumentNullException("a", "Parameter 'a' can not be null.");
			else if (b == null)
				throw new ArgumentNullException("b", "Parameter 'b' can not be null.");
			else if (a.Equals(Coordinate.Empty) || b.Equals(Coordinate.Empty))
				return Double.NaN;

		    // Both longitudes are negated, but only their difference is used, and the sine is
		    // squared, so the sign flip leaves the distance unchanged.
		    Double lonA = RADIAN * (-1 * a.Longitude);
		    Double latA = RADIAN * a.Latitude;
		    Double lonB = RADIAN * (-1 * b.Longitude);
		    Double latB = RADIAN * b.Latitude;

		    // Haversine term for the central angle between the points. Its square root must stay
		    // within 0..1 for Asin, which holds for valid coordinates.
		    Double hKhSum = ( Math.Pow(Math.Sin((latA - latB) / 2), 2) ) + ( Math.Cos(latA) * Math.Cos(latB) * Math.Pow(Math.Sin((lonA - lonB) / 2), 2) );
		    // The result is in radians. For example, two points one degree of arc apart give
		    // RADIAN, so the return is 111120 * RADIAN / RADIAN = 111120 m. That constant is 60 *
		    // METERS_PER_NAUTICAL_MILE.
		    Double angleDistanceRad = 2 * Math.Asin( Math.Sqrt(hKhSum) );

            // Meters per degree of arc (60 nautical miles) times the angle in degrees.
            return 111120 * angleDistanceRad / RADIAN;
		}

        /// <summary> Method 'GetComPorts'.
        /// Get available COM ports.
		/// </summary>
		/// <returns>An array of available COM ports.</returns>
		public static String[] GetComPorts()
		{
			return SerialPort.GetPortNames();
		}

        #endregion

        #region Other (Publicly Visible Sub-libraries of Methods).

        /// <summary> Class 'Parse'.
        /// Sub-class of helpers 'GpsUtils' that provides parsing abilities.
        /// </summary>
        public static class Parse
        {
            #region Methods (Public) [3].

            /// <summary> Method 'NMEADateStamp'.
            /// Return a date time object segregated by NMEA logic where YY 
            /// signifies a date between 80-99 is '1980-1999', and 00-79 is 
            /// '2000-2079'.
            /// </summary>
            /// <param name="nmeaUtcDateStamp">Nmea date.</param>
            /// <returns>A date.</returns>
            public static DateTime NMEADateStamp(String nmeaUtcDateStamp)
			{
				int nmeaDdYy, nmeaMm, nmeaHhMmSs;

				DateTime nmeaDateTime;

				int nmeaUtcDateStampLength = nmeaUtcDateStamp == null ? 0 : nmeaUtcDateStamp.Length;

				// The field is ddmmyy. The last two digits are the year, the two before them the
				// month, and the rest the day. For example, "230394" gives 23 March 1994. A
				// 4-character input leaves an empty day, so TryParse fails and the fallback is
				// used.
				if (nmeaUtcDateStampLength >= 4 &&
					Int32.TryParse(nmeaUtcDateStamp.Substring(nmeaUtcDateStampLength - 2), out nmeaDdYy) &&
					Int32.TryParse(nmeaUtcDateStamp.Substring(nmeaUtcDateStampLength - 4, 2), out nmeaMm) &&
					Int32.TryParse(nmeaUtcDateStamp.Substring(0, nmeaUtcDateStampLength - 4), out nmeaHhMmSs))
				{
					// According to the NMEA protocal if the 'YY' is between 80 and 99, 
					// then the date falls between 1980 and 1999, if 'YY' is between '00' 
					// and '79 then the date falls between 2000 and 2079.
					nmeaDdYy += (nmeaDdYy >= 80 && nmeaDdYy <= 99) ? 1900 : 2000;

					// The day is checked against the real month length, so "300295" (30 February)
					// falls back to today's UTC date instead of throwing.
					if (nmeaDdYy >= 1900 && nmeaDdYy <= 2099 && nmeaMm >= 1 && nmeaMm <= 12 &&
						nmeaHhMmSs >= 1 && nmeaHhMmSs <= DateTime.DaysInMonth(nmeaDdYy, nmeaMm))
					{
						nmeaDateTime = new DateTime(nmeaDdYy, nmeaMm, nmeaHhMmSs);
					}
					else
					{
						// If the date is out of range use the current date.
						Trace.WriteLine("Failed parsing datestamp.", typeof(GpsUtils).Name);

						// The fallback is the date only, at midnight UTC, so it cannot be told
						// apart from a real stamp for today.
						nmeaDateTime = DateTime.UtcNow.Date;
					}
				}
				else
                {
					// If parsing failed use the current date.
					Trace.WriteLine("Failed parsing datestamp.", typeof(GpsUtils).Name);

					nmeaDateTime = DateTime.UtcNow.Date;
				}

				return nmeaDateTime;
			}

            /// <summary> Method 'NMEATimeStamp'.
            /// Return today's UTC date combined with the time of day given 
            /// by an NMEA 'hhmmss' timestamp.
            /// </summary>
            /// <param name="nmeaUtcTimestamp">Nmea timestamp.</param>
            /// <returns>A date and time.</returns>
            public static DateTime NMEATimeStamp(String nmeaUtcTimestamp)
			{    
				int hours, minutes, seconds;

				DateTime utcCurrentTime = DateTime.UtcNow;

				if (nmeaUtcTimestamp != null && nmeaUtcTimestamp.Length >= 6 &&
					Int32.TryParse(nmeaUtcTimestamp.Substring(0, 2), out hours) &&
					Int32.TryParse(nmeaUtcTimestamp.Substring(2, 2), out minutes) &&
					Int32.TryParse(nmeaUtcTimestamp.Substring(4, 2), out seconds))
                {
					// TimeSpan accepts hours above 23 and minutes or seconds above 59. For
					// example, "250000" rolls over into 01:00 the next day instead of failing. Any
					// fractional seconds after the sixth character are ignored.
					TimeSpan nmeaTime = new TimeSpan(hours, minutes, seconds);
					
					// Add the position information to "today's" date.
					utcCurrentTime = utcCurrentTime.Date.Add(nmeaTime);
				}
				else
                {
					//The sentence may have been corrupt or the GPS wasn't 
					// tracking anything.
					Trace.WriteLine("Failed parsing timestamp.", typeof(GpsUtils).Name);

					// The fallback reads the clock again and keeps its full time of day, unlike
					// the parsed path, which uses whole seconds.
					utcCurrentTime = DateTime.UtcNow;
				}

				return utcCurrentTime;
			}

            /// <summary> Method 'NMEAPositionToDecimalDegrees'.
            /// Convert a Degrees' formatted NMEA string to Decimal, Degrees.Decimal.
            /// </summary>
            /// <param name="nmeaText">A Degrees' formatted NMEA string like '123.123'.</param>
            /// <param name="dir">Direction, in the NMEA string format.</param>
            /// <returns>Latitude/Longitude in degrees, returns 'double.NaN' is 
            /// the input was invalid.</returns>
            public static Double NMEAPositionToDecimalDegrees(String nmeaText, String dir)
			{
				if (String.IsNullOrEmpty(nmeaText) || String.IsNullOrEmpty(dir))
					return Double.NaN;

				double decimalDegrees = 0;
				int nmeaDecimalStartIndex = nmeaText.IndexOf('.');

                // Minutes.
				double minutes;

                // Degrees.
				int degrees;

				// The format is dddmm.mmmm: the two digits before the '.' start the minutes, and
				// everything earlier is degrees. For example, "4807.038" gives 48 + 7.038 / 60 =
				// 48.1173. A '.' at index 2 leaves an empty degree string, so parsing fails.
				if (nmeaDecimalStartIndex >= 2 &&
					Double.TryParse(nmeaText.Substring(nmeaDecimalStartIndex - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out minutes) &&
					Int32.TryParse(nmeaText.Substring(0, nmeaDecimalStartIndex - 2), out degrees))
                {
					// Any direction other than S or W keeps the value positive, including
					// unrecognised letters.
					decimalDegrees = degrees + (minutes / 60);

					// Convert to 'negative' if the direction has that connotation.
					if (dir.Equals("s", StringComparison.OrdinalIgnoreCase) || 
                        dir.Equals("w", StringComparison.OrdinalIgnoreCase))
						decimalDegrees = -decimalDegrees;
				}
				else
                {
					// Parsing failed, return NaN.
					Trace.WriteLine("Failed to parse NMEA position string: '" + nmeaText + "'", 
                        typeof(GpsUtils.Parse).Name);

					decimalDegrees = Double.NaN;
				}

				// A parse failure returns NaN, as do null or empty arguments.
				return decimalDegrees;
			}

            #endregion
        }

        #endregion
    }
}
