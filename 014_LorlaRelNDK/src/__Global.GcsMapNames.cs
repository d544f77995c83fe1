/*
 * Fills a T_gcsMap by calling its Add once per entry, pairing an integer code with a name fetched
 * from StringResources by numeric id. Most entries pass an empty second string and two zero
 * doubles. The two entries with code -1 instead pass a second resource string and nonzero doubles.
 * The method only adds to the map it is given, so that map must already exist.
 */
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	public static partial class __Global
	{

		/// <summary>
		/// Entries are added in the order listed, one Add call each; nothing is looked up, checked
		/// or removed here.
		/// </summary>
		private static void AddGcsAliases(T_gcsMap _cs)
		{
			_cs.Add(4765, StringResources.Get(582746), "", 0.0, 0.0);
			_cs.Add(4035, StringResources.Get(582766), "", 0.0, 0.0);
			_cs.Add(4052, StringResources.Get(582782), "", 0.0, 0.0);
			_cs.Add(4296, StringResources.Get(582800), "", 0.0, 0.0);
			_cs.Add(4297, StringResources.Get(582814), "", 0.0, 0.0);
			_cs.Add(4810, StringResources.Get(582832), "", 0.0, 0.0);
			_cs.Add(4298, StringResources.Get(582852), "", 0.0, 0.0);
			// Code 4298 is added twice, each time with a different name id, as are 4008, 4003,
			// 4035, 4043 and 4022, so one code can be added under more than one name.
			_cs.Add(4298, StringResources.Get(582872), "", 0.0, 0.0);
			_cs.Add(4299, StringResources.Get(582892), "", 0.0, 0.0);
			_cs.Add(4300, StringResources.Get(582904), "", 0.0, 0.0);
			_cs.Add(4301, StringResources.Get(582916), "", 0.0, 0.0);
			_cs.Add(4303, StringResources.Get(582930), "", 0.0, 0.0);
			_cs.Add(4002, StringResources.Get(582948), "", 0.0, 0.0);
			_cs.Add(4001, StringResources.Get(582968), "", 0.0, 0.0);
			_cs.Add(4003, StringResources.Get(582984), "", 0.0, 0.0);
			_cs.Add(4005, StringResources.Get(582998), "", 0.0, 0.0);
			_cs.Add(4004, StringResources.Get(583018), "", 0.0, 0.0);
			_cs.Add(4007, StringResources.Get(583034), "", 0.0, 0.0);
			_cs.Add(4008, StringResources.Get(583054), "", 0.0, 0.0);
			_cs.Add(4008, StringResources.Get(583074), "", 0.0, 0.0);
			_cs.Add(4011, StringResources.Get(583094), "", 0.0, 0.0);
			_cs.Add(4012, StringResources.Get(583114), "", 0.0, 0.0);
			_cs.Add(4013, StringResources.Get(583134), "", 0.0, 0.0);
			_cs.Add(4015, StringResources.Get(583154), "", 0.0, 0.0);
			_cs.Add(4016, StringResources.Get(583174), "", 0.0, 0.0);
			_cs.Add(4036, StringResources.Get(583190), "", 0.0, 0.0);
			_cs.Add(4019, StringResources.Get(583208), "", 0.0, 0.0);
			// Unlike the coded entries, this -1 entry supplies its own second string and the
			// values 6378388.0 and 296.9592625 instead of zeros.
			_cs.Add(-1, StringResources.Get(583226), StringResources.Get(583246), 6378388.0, 296.9592625);
			_cs.Add(4020, StringResources.Get(583266), "", 0.0, 0.0);
			_cs.Add(4022, StringResources.Get(583282), "", 0.0, 0.0);
			_cs.Add(4003, StringResources.Get(583300), "", 0.0, 0.0);
			_cs.Add(4024, StringResources.Get(583318), "", 0.0, 0.0);
			_cs.Add(4043, StringResources.Get(583338), "", 0.0, 0.0);
			_cs.Add(4025, StringResources.Get(583358), "", 0.0, 0.0);
			_cs.Add(4035, StringResources.Get(583376), "", 0.0, 0.0);
			_cs.Add(4324, StringResources.Get(583396), "", 0.0, 0.0);
			_cs.Add(4043, StringResources.Get(583414), "", 0.0, 0.0);
			// The code comes from the named constant GIS_EPSG_WGS84, not from a literal number.
			_cs.Add(GIS_EPSG_WGS84, StringResources.Get(583434), "", 0.0, 0.0);
			_cs.Add(4610, StringResources.Get(583448), "", 0.0, 0.0);
			_cs.Add(4022, StringResources.Get(583464), "", 0.0, 0.0);
			_cs.Add(4310, StringResources.Get(583480), "", 0.0, 0.0);
			// The last entry again uses code -1 with a second string, passing 6051920.0 and a zero
			// second value.
			_cs.Add(-1, StringResources.Get(583500), StringResources.Get(583514), 6051920.0, 0.0);
		}
	}
}
