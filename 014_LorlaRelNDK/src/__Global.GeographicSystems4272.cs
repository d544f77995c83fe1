using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime;
using LorlaRel.NDK;
using System.Data.SqlClient;

namespace LorlaRel.NDK
{
	public static partial class 
		__Global
	{
		/// <summary>
		/// Used below in the datum position of the 4483 entry, so changing this value changes that
		/// entry as well as any other use of the constant.
		/// </summary>
		public const int CSPROJ_Krovak_Modified = 1042 ;
		/// <summary>
		/// Used below in the datum position of the 4490 entry, so changing this value changes that
		/// entry as well.
		/// </summary>
		public const int CSPROJ_Krovak_Modified_North_Oriented = 1043 ;
		/// <summary>
		/// Named so the 4326 entry below and any code that looks it up share one value; editing it
		/// moves that entry to a different code.
		/// </summary>
		public const int GIS_EPSG_WGS84 = 4326 ; // EPSG:4326
		/// <summary>
		/// Named so the 4322 entry below and any lookup share one value; editing it moves that
		/// entry to a different code.
		/// </summary>
		public const int GIS_EPSG_WGS72 = 4322 ; // EPSG:4322
		
		/// <summary>
		/// Adds one fixed block of geographic coordinate systems to _cs; every entry passes the
		/// same 8901 prime meridian, the same 9122 unit and true, and differs only in code, datum
		/// and area. Entries run in ascending EPSG order, and codes such as 4290, 4305, 4320, 4321,
		/// 4323 and 4325 are not added here.
		/// </summary>
		private static void			AddGeographicCoordinateSystems4272To4643						(
									DRAROVEL_CSGeographicCoordinateSystemList _cs
								) {
			  // For most entries the datum is the EPSG code plus 2000, e.g. 4272 gives 6272. The
			  // 4463 to 4558 entries and 4617 do not follow this pattern, so check each datum on
			  // its own when adding or editing a line.
			  _cs.Add(    4272,    // EPSG identifier
			              rsr(null),  // WKT name
			    6272,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3285     // WKT Area identifier
			  ) ;
			  _cs.Add(    4273,    // EPSG identifier
			              rsr(null),  // WKT name
			    6273,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1352     // WKT Area identifier
			  ) ;
			  _cs.Add(    4274,    // EPSG identifier
			              rsr(null),  // WKT name
			    6274,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1294     // WKT Area identifier
			  ) ;
			  _cs.Add(    4275,    // EPSG identifier
			              rsr(null),  // WKT name
			    6275,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3694     // WKT Area identifier
			  ) ;
			  _cs.Add(    4276,    // EPSG identifier
			              rsr(null),  // WKT name
			    6276,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1262     // WKT Area identifier
			  ) ;
			  _cs.Add(    4277,    // EPSG identifier
			              rsr(null),  // WKT name
			    6277,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1264     // WKT Area identifier
			  ) ;
			  // Shares area 1264 with the 4277 entry above.
			  _cs.Add(    4278,    // EPSG identifier
			              rsr(null),  // WKT name
			    6278,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1264     // WKT Area identifier
			  ) ;
			  _cs.Add(    4279,    // EPSG identifier
			              rsr(null),  // WKT name
			    6279,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1354     // WKT Area identifier
			  ) ;
			  _cs.Add(    4280,    // EPSG identifier
			              rsr(null),  // WKT name
			    6280,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1355     // WKT Area identifier
			  ) ;
			  _cs.Add(    4281,    // EPSG identifier
			              rsr(null),  // WKT name
			    6281,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1356     // WKT Area identifier
			  ) ;
			  _cs.Add(    4282,    // EPSG identifier
			              rsr(null),  // WKT name
			    6282,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1072     // WKT Area identifier
			  ) ;
			  _cs.Add(    4283,    // EPSG identifier
			              rsr(null),  // WKT name
			    6283,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1036     // WKT Area identifier
			  ) ;
			  _cs.Add(    4284,    // EPSG identifier
			              rsr(null),  // WKT name
			    6284,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2423     // WKT Area identifier
			  ) ;
			  _cs.Add(    4285,    // EPSG identifier
			              rsr(null),  // WKT name
			    6285,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1346     // WKT Area identifier
			  ) ;
			  // Area 1346 is also used by the 4285 and 4614 entries; area identifiers are not
			  // unique across entries.
			  _cs.Add(    4286,    // EPSG identifier
			              rsr(null),  // WKT name
			    6286,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1346     // WKT Area identifier
			  ) ;
			  _cs.Add(    4287,    // EPSG identifier
			              rsr(null),  // WKT name
			    6287,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1107     // WKT Area identifier
			  ) ;
			  _cs.Add(    4288,    // EPSG identifier
			              rsr(null),  // WKT name
			    6288,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1313     // WKT Area identifier
			  ) ;
			  _cs.Add(    4289,    // EPSG identifier
			              rsr(null),  // WKT name
			    6289,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1275     // WKT Area identifier
			  ) ;
			  // 4290 is skipped between 4289 and 4291.
			  _cs.Add(    4291,    // EPSG identifier
			              rsr(null),  // WKT name
			    6291,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1358     // WKT Area identifier
			  ) ;
			  _cs.Add(    4292,    // EPSG identifier
			              rsr(null),  // WKT name
			    6292,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3247     // WKT Area identifier
			  ) ;
			  _cs.Add(    4293,    // EPSG identifier
			              rsr(null),  // WKT name
			    6293,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1169     // WKT Area identifier
			  ) ;
			  _cs.Add(    4294,    // EPSG identifier
			              rsr(null),  // WKT name
			    6294,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1359     // WKT Area identifier
			  ) ;
			  _cs.Add(    4295,    // EPSG identifier
			              rsr(null),  // WKT name
			    6295,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    4005     // WKT Area identifier
			  ) ;
			  _cs.Add(    4296,    // EPSG identifier
			              rsr(null),  // WKT name
			    6296,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1361     // WKT Area identifier
			  ) ;
			  _cs.Add(    4297,    // EPSG identifier
			              rsr(null),  // WKT name
			    6297,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1149     // WKT Area identifier
			  ) ;
			  _cs.Add(    4298,    // EPSG identifier
			              rsr(null),  // WKT name
			    6298,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1362     // WKT Area identifier
			  ) ;
			  _cs.Add(    4299,    // EPSG identifier
			              rsr(null),  // WKT name
			    6299,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1305     // WKT Area identifier
			  ) ;
			  // Shares area 1305 with the 4299 entry just above.
			  _cs.Add(    4300,    // EPSG identifier
			              rsr(null),  // WKT name
			    6300,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1305     // WKT Area identifier
			  ) ;
			  _cs.Add(    4301,    // EPSG identifier
			              rsr(null),  // WKT name
			    6301,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1364     // WKT Area identifier
			  ) ;
			  _cs.Add(    4302,    // EPSG identifier
			              rsr(null),  // WKT name
			    6302,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1339     // WKT Area identifier
			  ) ;
			  _cs.Add(    4303,    // EPSG identifier
			              rsr(null),  // WKT name
			    6303,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1363     // WKT Area identifier
			  ) ;
			  _cs.Add(    4304,    // EPSG identifier
			              rsr(null),  // WKT name
			    6304,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1365     // WKT Area identifier
			  ) ;
			  // 4305 is skipped between 4304 and 4306.
			  _cs.Add(    4306,    // EPSG identifier
			              rsr(null),  // WKT name
			    6306,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1286     // WKT Area identifier
			  ) ;
			  _cs.Add(    4307,    // EPSG identifier
			              rsr(null),  // WKT name
			    6307,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1026     // WKT Area identifier
			  ) ;
			  _cs.Add(    4308,    // EPSG identifier
			              rsr(null),  // WKT name
			    6308,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3313     // WKT Area identifier
			  ) ;
			  _cs.Add(    4309,    // EPSG identifier
			              rsr(null),  // WKT name
			    6309,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3326     // WKT Area identifier
			  ) ;
			  _cs.Add(    4310,    // EPSG identifier
			              rsr(null),  // WKT name
			    6310,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1207     // WKT Area identifier
			  ) ;
			  _cs.Add(    4311,    // EPSG identifier
			              rsr(null),  // WKT name
			    6311,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1222     // WKT Area identifier
			  ) ;
			  _cs.Add(    4312,    // EPSG identifier
			              rsr(null),  // WKT name
			    6312,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1037     // WKT Area identifier
			  ) ;
			  _cs.Add(    4313,    // EPSG identifier
			              rsr(null),  // WKT name
			    6313,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1347     // WKT Area identifier
			  ) ;
			  _cs.Add(    4314,    // EPSG identifier
			              rsr(null),  // WKT name
			    6314,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2326     // WKT Area identifier
			  ) ;
			  _cs.Add(    4315,    // EPSG identifier
			              rsr(null),  // WKT name
			    6315,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3257     // WKT Area identifier
			  ) ;
			  _cs.Add(    4316,    // EPSG identifier
			              rsr(null),  // WKT name
			    6316,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3295     // WKT Area identifier
			  ) ;
			  _cs.Add(    4317,    // EPSG identifier
			              rsr(null),  // WKT name
			    6317,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1197     // WKT Area identifier
			  ) ;
			  _cs.Add(    4318,    // EPSG identifier
			              rsr(null),  // WKT name
			    6318,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3267     // WKT Area identifier
			  ) ;
			  _cs.Add(    4319,    // EPSG identifier
			              rsr(null),  // WKT name
			    6319,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1310     // WKT Area identifier
			  ) ;
			  // Passes the named constant instead of a literal, so this entry always matches
			  // GIS_EPSG_WGS72 (4322). It shares area 1262 with the 4276, 4324 and 4326 entries.
			  _cs.Add(GIS_EPSG_WGS72,    // EPSG identifier
			              rsr(null),  // WKT name
			    6322,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1262     // WKT Area identifier
			  ) ;
			  _cs.Add(    4324,    // EPSG identifier
			              rsr(null),  // WKT name
			    6324,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1262     // WKT Area identifier
			  ) ;
			  // Passes the named constant instead of a literal, so this entry always matches
			  // GIS_EPSG_WGS84 (4326).
			  _cs.Add(GIS_EPSG_WGS84,    // EPSG identifier
			              rsr(null),  // WKT name
			    6326,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1262     // WKT Area identifier
			  ) ;
			  // From here to 4558 the datum values are in the 1000 range, not code plus 2000, e.g.
			  // 4463 uses 1038.
			  _cs.Add(    4463,    // EPSG identifier
			              rsr(null),  // WKT name
			    1038,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1220     // WKT Area identifier
			  ) ;
			  _cs.Add(    4470,    // EPSG identifier
			              rsr(null),  // WKT name
			    1036,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1159     // WKT Area identifier
			  ) ;
			  _cs.Add(    4475,    // EPSG identifier
			              rsr(null),  // WKT name
			    1037,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3340     // WKT Area identifier
			  ) ;
			  // The datum argument here is CSPROJ_Krovak_Modified (1042), not a literal.
			  _cs.Add(    4483,    // EPSG identifier
			              rsr(null),  // WKT name
			    CSPROJ_Krovak_Modified,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1160     // WKT Area identifier
			  ) ;
			  // The datum argument here is CSPROJ_Krovak_Modified_North_Oriented (1043), not a
			  // literal.
			  _cs.Add(    4490,    // EPSG identifier
			              rsr(null),  // WKT name
			    CSPROJ_Krovak_Modified_North_Oriented,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1067     // WKT Area identifier
			  ) ;
			  _cs.Add(    4555,    // EPSG identifier
			              rsr(null),  // WKT name
			    1045,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3228     // WKT Area identifier
			  ) ;
			  _cs.Add(    4558,    // EPSG identifier
			              rsr(null),  // WKT name
			    1047,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2824     // WKT Area identifier
			  ) ;
			  _cs.Add(    4600,    // EPSG identifier
			              rsr(null),  // WKT name
			    6600,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3214     // WKT Area identifier
			  ) ;
			  _cs.Add(    4601,    // EPSG identifier
			              rsr(null),  // WKT name
			    6601,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1273     // WKT Area identifier
			  ) ;
			  _cs.Add(    4602,    // EPSG identifier
			              rsr(null),  // WKT name
			    6602,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3239     // WKT Area identifier
			  ) ;
			  _cs.Add(    4603,    // EPSG identifier
			              rsr(null),  // WKT name
			    6603,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1551     // WKT Area identifier
			  ) ;
			  _cs.Add(    4604,    // EPSG identifier
			              rsr(null),  // WKT name
			    6604,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3279     // WKT Area identifier
			  ) ;
			  _cs.Add(    4605,    // EPSG identifier
			              rsr(null),  // WKT name
			    6605,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3297     // WKT Area identifier
			  ) ;
			  _cs.Add(    4606,    // EPSG identifier
			              rsr(null),  // WKT name
			    6606,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3298     // WKT Area identifier
			  ) ;
			  _cs.Add(    4607,    // EPSG identifier
			              rsr(null),  // WKT name
			    6607,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3300     // WKT Area identifier
			  ) ;
			  _cs.Add(    4608,    // EPSG identifier
			              rsr(null),  // WKT name
			    6608,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1367     // WKT Area identifier
			  ) ;
			  _cs.Add(    4609,    // EPSG identifier
			              rsr(null),  // WKT name
			    6609,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1368     // WKT Area identifier
			  ) ;
			  // Shares area 3228 with the 4555 entry; area 2824 is likewise shared by 4558 and
			  // 4640, and 3340 by 4475 and 4632.
			  _cs.Add(    4610,    // EPSG identifier
			              rsr(null),  // WKT name
			    6610,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3228     // WKT Area identifier
			  ) ;
			  _cs.Add(    4611,    // EPSG identifier
			              rsr(null),  // WKT name
			    6611,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1118     // WKT Area identifier
			  ) ;
			  _cs.Add(    4612,    // EPSG identifier
			              rsr(null),  // WKT name
			    6612,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1129     // WKT Area identifier
			  ) ;
			  _cs.Add(    4613,    // EPSG identifier
			              rsr(null),  // WKT name
			    6613,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1360     // WKT Area identifier
			  ) ;
			  _cs.Add(    4614,    // EPSG identifier
			              rsr(null),  // WKT name
			    6614,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1346     // WKT Area identifier
			  ) ;
			  _cs.Add(    4615,    // EPSG identifier
			              rsr(null),  // WKT name
			    6615,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1314     // WKT Area identifier
			  ) ;
			  _cs.Add(    4616,    // EPSG identifier
			              rsr(null),  // WKT name
			    6616,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2779     // WKT Area identifier
			  ) ;
			  // Departs from the code-plus-2000 pattern: 4617 uses datum 6140, not 6617.
			  _cs.Add(    4617,    // EPSG identifier
			              rsr(null),  // WKT name
			    6140,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1061     // WKT Area identifier
			  ) ;
			  _cs.Add(    4618,    // EPSG identifier
			              rsr(null),  // WKT name
			    6618,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1358     // WKT Area identifier
			  ) ;
			  _cs.Add(    4619,    // EPSG identifier
			              rsr(null),  // WKT name
			    6619,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1225     // WKT Area identifier
			  ) ;
			  _cs.Add(    4620,    // EPSG identifier
			              rsr(null),  // WKT name
			    6620,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2790     // WKT Area identifier
			  ) ;
			  _cs.Add(    4621,    // EPSG identifier
			              rsr(null),  // WKT name
			    6621,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2828     // WKT Area identifier
			  ) ;
			  _cs.Add(    4622,    // EPSG identifier
			              rsr(null),  // WKT name
			    6622,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2829     // WKT Area identifier
			  ) ;
			  _cs.Add(    4623,    // EPSG identifier
			              rsr(null),  // WKT name
			    6623,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3105     // WKT Area identifier
			  ) ;
			  _cs.Add(    4624,    // EPSG identifier
			              rsr(null),  // WKT name
			    6624,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    1097     // WKT Area identifier
			  ) ;
			  _cs.Add(    4625,    // EPSG identifier
			              rsr(null),  // WKT name
			    6625,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3276     // WKT Area identifier
			  ) ;
			  _cs.Add(    4626,    // EPSG identifier
			              rsr(null),  // WKT name
			    6626,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3337     // WKT Area identifier
			  ) ;
			  _cs.Add(    4627,    // EPSG identifier
			              rsr(null),  // WKT name
			    6627,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3902     // WKT Area identifier
			  ) ;
			  _cs.Add(    4628,    // EPSG identifier
			              rsr(null),  // WKT name
			    6628,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2811     // WKT Area identifier
			  ) ;
			  _cs.Add(    4629,    // EPSG identifier
			              rsr(null),  // WKT name
			    6629,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2812     // WKT Area identifier
			  ) ;
			  _cs.Add(    4630,    // EPSG identifier
			              rsr(null),  // WKT name
			    6630,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3129     // WKT Area identifier
			  ) ;
			  _cs.Add(    4631,    // EPSG identifier
			              rsr(null),  // WKT name
			    6631,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2816     // WKT Area identifier
			  ) ;
			  _cs.Add(    4632,    // EPSG identifier
			              rsr(null),  // WKT name
			    6632,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3340     // WKT Area identifier
			  ) ;
			  _cs.Add(    4633,    // EPSG identifier
			              rsr(null),  // WKT name
			    6633,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2814     // WKT Area identifier
			  ) ;
			  _cs.Add(    4634,    // EPSG identifier
			              rsr(null),  // WKT name
			    6634,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2822     // WKT Area identifier
			  ) ;
			  _cs.Add(    4635,    // EPSG identifier
			              rsr(null),  // WKT name
			    6635,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2813     // WKT Area identifier
			  ) ;
			  _cs.Add(    4636,    // EPSG identifier
			              rsr(null),  // WKT name
			    6636,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2817     // WKT Area identifier
			  ) ;
			  _cs.Add(    4637,    // EPSG identifier
			              rsr(null),  // WKT name
			    6637,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2818     // WKT Area identifier
			  ) ;
			  _cs.Add(    4638,    // EPSG identifier
			              rsr(null),  // WKT name
			    6638,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    3299     // WKT Area identifier
			  ) ;
			  _cs.Add(    4639,    // EPSG identifier
			              rsr(null),  // WKT name
			    6639,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2815     // WKT Area identifier
			  ) ;
			  _cs.Add(    4640,    // EPSG identifier
			              rsr(null),  // WKT name
			    6640,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2824     // WKT Area identifier
			  ) ;
			  _cs.Add(    4641,    // EPSG identifier
			              rsr(null),  // WKT name
			    6641,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2819     // WKT Area identifier
			  ) ;
			  _cs.Add(    4642,    // EPSG identifier
			              rsr(null),  // WKT name
			    6642,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2820     // WKT Area identifier
			  ) ;
			  _cs.Add(    4643,    // EPSG identifier
			              rsr(null),  // WKT name
			    6643,    // Datum
			    8901,    // Prime Meridian
			    9122,    // Unit
			    true,
			    2821     // WKT Area identifier
			  ) ;
		}
	}
}
