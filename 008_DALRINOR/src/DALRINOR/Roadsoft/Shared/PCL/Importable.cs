/*
 * Flags for import kinds; Shapefile | Data gives 3.
 */
using System;

namespace DALRINOR.Roadsoft.Shared.PCL
{
	[Flags]
	public enum Importable
	{
		Unspecified = 0,
		Shapefile = 1,
		Data = 2
	}
}
