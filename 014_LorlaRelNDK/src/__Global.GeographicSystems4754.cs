//=============================================================================
// Unit:        Projections Subsystem.
// Description: Projection specific parameters.
//=============================================================================
using System;

namespace LorlaRel.NDK
{
    #pragma warning disable 1591

    public static partial class __Global
    {
        //Krovak

        private static void AddGeographicCoordinateSystems4754To6135( DRAROVEL_CSGeographicCoordinateSystemList _cs ) {
          #region csdata
          // Rows are added in ascending order of the first argument, from 4754 to 6135, with gaps
          // such as 4766 to 4800, and every row passes true as the sixth argument. In this first
          // block the third argument is the first plus 2000, so 4754 gives 6754, and the fourth
          // and fifth arguments stay at 8901 and 9122.
          _cs.Add( 4754, "NGO48(Oslo)", 6754, 8901, 9122, true, 1143 );
          _cs.Add( 4755, "SVY21", 6755, 8901, 9122, true, 1122 );
          _cs.Add( 4756, "TGD2005", 6756, 8901, 9122, true, 3328 );
          _cs.Add( 4757, "VN2000", 6757, 8901, 9122, true, 1210 );
          _cs.Add( 4758, "KKJ-Finland", 6758, 8901, 9122, true, 1128 );
          _cs.Add( 4759, "ST74(France)", 6759, 8901, 9122, true, 1511 );
          _cs.Add( 4760, "PD/83-Sardegna", 6760, 8901, 9122, true, 1262 );
          _cs.Add( 4761, "PD/83-Corsica(75)", 6761, 8901, 9122, true, 1076 );
          _cs.Add( 4762, "TM-Sweden(32)", 6762, 8901, 9122, true, 1047 );
          _cs.Add( 4763, "Stockholm_Local_Grid", 6763, 8901, 9122, true, 3208 );
          _cs.Add( 4764, "Hong_Kong_1963", 6764, 8901, 9122, true, 3558 );
          _cs.Add( 4765, "ST87_Ouessant(75)", 6765, 8901, 9122, true, 1212 );
          // From here the fourth argument varies from row to row, here 8907 and next 8904. The
          // third argument keeps the plus-2000 pattern, so 4801 gives 6801.
          _cs.Add( 4801, "IGM95", 6801, 8907, 9122, true, 1286 );
          _cs.Add( 4802, "BGS2005", 6802, 8904, 9122, true, 3229 );
          _cs.Add( 4803, "Bogota", 6803, 8902, 9122, true, 1294 );
          _cs.Add( 4804, "POSGAR94", 6804, 8908, 9122, true, 1316 );
          _cs.Add( 4805, "RGPF", 6805, 8909, 9122, true, 1321 );
          _cs.Add( 4806, "POSGAR98", 6806, 8906, 9122, true, 3343 );
          // Every row with 8903 as its fourth argument pairs it with 9105 as the fifth instead of
          // 9122. The same pairing recurs at 4810, 4811, 4816, 4819, 4821, 4901 and 4902.
          _cs.Add( 4807, "ELD79", 6807, 8903, 9105, true, 3694 );
          _cs.Add( 4808, "RGN98", 6808, 8908, 9122, true, 1355 );
          _cs.Add( 4809, "RRAF1991_(=ITRF88)", 6809, 8910, 9122, true, 1347 );
          _cs.Add( 4810, "POSGAR2007", 6810, 8903, 9105, true, 3273 );
          _cs.Add( 4811, "Katanga", 6811, 8903, 9105, true, 1365 );
          _cs.Add( 4813, "SIRGAS95", 6813, 8908, 9122, true, 1285 );
          _cs.Add( 4814, "FEH1999", 6814, 8911, 9122, true, 3313 );
          _cs.Add( 4815, "EST92", 6815, 8912, 9122, true, 3254 );
          // Names are not unique in this table: FEH1999 also appears at 4814, and Katanga at both
          // 4811 and 4819. Only the first argument tells these rows apart.
          _cs.Add( 4816, "FEH1999", 6816, 8903, 9105, true, 1618 );
          _cs.Add( 4817, "LKS92", 6817, 8913, 9122, true, 1352 );
          _cs.Add( 4818, "EFGD2005(=ETRS89)", 6818, 8909, 9122, true, 1306 );
          _cs.Add( 4819, "Katanga", 6819, 8903, 9105, true, 1366 );
          _cs.Add( 4820, "SIRGAS2000", 6820, 8908, 9122, true, 1360 );
          _cs.Add( 4821, "Kalianpur", 6821, 8903, 9105, true, 1365 );
          // Here, at 4824 and at every row from 5132 on, the third argument is a value between
          // 1044 and 1100 instead of the first plus 2000. The plus-2000 pattern returns for 4901
          // to 4904.
          _cs.Add( 4823, "CADRG", 1044, 8901, 9122, true, 3645 );
          _cs.Add( 4824, "N77-300Codes", 1046, 8901, 9122, true, 3646 );
          _cs.Add( 4901, "LKS94(=AlbEta01)", 6901, 8903, 9105, true, 1326 );
          _cs.Add( 4902, "GCS72", 6902, 8903, 9105, true, 1369 );
          _cs.Add( 4903, "PZ1990", 6903, 8905, 9122, true, 2366 );
          _cs.Add( 4904, "PSAD56", 6904, 8902, 9122, true, 1294 );
          // This is the only row whose third argument is the named constant
          // CSPROJ_Krovak_North_Oriented rather than a number.
          _cs.Add( 5013, "SCvSGS85", CSPROJ_Krovak_North_Oriented, 8901, 9122, true, 3670 );
          _cs.Add( 5132, "NAD83(HARN)", 1048, 8901, 9122, true, 1364 );
          // ETRS89 is used as a name at 5228, 5246 and 5886, and ED50 at 5324, 5354 and 5360.
          // NAD83(HARN) and ETRF2000 each appear twice, so a name alone does not identify one row.
          _cs.Add( 5228, "ETRS89", 1052, 8901, 9122, true, 1079 );
          _cs.Add( 5229, "MFODMA01", 1055, 8909, 9122, true, 1079 );
          _cs.Add( 5233, "GEF2004", 1053, 8901, 9122, true, 3310 );
          _cs.Add( 5246, "ETRS89", 1056, 8901, 9122, true, 1055 );
          _cs.Add( 5252, "CR05", 1057, 8901, 9122, true, 1237 );
          _cs.Add( 5264, "ETRS89_Bulgaria", 1058, 8901, 9122, true, 1048 );
          _cs.Add( 5324, "ED50", 1060, 8901, 9122, true, 1120 );
          _cs.Add( 5340, "DHDN", 1062, 8901, 9122, true, 1033 );
          _cs.Add( 5354, "ED50", 1063, 8901, 9122, true, 1049 );
          _cs.Add( 5360, "ED50", 1064, 8901, 9122, true, 1066 );
          _cs.Add( 5365, "LV95", 1065, 8901, 9122, true, 1074 );
          _cs.Add( 5371, "ETRF2000", 1066, 8901, 9122, true, 1186 );
          _cs.Add( 5373, "ETRF2000", 1067, 8901, 9122, true, 1189 );
          _cs.Add( 5381, "SIRGAS_2000", 1068, 8901, 9122, true, 1247 );
          _cs.Add( 5393, "JGD2011", 1069, 8901, 9122, true, 1087 );
          _cs.Add( 5451, "ISNET2004", 1070, 8901, 9122, true, 3876 );
          _cs.Add( 5464, "WGS84", 1071, 8901, 9122, true, 3219 );
          _cs.Add( 5467, "PTRA08", 1072, 8901, 9122, true, 3290 );
          _cs.Add( 5489, "HTRS96", 1073, 8901, 9122, true, 2824 );
          _cs.Add( 5524, "DRUKREF03", 1074, 8901, 9122, true, 3874 );
          _cs.Add( 5527, "NAD83(PA11)", 1075, 8901, 9122, true, 1053 );
          _cs.Add( 5546, "NAD83(CORS96)", 1076, 8901, 9122, true, 1187 );
          _cs.Add( 5561, "NAD83(HARN)", 1077, 8901, 9122, true, 1242 );
          _cs.Add( 5593, "ETRS89(ISN2004)", 1078, 8901, 9122, true, 3889 );
          _cs.Add( 5681, "TM65_Ireland", 1081, 8901, 9122, true, 3339 );
          _cs.Add( 5886, "ETRS89", 1095, 8901, 9122, true, 1234 );
          // The last row closes the range given in the method name. Every row from 5132 to here
          // keeps 8901 and 9122 as its fourth and fifth arguments, except 5229, which uses 8909.
          _cs.Add( 6135, "3DREF180_China", 1100, 8901, 9122, true, 1063 );
          #endregion
        }
    } // end of __Global
}
