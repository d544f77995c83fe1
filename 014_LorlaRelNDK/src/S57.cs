/*
 * Two plain value records grouping a few fields each, with no behaviour.
 */
namespace LorlaRel.NDK
{
	internal struct T_FileS57_ObjectClass
	{
		internal int    _co;
		internal string _oc;
		internal string _ac;
		internal int    _dp;
	}

	internal struct T_FileS57_Attr
	{
		internal int    _ai;
		internal string _an;
		internal char   _at;
	}
}
