/*
 * Registers unit definitions and coordinate-system identifiers into list objects supplied by the
 * caller. Each of the three private helpers only calls Add on the list it is given, so the caller
 * owns the list and decides when it is filled. The angular units share the DEGREE1 constant and
 * are scaled so that Radian has factor 1. The areal units are scaled so that Hectare is 10000.
 */
using System;

using System.Windows.Forms;



using System.Runtime;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  public static partial class __Global
  {
  #region utility functions
    /// <summary>
    /// Radians in one degree, about 0.0174533. The degree, arc-minute and arc-second factors below
    /// are built from it.
    /// </summary>
    internal const double DEGREE1              = Math.PI / 180;
  #endregion

  #region utility functions (part 1)
    /// <summary>
    /// Each Add takes a numeric id, a name, a description, a unit type and a conversion factor.
    /// Since Radian is 1, each factor is the size of one unit in radians.
    /// </summary>
    private static void __handle_csunits(DRAROVEL_CSUnitsList _cs)
    {
      _cs.Add(9101, "Radian", "Radian", DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular, 1);
      _cs.Add(9102, "Degree", "Degree (supplier to define representation)",
                DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular, DEGREE1);
      // Arc-minute is DEGREE1 / 60, about 2.909e-4 rad. Arc-second divides by 60 again, about
      // 4.848e-6 rad.
      _cs.Add(9103, "Arc-minute", "Arc-minute", DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular, DEGREE1 / 60 );
      _cs.Add(9104, "Arc-second", "Arc-second", DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular, DEGREE1 / 60 / 60 );
      // Grad and Gon both use PI / 200, so 200 of either make PI and 400 make a full circle.
      _cs.Add(9105, "Grad", "Grad", DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular, Math.PI / 200 );
      _cs.Add(9106, "Gon", "Gon", DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular, Math.PI / 200 );
      _cs.Add(9109, "Microradian", "Microradian", DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular, 1.0e-6);
      // One Mil here is one grad divided by 100, so there are 40000 per circle. Minute divides the
      // grad by 10000 instead.
      _cs.Add(9112, "Mil", "Mil", DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular, Math.PI / 200 / 100);
      _cs.Add(9113, "Minute", "Minute", DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular, Math.PI / 200 / 10000);
      // 2*PI/6400 divides the full circle into 6400 parts, about 9.817e-4 rad each. This differs
      // from the Mil factor above.
      _cs.Add(9114, "Mil-Nato", "Mil-Nato", DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular, 2*Math.PI/6400);
      // A second id with the same DEGREE1 factor as 9102, so both ids convert identically.
      _cs.Add(9122, "Degree (supplier to define representation)",
        "Degree (supplier to define representation)",
        DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular, DEGREE1);
    }

    /// <summary>
    /// Areal factors use the same convention as the angular ones, with Hectare at 10000. The two
    /// acre entries differ by only about 0.0162 in the last digits, so they must not be merged.
    /// </summary>
    private static void __handle_csareaunits(DRAROVEL_CSUnitsList _cs)
    {
      _cs.Add(904101, "Hectare", "Hectare", DRAROVEL_CSUnitsType.gisCSUnitsTypeAreal, 10000 );
      _cs.Add(904102, "Acre", "Acre", DRAROVEL_CSUnitsType.gisCSUnitsTypeAreal, 4046.8564224 );
      _cs.Add(904103, "US survey acre", "US survey acre", DRAROVEL_CSUnitsType.gisCSUnitsTypeAreal, 4046.872610 );
    }

    /// <summary>
    /// Pairs consecutive integer ids, 1124 through 1223, with coordinate-system code strings. Most
    /// strings take the form AUTHORITY:code, but a few are bare names, such as WGS84(DD) and
    /// LAMBERT-93-FRANCE. Any lookup by string must match these strings exactly as written.
    /// </summary>
    private static void __handle_cslist( DRAROVEL_CSAreaList _cs )
    {
      _cs.Add(1124 , "ESRI:54008" );
      _cs.Add(1125 , "LORLAREL:1000001" ); 
      _cs.Add(1126 , "IGNF:ANTIL83TAAF" );
      _cs.Add(1127 , "IGNF:ANTIL83TAAM" );
      _cs.Add(1128 , "EPSG:4120" );
      _cs.Add(1129 , "IGNF:ANTIL83" );
      _cs.Add(1130 , "EPSG:4283" );
      _cs.Add(1131 , "EPSG:5340" );
      _cs.Add(1132 , "IGNF:ANTIL83TAA" );
      _cs.Add(1133 , "EPSG:4595" );
      _cs.Add(1134 , "LORLAREL:1000002" );
      _cs.Add(1135 , "EPSG:2393" );
      _cs.Add(1136 , "CRS:84" );
      _cs.Add(1137 , "WGS84(DD)" );
      _cs.Add(1138 , "IGNF:FSANDRE2005" );
      _cs.Add(1139 , "EPSG:4811" );
      _cs.Add(1140 , "EPSG:4814" );
      _cs.Add(1141 , "EPSG:4817" );
      _cs.Add(1142 , "EPSG:4886" );
      _cs.Add(1143 , "EPSG:4890" );
      _cs.Add(1144 , "EPSG:2397" );
      _cs.Add(1145 , "EPSG:31462" );
      _cs.Add(1146 , "IGNF:CK67GUYA" );
      _cs.Add(1147 , "IGNF:CK77GUYA" );
      _cs.Add(1148 , "EPSG:3500" );
      _cs.Add(1149 , "IGNF:EQUALAREA" );
      _cs.Add(1150 , "EPSG:4231" );
      _cs.Add(1151 , "EPSG:4293" );
      _cs.Add(1152 , "EPSG:4592" );
      _cs.Add(1153 , "EPSG:4644" );
      _cs.Add(1154 , "EPSG:5863" );
      _cs.Add(1155 , "EPSG:6870" );
      _cs.Add(1156 , "IGNF:GFRANCE93TAAF" );
      _cs.Add(1157 , "IGNF:GFRANCE93TAAM" );
      _cs.Add(1158 , "EPSG:3073" );
      _cs.Add(1159 , "EPSG:4171" );
      _cs.Add(1160 , "EPSG:4191" );
      _cs.Add(1161 , "EPSG:4294" );
      _cs.Add(1162 , "IGNF:GUADELOUPE" );
      _cs.Add(1163 , "EPSG:4621" );
      _cs.Add(1164 , "EPSG:4625" );
      _cs.Add(1165 , "EPSG:3080" );
      _cs.Add(1166 , "EPSG:4566" );
      _cs.Add(1167 , "EPSG:4669" );
      _cs.Add(1168 , "EPSG:7879" );
      _cs.Add(1169 , "EPSG:2372" );
      _cs.Add(1170 , "EPSG:5490" );
      _cs.Add(1171 , "IGNF:GUYANEFRANCAISE" );
      _cs.Add(1172 , "EPSG:4466" );
      _cs.Add(1173 , "EPSG:5880" );
      _cs.Add(1174 , "IGNF:HAUTEVOLTAIQUE" );
      _cs.Add(1175 , "EPSG:4316" );
      _cs.Add(1176 , "IGNF:INDE1960" );
      _cs.Add(1177 , "EPSG:4238" );
      _cs.Add(1178 , "EPSG:4247" );
      _cs.Add(1179 , "EPSG:4728" );
      _cs.Add(1180 , "EPSG:3075" );
      _cs.Add(1181 , "EPSG:4984" );
      _cs.Add(1182 , "EPSG:2332" );
      _cs.Add(1183 , "EPSG:2154" );
      _cs.Add(1184 , "LORLAREL:1000006" );
      _cs.Add(1185 , "LAMBERT-93-FRANCE" );
      _cs.Add(1186 , "IGNF:LAMB78" );
      _cs.Add(1187 , "IGNF:LAMBE" );
      _cs.Add(1188 , "IGNF:LAMBERT-93_FRANCE_METRO" );
      _cs.Add(1189 , "IGNF:LAMB93" );
      _cs.Add(1190 , "EPSG:3057" );
      _cs.Add(1191 , "IGNF:LAMBERTCORSE" );
      _cs.Add(1192 , "EPSG:4217" );
      _cs.Add(1193 , "EPSG:3414" );
      _cs.Add(1194 , "EPSG:3412" );
      _cs.Add(1195 , "EPSG:3408" );
      _cs.Add(1196 , "EPSG:32746" );
      _cs.Add(1197 , "EPSG:2458" );
      _cs.Add(1198 , "EPSG:5882" );
      _cs.Add(1199 , "EPSG:3060" );
      _cs.Add(1200 , "EPSG:3571" );
      _cs.Add(1201 , "EPSG:5467" );
      _cs.Add(1202 , "EPSG:5457" );
      _cs.Add(1203 , "EPSG:4469" );
      _cs.Add(1204 , "EPSG:4032" );
      _cs.Add(1205 , "EPSG:4656" );
      _cs.Add(1206 , "EPSG:2444" );
      _cs.Add(1207 , "EPSG:4720" );
      _cs.Add(1208 , "IGNF:MARTINIQUE" );
      _cs.Add(1209 , "EPSG:3045" );
      _cs.Add(1210 , "IGNF:SAINTPIERREETMIQUELON" );
      _cs.Add(1211 , "EPSG:3348" );
      _cs.Add(1212 , "EPSG:3814" );
      _cs.Add(1213 , "EPSG:5421" );
      _cs.Add(1214 , "EPSG:3758" );
      _cs.Add(1215 , "EPSG:3761" );
      _cs.Add(1216 , "EPSG:5486" );
      _cs.Add(1217 , "EPSG:5873" );
      _cs.Add(1218 , "EPSG:5867" );
      _cs.Add(1219 , "EPSG:5818" );
      _cs.Add(1220 , "EPSG:7880" );
      _cs.Add(1221 , "EPSG:4475" );
      _cs.Add(1222 , "EPSG:5344" );
      _cs.Add(1223 , "EPSG:2145" );
    }
  #endregion
  }

}
