/*
 * Bit flags for offset sides.
 */
using System;

namespace DALRINOR.Roadsoft.Shared.PCL
{
	[Flags]
	public enum LinearReferenceOffsetOption
	{
		
		/// <summary>
		/// -1 has every bit set.
		/// </summary>
		GPS=-1,
		None = 0,
		Left = 1 << 0,
		Center = 1 << 1,
		Right = 1 << 2,
		/// <summary>
		/// All is 7: Left 1, Center 2, Right 4.
		/// </summary>
		All = None | Left | Center | Right
	}
}
