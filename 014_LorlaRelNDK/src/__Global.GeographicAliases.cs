using System;

#if !PORTABLE
namespace LorlaRel.NDK
{
	using IntPtr = System.IntPtr;

		/// <summary>
		/// Helper class for ease of use.
		/// </summary>
		public static partial class __Global
		{
			#region Constants




			#endregion // Constants

      #region GeographicCoodinateSystem

      private static void doCSAliases1(
        LorlaRel.NDK.DRAROVEL_CSGeographicCoordinateSystemList _cs
      )
      {
        _cs.AddAlias( -1, "EPSG:3821",
                       3821);
        _cs.AddAlias( -1, "EPSG:3824", 3824);
        _cs.AddAlias( -1, "EPSG:4001", 4001);
        _cs.AddAlias( -1, "EPSG:4002", 4002);
        _cs.AddAlias( -1, "EPSG:4003", 4003);
        _cs.AddAlias( -1, "EPSG:4004", 4004);
        _cs.AddAlias( -1, "EPSG:4005", 4005);
        _cs.AddAlias( -1, "EPSG:4006", 4006);
        _cs.AddAlias( -1, "EPSG:4007", 4007);
        _cs.AddAlias( -1, "EPSG:4008", 4008);
        _cs.AddAlias( -1, "EPSG:4009", 4009);
        _cs.AddAlias( -1, "EPSG:4010", 4010);
        _cs.AddAlias( -1, "EPSG:4011", 4011);
        _cs.AddAlias( -1, "EPSG:4012", 4012);
        _cs.AddAlias( -1, "EPSG:4013", 4013);
        _cs.AddAlias( -1, "EPSG:4014", 4014);
        _cs.AddAlias( -1, "EPSG:4015", 4015);
        _cs.AddAlias( -1, "EPSG:4016", 4016);
        _cs.AddAlias( -1, "EPSG:4018", 4018);
        _cs.AddAlias( -1, "EPSG:4019", 4019);
        _cs.AddAlias( -1, "EPSG:4020", 4020);
        _cs.AddAlias( -1, "EPSG:4021", 4021);
        _cs.AddAlias( -1, "EPSG:4022", 4022);
        _cs.AddAlias( -1, "EPSG:4024", 4024);
        _cs.AddAlias( -1, "EPSG:4025", 4025);
        _cs.AddAlias( -1, "EPSG:4027", 4027);
        _cs.AddAlias( -1, "EPSG:4028", 4028);
        _cs.AddAlias( -1, "EPSG:4029", 4029);
        _cs.AddAlias( -1, "EPSG:4031", 4031);
        _cs.AddAlias( -1, "EPSG:4032", 4032);
        _cs.AddAlias( -1, "EPSG:4033", 4033);
        _cs.AddAlias( -1, "EPSG:4034", 4034);
        _cs.AddAlias( -1, "EPSG:4035", 4035);
        _cs.AddAlias( -1, "EPSG:4036", 4036);
        _cs.AddAlias( -1, "EPSG:4042", 4042);
        _cs.AddAlias( -1, "EPSG:4044", 4044);
        _cs.AddAlias( -1,
                       "EPSG:4045", __Global.MRSID_LIBVERSION);
        _cs.AddAlias( -1, "EPSG:4047", 4047);
        _cs.AddAlias( -1, "EPSG:4052", 4052);
        _cs.AddAlias( -1, "EPSG:4053", 4053);
        _cs.AddAlias( -1, "EPSG:4054", 4054);
        _cs.AddAlias( -1, "EPSG:4121", 4121);
        _cs.AddAlias( -1, "EPSG:4122", 4122);
        _cs.AddAlias( -1, "EPSG:4124", 4124);
        _cs.AddAlias( -1, "EPSG:4126", 4126);
        _cs.AddAlias( -1, "EPSG:4132", 4132);
        _cs.AddAlias( -1, "EPSG:4133", 4133);
        _cs.AddAlias( -1, "EPSG:4134", 4134);
        _cs.AddAlias( -1, "EPSG:4140", 4140);
        _cs.AddAlias( -1, "EPSG:4148", 4148);
        _cs.AddAlias( -1, "EPSG:4151", 4151);
        _cs.AddAlias( -1, "EPSG:4152", 4152);
        _cs.AddAlias( -1, "EPSG:4154", 4154);
        _cs.AddAlias( -1, "EPSG:4159", 4159);
        _cs.AddAlias( -1, "EPSG:4162", 4162);
        _cs.AddAlias( -1, "EPSG:4163", 4163);
        _cs.AddAlias( -1, "EPSG:4166", 4166);
        _cs.AddAlias( -1, "EPSG:4167", 4167);
        _cs.AddAlias( -1, "EPSG:4170", 4170);
        _cs.AddAlias( -1, "EPSG:4171", 4171);
        _cs.AddAlias( -1, "EPSG:4176", 4176);
        _cs.AddAlias( -1, "EPSG:4178", 4178);
        _cs.AddAlias( -1, "EPSG:4179", 4179);
        _cs.AddAlias( -1, "EPSG:4180", 4180);
        _cs.AddAlias( -1, "EPSG:4190", 4190);
        _cs.AddAlias( -1, "EPSG:4202", 4202);
        _cs.AddAlias( -1, "EPSG:4203", 4203);
        _cs.AddAlias( -1, "EPSG:4204", 4204);
        _cs.AddAlias( -1, "EPSG:4218", 4218);
        _cs.AddAlias( -1, "EPSG:4225", 4225);
        _cs.AddAlias( -1, "EPSG:4230", 4230);
        _cs.AddAlias( -1, "EPSG:4231", 4231);
        _cs.AddAlias( -1, "EPSG:4236", 4236);
        _cs.AddAlias( -1, "EPSG:4237", 4237);
        _cs.AddAlias( -1, "EPSG:4238", 4238);
        _cs.AddAlias( -1, "EPSG:4242", 4242);
        _cs.AddAlias( -1, "EPSG:4245", 4245);
        _cs.AddAlias( -1, "EPSG:4246", 4246);
        _cs.AddAlias( -1, "EPSG:4248", 4248);
        _cs.AddAlias( -1, "EPSG:4258", 4258);
        _cs.AddAlias( -1, "EPSG:4266", 4266);
        _cs.AddAlias( -1, "EPSG:4267", 4267);
        _cs.AddAlias( -1, "EPSG:4268", 4268);
        _cs.AddAlias( -1, "EPSG:4269", 4269);
        _cs.AddAlias( -1, "EPSG:4272", 4272);
        _cs.AddAlias( -1, "EPSG:4278", 4278);
        _cs.AddAlias( -1, "EPSG:4279", 4279);
        _cs.AddAlias( -1, "EPSG:4280", 4280);
        _cs.AddAlias( -1, "EPSG:4283", 4283);
        _cs.AddAlias( -1, "EPSG:4291", 4291);
        _cs.AddAlias( -1, "EPSG:4297", 4297);
        _cs.AddAlias( -1, "EPSG:4303", 4303);
        _cs.AddAlias( -1, "EPSG:4314", 4314);
        _cs.AddAlias( -1, "EPSG:4316", 4316);
        _cs.AddAlias( -1,
                       "EPSG:4322", __Global.GIS_EPSG_WGS72);
        _cs.AddAlias( -1, "EPSG:4324", 4324);
        _cs.AddAlias( -1, "EPSG:4463", 4463);
        _cs.AddAlias( -1, "EPSG:4470", 4470);
        _cs.AddAlias( -1, "EPSG:4608", 4608);
        _cs.AddAlias( -1, "EPSG:4609", 4609);
      }

      private static void doCSAliases2(
        LorlaRel.NDK.DRAROVEL_CSGeographicCoordinateSystemList _cs
      )
      {
        _cs.AddAlias( -1, "URN:EARTH.FIXED.WGS84",
                       __Global.GIS_EPSG_WGS84);
        _cs.AddAlias( -1, "EPSG:COMPD_CS(4326,WORLD_MERCATOR)",
                       __Global.GIS_EPSG_WGS84);
        _cs.AddAlias( -1, "EPSG:COMPD_CS(4326,CCS)",
                       __Global.GIS_EPSG_WGS84);
        _cs.AddAlias( -1, "URN:EARTH.FIXED.WGS72",
                       __Global.GIS_EPSG_WGS72);
        _cs.AddAlias( -1, "EPSG:COMPD_CS(4322,WORLD_MERCATOR)",
                       __Global.GIS_EPSG_WGS72);
        _cs.AddAlias( -1, "EPSG:COMPD_CS(4269,UTM83)",  4269);
        _cs.AddAlias( -1, "EPSG:COMPD_CS(4618,WORLD_MERCATOR)",  4618);
      }
      #endregion  // GeographicCoodinateSystem
		}
}
#endif
