namespace LorlaRel.NDK
{
		using System.Runtime.InteropServices;

/// <summary>
    /// Contains information about a record in Chamberlin Trimetric dataset
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
	internal struct T_ChamberlinTrimetric_Record2
	{
		/// <summary>
		/// Radial distance
		/// </summary>
		internal double Radius;
		
		/// <summary>
		/// Azimuth.
		/// </summary>
		internal double Azimuth;
	}
}
