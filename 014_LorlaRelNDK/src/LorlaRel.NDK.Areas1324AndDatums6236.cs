/*
 * Fills two caller-supplied lists with fixed reference records. One method adds one hundred area
 * records keyed 1324 to 1423, each with a descriptor string. The other adds datum records keyed
 * from 6237 to 6304, each with a name and two integer codes, plus alias strings that map to datum
 * keys. Both are private static members of the partial __Global class, keep no state of their own,
 * and only call Add or AddAlias on the list they receive. Neither checks its argument or its keys,
 * so a repeated key is handled however the list types handle it.
 */
using System.Windows.Forms;
using System.IO.Compression;
namespace LorlaRel.NDK
{
    public static partial class __Global
    {
        /// <summary>
        /// Adds area keys 1324 through 1423 in ascending order, with no gaps and no repeats, one
        /// Add call per key. The strings are passed exactly as written, with no parsing, validation
        /// or normalisation, so any error in a descriptor only shows up wherever the list or a
        /// later reader interprets it.
        /// </summary>
        private static void AddAreas1324To1423(DRAROVEL_CSAreaList _cs)
        {
            // Every descriptor has the same shape: a prefix, a parenthesised part with an
            // "east,west" pair and a "south,north" pair, then a trailing "$n,m" pair. Here that
            // gives -4.0,4.0 for east,west, 49.0,61.0 for south,north, and a trailing 0,0.
            _cs.Add(1324, "af#grid$(east,west=-4.0,4.0;south,north=49.0,61.0)$0,0");
            _cs.Add(1325, "af#grid$(east,west=8.0,8.0;south,north=49.0,61.0)$1,0");
            _cs.Add(1326, "af#grid$(east,west=10.0,16.0;south,north=47.0,63.0)$2,0");
            _cs.Add(1327, "af#grid$(east,west=24.0,26.0;south,north=47.0,72.0)$3,0");
            _cs.Add(1328, "af#grid$(east,west=36.0,46.0;south,north=47.0,72.0)$4,0");
            _cs.Add(1329, "af#grid$(east,west=50.0,74.0;south,north=47.0,72.0)$5,0");
            _cs.Add(1330, "af#grid$(east,west=74.0,100.0;south,north=50.0,72.0)$6,0");
            _cs.Add(1331, "af#grid$(east,west=100.0,124;south,north=50.0,72.0)$7,0");
            _cs.Add(1332, "af#grid$(east,west=124.0,150.0;south,north=50.0,75.0)$8,0");
            _cs.Add(1333, "af#grid$(east,west=150.0,176.0;south,north=50.0,75.0)$9,0");
            // This is the first pair in the list whose first value is larger than its second,
            // 176.0 against -178.0. It is stored unchanged, so how such a pair is read depends
            // entirely on the code that parses these strings.
            _cs.Add(1334, "af#grid$(east,west=176.0,-178.0;south,north=50.0,72.0)$10,0");
            _cs.Add(1335, "af#grid$(east,west=-178.0,-154.0;south,north=50.0,72.0)$11,0");
            _cs.Add(1336, "af#grid$(east,west=-154.0,-128.0;south,north=50.0,72.0)$12,0");
            _cs.Add(1337, "af#grid$(east,west=-128.0,-102.0;south,north=50.0,75.0)$13,0");
            _cs.Add(1338, "af#grid$(east,west=-102.0,-76.0;south,north=47.0,75.0)$14,0");
            _cs.Add(1339, "af#grid$(east,west=-76.0,-52.0;south,north=47.0,72.0)$15,0");
            _cs.Add(1340, "af#grid$(east,west=-52.0,-26.0;south,north=47.0,72.0)$16,0");
            _cs.Add(1341, "af#grid$(east,west=-26.0,-16.0;south,north=47.0,63.0)$17,0");
            _cs.Add(1342, "af#grid$(east,west=-16.0,-8.0;south,north=49.0,61.0)$18,0");
            // The trailing pair's second number moves from 0 to 10 here, and its first number
            // starts again at 0. The previous group counted 0 to 18 over keys 1324 to 1342, so key
            // 1343 carries 0,10.
            _cs.Add(1343, "af#grid$(east,west=-4.0,4.0;south,north=59.0,63.0)$0,10");
            _cs.Add(1344, "af#grid$(east,west=8.0,8.0;south,north=59.0,63.0)$1,10");
            _cs.Add(1345, "af#grid$(east,west=16.0,28.0;south,north=55.0,71.0)$2,10");
            _cs.Add(1346, "af#grid$(east,west=28.0,42.0;south,north=57.0,74.0)$3,10");
            _cs.Add(1347, "af#grid$(east,west=42.0,50.0;south,north=57.0,63.0)$4,10");
            _cs.Add(1348, "af#grid$(east,west=50.0,58.0;south,north=57.0,66.0)$5,10");
            _cs.Add(1349, "af#grid$(east,west=58.0,66.0;south,north=57.0,63.0)$6,10");
            _cs.Add(1350, "af#grid$(east,west=66.0,74.0;south,north=59.0,66.0)$7,10");
            _cs.Add(1351, "af#grid$(east,west=74.0,82.0;south,north=59.0,74.0)$8,10");
            _cs.Add(1352, "af#grid$(east,west=82.0,98.0;south,north=58.0,76.0)$9,10");
            _cs.Add(1353, "af#grid$(east,west=98.0,110.0;south,north=58.0,74.0)$10,10");
            _cs.Add(1354, "af#grid$(east,west=110.0,122.0;south,north=59.0,72.0)$11,10");
            _cs.Add(1355, "af#grid$(east,west=122.0,136.0;south,north=59.0,77.0)$12,10");
            _cs.Add(1356, "af#grid$(east,west=136.0,180.0;south,north=59.0,72.0)$13,10");
            // From here on, this group uses pairs that start at -180.0 and then run through
            // negative values, after the group reached 180.0 in the entry just before. So key 1356
            // covers 136.0 to 180.0 and key 1357 covers -180.0 to -166.0.
            _cs.Add(1357, "af#grid$(east,west=-180.0,-166.0;south,north=59.0,72.0)$14,10");
            _cs.Add(1358, "af#grid$(east,west=-166.0,-150.0;south,north=58.0,76.0)$15,10");
            _cs.Add(1359, "af#grid$(east,west=-150.0,-138.0;south,north=59.0,72.0)$16,10");
            _cs.Add(1360, "af#grid$(east,west=-138.0,-126.0;south,north=59.0,74.0)$17,10");
            _cs.Add(1361, "af#grid$(east,west=-126.0,-118.0;south,north=59.0,72.0)$18,10");
            _cs.Add(1362, "af#grid$(east,west=-116.0,-102.0;south,north=59.0,61.0)$19,10");
            _cs.Add(1363, "af#grid$(east,west=-102.0,-86.0;south,north=59.0,66.0)$20,10");
            _cs.Add(1364, "af#grid$(east,west=-86.0,-70.0;south,north=59.0,72.0)$21,10");
            _cs.Add(1365, "af#grid$(east,west=-70.0,-62.0;south,north=59.0,74.0)$22,10");
            _cs.Add(1366, "af#grid$(east,west=-62.0,-54.0;south,north=59.0,72.0)$23,10");
            _cs.Add(1367, "af#grid$(east,west=-54.0,-44.0;south,north=59.0,71.0)$24,10");
            _cs.Add(1368, "af#grid$(east,west=-44.0,-28.0;south,north=59.0,77.0)$25,10");
            _cs.Add(1369, "af#grid$(east,west=-28.0,-16.0;south,north=61.0,72.0)$26,10");
            // The trailing second number steps to 20 and the counter restarts at 0. The group at
            // 10 ran from key 1343 (0,10) to key 1369 (26,10), which is 27 entries.
            _cs.Add(1370, "af#grid$(east,west=-8.0,4.0;south,north=63.0,69.0)$0,20");
            _cs.Add(1371, "af#grid$(east,west=12.0,16.0;south,north=63.0,66.0)$1,20");
            _cs.Add(1372, "af#grid$(east,west=16.0,20.0;south,north=63.0,64.0)$2,20");
            _cs.Add(1373, "af#grid$(east,west=20.0,24.0;south,north=63.0,65.0)$3,20");
            _cs.Add(1374, "af#grid$(east,west=24.0,28.0;south,north=63.0,66.0)$4,20");
            _cs.Add(1375, "af#grid$(east,west=28.0,32.0;south,north=63.0,67.0)$5,20");
            _cs.Add(1376, "af#grid$(east,west=32.0,38.0;south,north=63.0,69.0)$6,20");
            _cs.Add(1377, "af#grid$(east,west=38.0,42.0;south,north=63.0,72.0)$7,20");
            _cs.Add(1378, "af#grid$(east,west=42.0,54.0;south,north=63.0,68.0)$8,20");
            _cs.Add(1379, "af#grid$(east,west=54.0,62.0;south,north=63.0,66.0)$9,20");
            _cs.Add(1380, "af#grid$(east,west=62.0,70.0;south,north=63.0,65.0)$10,20");
            _cs.Add(1381, "af#grid$(east,west=70.0,78.0;south,north=63.0,66.0)$11,20");
            _cs.Add(1382, "af#grid$(east,west=78.0,90.0;south,north=63.0,67.0)$12,20");
            _cs.Add(1383, "af#grid$(east,west=90.0,100.0;south,north=63.0,69.0)$13,20");
            _cs.Add(1384, "af#grid$(east,west=100.0,106.0;south,north=63.0,70.0)$14,20");
            _cs.Add(1385, "af#grid$(east,west=106.0,110.0;south,north=63.0,71.0)$15,20");
            _cs.Add(1386, "af#grid$(east,west=110.0,114.0;south,north=63.0,72.0)$16,20");
            _cs.Add(1387, "af#grid$(east,west=114.0,118.0;south,north=63.0,73.0)$17,20");
            _cs.Add(1388, "af#grid$(east,west=118.0,126.0;south,north=63.0,71.0)$18,20");
            _cs.Add(1389, "af#grid$(east,west=126.0,136.0;south,north=63.0,69.0)$19,20");
            _cs.Add(1390, "af#grid$(east,west=136.0,156.0;south,north=63.0,68.0)$20,20");
            _cs.Add(1391, "af#grid$(east,west=-180.0,-158.0;south,north=63.0,68.0)$21,20");
            _cs.Add(1392, "af#grid$(east,west=-158.0,-136.0;south,north=63.0,66.0)$22,20");
            _cs.Add(1393, "af#grid$(east,west=-134.0,-126.0;south,north=63.0,71.0)$23,20");
            _cs.Add(1394, "af#grid$(east,west=-126.0,-118.0;south,north=63.0,73.0)$24,20");
            _cs.Add(1395, "af#grid$(east,west=-118.0,-114.0;south,north=63.0,72.0)$25,20");
            _cs.Add(1396, "af#grid$(east,west=-114.0,-110.0;south,north=63.0,71.0)$26,20");
            _cs.Add(1397, "af#grid$(east,west=-110.0,-106.0;south,north=63.0,70.0)$27,20");
            _cs.Add(1398, "af#grid$(east,west=-106.0,-96.0;south,north=63.0,69.0)$28,20");
            _cs.Add(1399, "af#grid$(east,west=-96.0,-86.0;south,north=62.0,70.0)$29,20");
            _cs.Add(1400, "af#grid$(east,west=-86.0,-74.0;south,north=62.0,73.0)$30,20");
            _cs.Add(1401, "af#grid$(east,west=-74.0,-66.0;south,north=63.0,72.0)$31,20");
            _cs.Add(1402, "af#grid$(east,west=-66.0,-58.0;south,north=63.0,69.0)$32,20");
            _cs.Add(1403, "af#grid$(east,west=-58.0,-48.0;south,north=63.0,67.0)$33,20");
            _cs.Add(1404, "af#grid$(east,west=-48.0,-40.0;south,north=64.0,70.0)$34,20");
            _cs.Add(1405, "af#grid$(east,west=-42.0,-24.0;south,north=61.0,72.0)$35,20");
            _cs.Add(1406, "af#grid$(east,west=-24.0,-18.0;south,north=63.0,69.0)$36,20");
            // The last group uses a second number of 30, counting 0 to 16 over keys 1407 to 1423.
            // After this block the counter pairs seen are 0..18 at 0, 0..26 at 10, 0..36 at 20 and
            // 0..16 at 30.
            _cs.Add(1407, "af#grid$(east,west=-14.0,-8.0;south,north=67.0,72.0)$0,30");
            _cs.Add(1408, "af#grid$(east,west=2.0,12.0;south,north=67.0,73.0)$1,30");
            _cs.Add(1409, "af#grid$(east,west=12.0,20.0;south,north=66.0,74.0)$2,30");
            _cs.Add(1410, "af#grid$(east,west=20.0,26.0;south,north=67.0,73.0)$3,30");
            _cs.Add(1411, "af#grid$(east,west=26.0,34.0;south,north=67.0,72.0)$4,30");
            _cs.Add(1412, "af#grid$(east,west=34.0,40.0;south,north=67.0,70.0)$5,30");
            _cs.Add(1413, "af#grid$(east,west=40.0,44.0;south,north=67.0,72.0)$6,30");
            _cs.Add(1414, "af#grid$(east,west=44.0,48.0;south,north=67.0,74.0)$7,30");
            _cs.Add(1415, "af#grid$(east,west=48.0,56.0;south,north=67.0,70.0)$8,30");
            _cs.Add(1416, "af#grid$(east,west=56.0,62.0;south,north=67.0,71.0)$9,30");
            _cs.Add(1417, "af#grid$(east,west=62.0,70.0;south,north=67.0,69.0)$10,30");
            _cs.Add(1418, "af#grid$(east,west=70.0,78.0;south,north=67.0,70.0)$11,30");
            _cs.Add(1419, "af#grid$(east,west=78.0,94.0;south,north=67.0,71.0)$12,30");
            _cs.Add(1420, "af#grid$(east,west=94.0,108.0;south,north=67.0,73.0)$13,30");
            _cs.Add(1421, "af#grid$(east,west=108.0,122.0;south,north=67.0,75.0)$14,30");
            _cs.Add(1422, "af#grid$(east,west=122.0,140.0;south,north=67.0,74.0)$15,30");
            _cs.Add(1423, "af#grid$(east,west=140.0,160.0;south,north=67.0,72.0)$16,30");
        }
        /// <summary>
        /// Registers datum records and aliases in a single fixed sequence. Each Add passes an
        /// integer key, a name string and two further integers. Each AddAlias passes -1, an alias
        /// string and the datum key the alias maps to. The order of the calls is the order the list
        /// receives them. Apart from the first alias, every AddAlias comes right after the Add for
        /// the key it names.
        /// </summary>
        private static void AddDatums6236To6304(DRAROVEL_CSDatumList _cs)
        {
            // The condition is the constant true, so the block runs on every call and every
            // statement below executes unconditionally.
            if (true)
            {
                // This alias names key 6236, but no Add call in this method creates that key. It
                // is also the first call, so the list receives it before any datum from this
                // method.
                _cs.AddAlias(-1, "epsg:4175", 6236);
                // For example, this call stores key 6237 with its name, 7036 as the third argument
                // and 1242 as the fourth. The alias on the next line then maps "epsg:4181" to
                // 6237.
                _cs.Add(6237, "ADOS_1940_Gaussian_Reference_System_2000", 7036, 1242);
                _cs.AddAlias(-1, "epsg:4181", 6237);
                _cs.Add(6238, "Accra", 7021, 1248);
                _cs.AddAlias(-1, "epsg:4168", 6238);
                _cs.Add(6239, "Afgooye", 7015, 1153);
                _cs.Add(6240, "Agadez", 7015, 1304);
                // The fourth argument is 0 here, while most entries carry a nonzero value. Several
                // later datums also pass 0, such as 6243, 6249 and 6252. Whatever distinguishes a
                // 0 is decided by the list, not by this method.
                _cs.Add(6241, "Agadez_Fort_Flatters", 7034, 0);
                _cs.Add(6242, "Aguada_Blanca", 7008, 1084);
                _cs.AddAlias(-1, "epsg:4225", 6242);
                _cs.Add(6243, "Ahome", 7042, 0);
                _cs.Add(6244, "Aligarh", 7015, 1157);
                _cs.Add(6245, "Aratu", 7018, 1158);
                // One datum key can receive more than one alias. Here two separate strings,
                // "epsg:4208" and "epsg:4215", both map to key 6245.
                _cs.AddAlias(-1, "epsg:4208", 6245);
                _cs.AddAlias(-1, "epsg:4215", 6245);
                _cs.Add(6246, "Arc_1950", 7012, 1059);
                _cs.AddAlias(-1, "epsg:4209", 6246);
                _cs.Add(6247, "Arc_1960", 7022, 1096);
                _cs.Add(6248, "Arc_1960-Kenya-Tanzania", 7022, 1095);
                _cs.AddAlias(-1, "epsg:4210", 6248);
                _cs.Add(6249, "Arc_1960-Uganda", 7022, 0);
                _cs.Add(6250, "Arc_Cape", 7012, 1159);
                _cs.Add(6251, "Arc_Cape_Hartebeesthoek94", 7012, 1160);
                _cs.Add(6252, "Arc_Lo31", 7011, 0);
                _cs.Add(6253, "Arc_Lo33_o33", 7008, 1161);
                _cs.Add(6254, "Arc_Lo35_o35", 7022, 1529);
                _cs.Add(6255, "Arc_Lo37_o37", 7022, 1246);
                _cs.Add(6256, "Arc_Schwarzeck_30SO", 7012, 1164);
                _cs.Add(6257, "Ashanti", 7004, 1837);
                _cs.Add(6258, "Australian_Antarctic_Reference_Frame", 7019, 1149);
                // Three aliases map to key 6258, and one of them has no "epsg:" prefix. This shows
                // that alias strings are free text as far as this method is concerned.
                _cs.AddAlias(-1, "epsg:6959", 6258);
                _cs.AddAlias(-1, "AAReF-98-InternationalLaw", 6258);
                _cs.AddAlias(-1, "epsg:4197", 6258);
                _cs.Add(6259, "Hartebeesthoek94_South_Africa_Cadnet2", 7022, 1557);
                _cs.Add(6260, "Barbados", 7012, 1316);
                _cs.Add(6261, "Barbados_27", 7011, 1166);
                _cs.Add(6262, "Barbados_31", 7004, 1165);
                _cs.Add(6263, "Barbados_38", 7012, 1067);
                _cs.Add(6264, "Batavia_NEIEC_by_Origin", 7022, 1329);
                _cs.Add(6265, "Batavia_1860", 7022, 1088);
                _cs.AddAlias(-1, "epsg:4238", 6265);
                _cs.Add(6266, "Batavia_TM_109SE", 7011, 1163);
                _cs.Add(6267, "Bekaa_Valley_1920", 7008, 1170);
                _cs.AddAlias(-1, "epsg:4220", 6267);
                // Key 6268 is added with a 0 fourth argument and gets no alias. Not every datum in
                // the sequence has an alias.
                _cs.Add(6268, "Saint_Georges", 7009, 0);
                _cs.Add(6269, "Beijing_1954", 7019, 1188);
                _cs.AddAlias(-1, "epsg:4214", 6269);
                _cs.AddAlias(-1, "epsg:4242", 6269);
                _cs.Add(6270, "Beijing_1954_3deg", 7012, 1189);
                _cs.Add(6271, "Bellevue_IGN", 7022, 1192);
                _cs.Add(6272, "Beduaram", 7022, 1151);
                // Key 6272 receives two aliases, "epsg:3874" and "epsg:4106", through consecutive
                // calls after its Add.
                _cs.AddAlias(-1, "epsg:3874", 6272);
                _cs.AddAlias(-1, "epsg:4106", 6272);
                _cs.Add(6273, "Beijing_1985-12_ChinaGeodeticCoordinateSystem1990", 7005, 1653);
                _cs.Add(6274, "CH1903+", 7022, 5037);
                _cs.Add(6275, "Beijing_1997", 7011, 1193);
                _cs.AddAlias(-1, "epsg:4822", 6275);
                _cs.Add(6276, "Bekaa_International_1923", 7025, 0);
                _cs.Add(6277, "Bermuda_2000", 7001, 1195);
                _cs.Add(6278, "Bermuda_1925", 7001, 0);
                _cs.AddAlias(-1, "epsg:4216", 6278);
                _cs.Add(6279, "Bermuda_1957", 7001, 0);
                _cs.AddAlias(-1, "epsg:4224", 6279);
                _cs.Add(6280, "Bermuda_2000-National_Grid", 7004, 0);
                _cs.AddAlias(-1, "epsg:2830", 6280);
                _cs.Add(6281, "Bern_1898-Bern", 7010, 1074);
                _cs.AddAlias(-1, "epsg:4123", 6281);
                _cs.AddAlias(-1, "epsg:4801", 6281);
                _cs.Add(6282, "Bern_1938", 7011, 1200);
                _cs.Add(6283, "Bern_1898", 7019, 1150);
                // The number inside an alias string is not tied to the integer keys. "epsg:6260"
                // maps to key 6283, even though 6260 is itself a separate key added above for a
                // different name.
                _cs.AddAlias(-1, "epsg:6260", 6283);
                _cs.Add(6284, "Bern_1898_Bern_LV95", 7024, 1254);
                _cs.Add(6285, "Bessel_Ethiopia-Indonesia", 7022, 1561);
                _cs.Add(6286, "Bjelland", 7020, 0);
                _cs.Add(6287, "Bessel_Kertau_1948", 7022, 1211);
                _cs.Add(6288, "Bessel_1841-Namibia", 7022, 0);
                // The fourth argument here is 15740, which is larger than the four-digit values
                // used by the other entries. It is passed through unchanged like every other
                // value.
                _cs.Add(6289, "BD72_Belge_Datum_1972", 7004, 15740);
                // The key sequence continues at 6291 after 6289, so keys are not strictly
                // consecutive in this method. Anything that steps through keys by one should not
                // assume every number in the range exists.
                _cs.Add(6291, "Burnt_Pine_1962", 7036, 1548);
                _cs.AddAlias(-1, "epsg:4253", 6291);
                _cs.Add(6292, "Bogota_1975", 7022, 1225);
                _cs.Add(6293, "Bogota_1975_Bogota", 7046, 1226);
                _cs.Add(6294, "Bogota_CTM_8_30NW", 7004, 1836);
                _cs.Add(6295, "Camacupa", 7004, 0);
                _cs.Add(6296, "British_West_Indies_Grid", 7011, 0);
                _cs.Add(6297, "CGRS_1993", 7022, 1227);
                _cs.AddAlias(-1, "epsg:4121", 6297);
                _cs.Add(6298, "Beduaram_Parallel_1_Galbraith", 7016, 1228);
                // Key 6298 receives three aliases in a row: "epsg:4924", "epsg:4925" and
                // "epsg:4243".
                _cs.AddAlias(-1, "epsg:4924", 6298);
                _cs.AddAlias(-1, "epsg:4925", 6298);
                _cs.AddAlias(-1, "epsg:4243", 6298);
                _cs.Add(6299, "CH1903", 7002, 1641);
                _cs.Add(6300, "CH1903_95-DHDN", 7002, 1953);
                // Both aliases here map to key 6300, which was added on the line just before them.
                _cs.AddAlias(-1, "epsg:4153", 6300);
                _cs.AddAlias(-1, "epsg:4284", 6300);
                _cs.Add(6301, "Cadastre_1997", 7004, 1230);
                _cs.AddAlias(-1, "epsg:4162", 6301);
                _cs.Add(6302, "Calcutta_1865", 7007, 1296);
                _cs.Add(6303, "Campo_Inchauspe_NEIEA_by_Origin", 7020, 0);
                _cs.AddAlias(-1, "epsg:4245", 6303);
                // This is the last datum added, at key 6304, matching the upper bound in the
                // method's name. No alias follows it in this method.
                _cs.Add(6304, "Cape_Gauss_LO15", 7011, 1294);
            }
        }
    }
}
