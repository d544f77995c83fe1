using System;

namespace VELVATEC.GPS
{
	/// <summary>
	/// A latitude/longitude pair in decimal degrees.
	/// </summary>
	public class Coordinate
	{
		/// <summary>The coordinate that stands for no position.</summary>
		public static readonly Coordinate Empty = new Coordinate(Double.NaN, Double.NaN);

		public Coordinate(Double latitude, Double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public Double Latitude { get; }

		public Double Longitude { get; }

		public override Boolean Equals(Object obj)
		{
			return obj is Coordinate other && Latitude.Equals(other.Latitude) && Longitude.Equals(other.Longitude);
		}

		public override Int32 GetHashCode()
		{
			return Latitude.GetHashCode() ^ Longitude.GetHashCode();
		}
	}

	/// <summary>
	/// The kinds of receiver event carried by 'GpsEventArgs'.
	/// </summary>
	public enum GpsEventType
	{
		Unknown,
		Position,
		Speed,
		Course,
		TimeChanged
	}

	/// <summary>
	/// Event data for a new speed over ground.
	/// </summary>
	public class SpeedEventArgs : EventArgs
	{
		public SpeedEventArgs(Double speed) => Speed = speed;

		public Double Speed { get; }
	}
}
