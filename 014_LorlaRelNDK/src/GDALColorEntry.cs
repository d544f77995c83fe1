/*
 * Holds one color as four 16-bit red, green, blue and alpha values.
 */
namespace LorlaRel.NDK
{
    /// <exclude />
	internal struct GDALColorEntry
	{
		internal short Red;
		internal short Green;
		internal short Blue;
		internal short Alpha;
	}
}
