using System;

namespace VELVATEC.GPS
{
	/// <summary>
	/// This is an enumeration used to declare the latitude/longitude format.
	/// </summary>
	public enum OutputFormat
	{
		/// <summary>
		/// The positional information is in Decimal Degrees.
		/// </summary>
		DecimalDegrees,
		/// <summary>
		/// The positional information is in Degree-Minutes format.
		/// </summary>
		DegreeMinutes,
		/// <summary>
		/// The positional information is in Degrees-Minutes-Seconds format.
		/// </summary>
		DegreeMinuteSeconds
	}
}
