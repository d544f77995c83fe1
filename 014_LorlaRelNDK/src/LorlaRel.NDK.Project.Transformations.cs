using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace LorlaRel.NDK
{
	#region Projections

	/// <summary>
	///   Structure used by to store projection definition.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "uint")]
	internal struct T_Projection
	{
		/// <summary>
		/// Text definition of the projection; paired with EPSG below, so the two fields describe
		/// the same projection.
		/// </summary>
		internal string WKT;
		internal int EPSG;
	}
	#endregion
	#region T_Projcs

	/// <summary>
	/// Structure used by to store projection definition.
	/// </summary>
	internal struct T_Projcs
	{
		internal string WKT;
		internal int EPSG;
		/// <summary>
		/// Embedded by value, so copying a T_Projcs also copies its projection record.
		/// </summary>
		internal T_Projection Projection;
		internal DRAROVEL_CSProjParameters Parameters;
		internal T_Units Units;
	}
	#endregion
}
