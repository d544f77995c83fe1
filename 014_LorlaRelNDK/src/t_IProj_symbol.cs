/*
 * Value-type record wrapping one string array, which is null in a default instance.
 */
namespace LorlaRel.NDK
{
	internal struct t_IProj_symbol
	{
		internal string[] x;
	}
}
