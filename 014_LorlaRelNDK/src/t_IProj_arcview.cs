/*
 * Value-type record holding only a view number, kept as a string.
 */
namespace LorlaRel.NDK
{
	internal struct t_IProj_arcview
	{
		internal string ViewNo;
	}
}
