/*
 * Value-type record for one table entry; nothing here checks that zoomMin is at most zoomMax.
 */
namespace LorlaRel.NDK
{
	internal struct T_IProj_Table
	{
		internal string id;
		internal string filePath;
		internal string description;
		internal bool isVisible;
		internal double zoomMin;
		internal double zoomMax;
	}
}
