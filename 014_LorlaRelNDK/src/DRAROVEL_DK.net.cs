/*
 * Fills two lists passed in by the caller with fixed entries. prepareInternalCATF makes two
 * AddAuto calls on a DRAROVEL_CSUnitsList. Each call passes an integer ID, the result of
 * eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL for an integer key, and a five-element int
 * array. PopulateCSAreaList makes one hundred Add calls on a DRAROVEL_CSAreaList, pairing IDs 1224
 * through 1323 with results of the same lookup. Neither method reads the list, returns a value or
 * keeps state of its own, so everything they produce goes into the object they are given. The
 * #region lines only group calls for editors and leave the compiled code unchanged.
 */
#region Global_LorlaRel
namespace LorlaRel.NDK
{
    public static partial class __Global
    {
        /// <summary>
        /// Makes exactly two AddAuto calls, with IDs 904201 and 904202. These sit far above the
        /// 1224–1323 range that PopulateCSAreaList uses, so the two methods' IDs never coincide
        /// numerically. Each call allocates its own int array inline, so the two entries never
        /// receive the same array instance.
        /// </summary>
        private static void prepareInternalCATF(
            DRAROVEL_CSUnitsList _cs
        )
        {
            #region CATF
            // Passes lookup key 616308, the lowest key in the file, and five codes in fixed
            // positions 0 to 4: 904001, 904002, 9001, 904101, 9036. AddAuto gets them
            // positionally, so reordering the array changes what this entry receives even though
            // the values stay the same.
            _cs.AddAuto(904201, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616308), new int[] { 904001, 904002, 9001, 904101, 9036 });
            // Has the same shape as the entry above. The ID is one higher (904202), the key is 16
            // higher (616324 − 616308), and the array again holds five codes: 904003, 9003, 9096,
            // 904103, 9035. A new entry with a different array length would break from the
            // five-code layout both entries share.
            _cs.AddAuto(904202, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616324), new int[] { 904003, 9003, 9096, 904103, 9035 });
            #endregion CATF
        }

        /// <summary>
        /// Populate CS area list.
        /// </summary>
        /// <param name="_cs">CS list</param>
        private static void PopulateCSAreaList(
            DRAROVEL_CSAreaList _cs
        )
        {
            #region AreaList

            #region Mercator_AuxSphere
            // Starts PopulateCSAreaList with its first Add call, pairing ID 1224 with lookup key
            // 616332. Every later call raises the ID by exactly one, so an entry's ID is 1224 plus
            // its zero-based position. For example, the sixth call (position 5) carries 1229. Add
            // here takes only an ID and a lookup result, with no code array, unlike AddAuto above.
            _cs.Add(1224, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616332));
            #endregion Mercator_AuxSphere

            #region Christmas_Island
            _cs.Add(1225, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616354));
            #endregion Christmas_Island

            #region Cocos_Islands
            _cs.Add(1226, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616370));
            #endregion Cocos_Islands

            #region Coral_Sea
            _cs.Add(1227, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616396));
            #endregion Coral_Sea

            #region NottingHill_1953
            _cs.Add(1228, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616410));
            #endregion NottingHill_1953

            #region Xian_1980
            _cs.Add(1229, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616426));
            #endregion Xian_1980

            #region Cape_Canaveral
            // Lookup keys rise with every call, but by uneven steps. ID 1229 uses 616426, this ID
            // 1230 uses 616450 (a step of 24), and the next call uses 616470 (a step of 20). No
            // key is computed from another, so each ID–key pair must be edited on its own.
            _cs.Add(1230, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616450));
            #endregion Cape_Canaveral

            #region Wake_Eniwetok_1960
            _cs.Add(1231, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616470));
            #endregion Wake_Eniwetok_1960

            #region Wake_Island_1952
            _cs.Add(1232, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616490));
            #endregion Wake_Island_1952

            #region Anguilla_1957
            _cs.Add(1233, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616502));
            #endregion Anguilla_1957

            #region Antigua_1943
            _cs.Add(1234, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616520));
            #endregion Antigua_1943

            #region Dominica_1945
            _cs.Add(1235, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616534));
            #endregion Dominica_1945

            #region Grenada_1953
            _cs.Add(1236, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616576));
            #endregion Grenada_1953

            #region Montserrat_1958
            _cs.Add(1237, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616594));
            #endregion Montserrat_1958

            #region St_Kitts_1955
            _cs.Add(1238, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616610));
            #endregion St_Kitts_1955

            #region St_Lucia_1955
            _cs.Add(1239, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616638));
            #endregion St_Lucia_1955

            #region St_Vincent_1945
            _cs.Add(1240, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616690));
            #endregion St_Vincent_1945

            #region NAD27_Michigan
            // Both IDs and keys are literal constants. Inserting an entry between existing ones
            // would mean renumbering every later ID to keep the run contiguous. Appending after
            // 1323 leaves all existing IDs as they are.
            _cs.Add(1241, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616706));
            #endregion NAD27_Michigan

            #region NAD27_California_I
            _cs.Add(1242, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616722));
            #endregion NAD27_California_I

            #region NAD27_Arizona_E
            _cs.Add(1243, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616740));
            #endregion NAD27_Arizona_E

            #region NAD27_Arizona_W
            _cs.Add(1244, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616750));
            #endregion NAD27_Arizona_W

            #region NAD27_Arizona_C
            _cs.Add(1245, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616758));
            #endregion NAD27_Arizona_C

            #region NAD27_Arizona_E_F
            _cs.Add(1246, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616768));
            #endregion NAD27_Arizona_E_F

            #region NAD27_Arizona_E_M
            _cs.Add(1247, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616844));
            #endregion NAD27_Arizona_E_M

            #region NAD27_Arizona_W_F
            _cs.Add(1248, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616862));
            #endregion NAD27_Arizona_W_F

            #region NAD27_Arizona_W_M
            _cs.Add(1249, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616886));
            #endregion NAD27_Arizona_W_M

            #region NAD27_Arizona_C_F
            _cs.Add(1250, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616904));
            #endregion NAD27_Arizona_C_F

            #region NAD27_Arizona_C_M
            _cs.Add(1251, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616966));
            #endregion NAD27_Arizona_C_M

            #region NAD27_Arkansas_N
            // Worked check of the ID rule: this is the call at position 28, and 1224 + 28 = 1252,
            // the ID it passes. Its key 616988 is larger than the previous key 616966, keeping the
            // rising order.
            _cs.Add(1252, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(616988));
            #endregion NAD27_Arkansas_N

            #region NAD27_Arkansas_S
            _cs.Add(1253, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617006));
            #endregion NAD27_Arkansas_S

            #region NAD27_California_II
            _cs.Add(1254, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617056));
            #endregion NAD27_California_II

            #region NAD27_California_III
            _cs.Add(1255, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617096));
            #endregion NAD27_California_III

            #region NAD27_Colorado_N
            _cs.Add(1256, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617134));
            #endregion NAD27_Colorado_N

            #region NAD27_Colorado_C
            _cs.Add(1257, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617166));
            #endregion NAD27_Colorado_C

            #region NAD27_Colorado_S
            _cs.Add(1258, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617180));
            #endregion NAD27_Colorado_S

            #region NAD27_Connecticut
            _cs.Add(1259, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617252));
            #endregion NAD27_Connecticut

            #region NAD27_Delaware
            // Position 36 gives 1224 + 36 = 1260, the ID passed here, paired with key 617288. A
            // mismatch between an entry's ID and its position signals a skipped or doubled ID
            // somewhere above.
            _cs.Add(1260, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617288));
            #endregion NAD27_Delaware

            #region NAD27_Florida_E
            _cs.Add(1261, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617304));
            #endregion NAD27_Florida_E

            #region NAD27_Florida_W
            _cs.Add(1262, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617324));
            #endregion NAD27_Florida_W

            #region NAD27_Florida_N
            _cs.Add(1263, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617338));
            #endregion NAD27_Florida_N

            #region NAD27_Georgia_E
            _cs.Add(1264, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617368));
            #endregion NAD27_Georgia_E

            #region NAD27_Georgia_W
            _cs.Add(1265, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617434));
            #endregion NAD27_Georgia_W

            #region NAD27_Idaho_E
            _cs.Add(1266, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617498));
            #endregion NAD27_Idaho_E

            #region NAD27_Idaho_C
            _cs.Add(1267, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617554));
            #endregion NAD27_Idaho_C

            #region NAD27_Idaho_W
            _cs.Add(1268, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617596));
            #endregion NAD27_Idaho_W

            #region NAD27_Illinois_E
            _cs.Add(1269, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617648));
            #endregion NAD27_Illinois_E

            #region NAD27_Idaho_W
            _cs.Add(1270, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617734));
            #endregion NAD27_Idaho_W

            #region NAD27_Indiana_E
            _cs.Add(1271, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617792));
            #endregion NAD27_Indiana_E

            #region NAD27_Indiana_W
            _cs.Add(1272, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(617894));
            #endregion NAD27_Indiana_W

            #region NAD27_Iowa_N
            _cs.Add(1273, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618004));
            #endregion NAD27_Iowa_N

            #region NAD27_Iowa_S
            _cs.Add(1274, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618042));
            #endregion NAD27_Iowa_S

            #region NAD27_Kansas_N
            _cs.Add(1275, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618074));
            #endregion NAD27_Kansas_N

            #region NAD27_Kansas_S
            _cs.Add(1276, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618120));
            #endregion NAD27_Kansas_S

            #region NAD27_Kentucky_N
            _cs.Add(1277, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618210));
            #endregion NAD27_Kentucky_N

            #region NAD27_Louisiana_N
            _cs.Add(1278, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618284));
            #endregion NAD27_Louisiana_N

            #region NAD27_Louisiana_S
            _cs.Add(1279, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618348));
            #endregion NAD27_Louisiana_S

            #region NAD27_Maine_E
            _cs.Add(1280, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618430));
            #endregion NAD27_Maine_E

            #region NAD27_Maine_W
            _cs.Add(1281, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618492));
            #endregion NAD27_Maine_W

            #region NAD27_Maryland
            // Position 58 gives 1224 + 58 = 1282, matching this call, with key 618536. The step
            // from the previous key 618492 is 44, another example of the uneven spacing between
            // keys.
            _cs.Add(1282, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618536));
            #endregion NAD27_Maryland

            #region NAD27_Massachusetts_M
            _cs.Add(1283, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618580));
            #endregion NAD27_Massachusetts_M

            #region NAD27_Massachusetts_I
            _cs.Add(1284, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618638));
            #endregion NAD27_Massachusetts_I

            #region NAD27_Michigan_N
            _cs.Add(1285, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618718));
            #endregion NAD27_Michigan_N

            #region NAD27_Michigan_C
            _cs.Add(1286, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618788));
            #endregion NAD27_Michigan_C

            #region NAD27_Michigan_S
            _cs.Add(1287, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618868));
            #endregion NAD27_Michigan_S

            #region NAD27_Minnesota_N
            _cs.Add(1288, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618944));
            #endregion NAD27_Minnesota_N

            #region NAD27_Minnesota_C
            _cs.Add(1289, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(618992));
            #endregion NAD27_Minnesota_C

            #region NAD27_Minnesota_S
            _cs.Add(1290, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619024));
            #endregion NAD27_Minnesota_S

            #region NAD27_Mississippi_E
            // The step into this key is one of the larger ones: 619136 − 619024 = 112. The ID
            // still rises by exactly one, to 1291, so key spacing and ID spacing are independent
            // of each other.
            _cs.Add(1291, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619136));
            #endregion NAD27_Mississippi_E

            #region NAD27_Mississippi_W
            _cs.Add(1292, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619188));
            #endregion NAD27_Mississippi_W

            #region NAD27_Missouri_E
            _cs.Add(1293, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619248));
            #endregion NAD27_Missouri_E

            #region NAD27_Missouri_C
            _cs.Add(1294, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619318));
            #endregion NAD27_Missouri_C

            #region NAD27_Missouri_W
            _cs.Add(1295, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619380));
            #endregion NAD27_Missouri_W

            #region NAD27_Montana_N
            _cs.Add(1296, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619412));
            #endregion NAD27_Montana_N

            #region NAD27_Montana_C
            _cs.Add(1297, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619464));
            #endregion NAD27_Montana_C

            #region NAD27_Montana_S
            _cs.Add(1298, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619494));
            #endregion NAD27_Montana_S

            #region NAD27_Nebraska_N
            _cs.Add(1299, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619528));
            #endregion NAD27_Nebraska_N

            #region NAD27_Nebraska_S
            _cs.Add(1300, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619566));
            #endregion NAD27_Nebraska_S

            #region NAD27_Nevada_E
            _cs.Add(1301, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619592));
            #endregion NAD27_Nevada_E

            #region NAD27_Nevada_C
            _cs.Add(1302, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619654));
            #endregion NAD27_Nevada_C

            #region NAD27_Nevada_W
            _cs.Add(1303, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619732));
            #endregion NAD27_Nevada_W

            #region NAD27_New_Hampshire
            _cs.Add(1304, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619800));
            #endregion NAD27_New_Hampshire

            #region NAD27_New_Jersey
            _cs.Add(1305, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619874));
            #endregion NAD27_New_Jersey
            
            #region NAD27_New_Mexico_E
            // Position 82 gives 1224 + 82 = 1306, this call's ID. The key 619974 is 100 above the
            // previous 619874, and the order stays strictly rising.
            _cs.Add(1306, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(619974));
            #endregion NAD27_New_Mexico_E

            #region NAD27_New_Mexico_C
            _cs.Add(1307, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620024));
            #endregion NAD27_New_Mexico_C

            #region NAD27_New_Mexico_W
            _cs.Add(1308, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620114));
            #endregion NAD27_New_Mexico_W

            #region NAD27_New_York_E
            _cs.Add(1309, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620186));
            #endregion NAD27_New_York_E

            #region NAD27_New_York_C
            _cs.Add(1310, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620262));
            #endregion NAD27_New_York_C

            #region NAD27_New_York_W
            _cs.Add(1311, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620306));
            #endregion NAD27_New_York_W

            #region NAD27_New_York_LI
            _cs.Add(1312, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620348));
            #endregion NAD27_New_York_LI

            #region NAD27_North_Carolina
            _cs.Add(1313, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620404));
            #endregion NAD27_North_Carolina

            #region NAD27_North_Dakota_N
            _cs.Add(1314, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620462));
            #endregion NAD27_North_Dakota_N

            #region NAD27_North_Dakota_S
            _cs.Add(1315, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620542));
            #endregion NAD27_North_Dakota_S

            #region  NAD27_Ohio_N
            // The ID here is 1316 with key 620612. The extra space in the surrounding region
            // labels is free text and has no effect on the call.
            _cs.Add(1316, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620612));
            #endregion  NAD27_Ohio_N

            #region NAD27_Ohio_S
            _cs.Add(1317, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620662));
            #endregion NAD27_Ohio_S

            #region NAD27_Oklahoma_N
            _cs.Add(1318, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620716));
            #endregion NAD27_Oklahoma_N

            #region NAD27_Oklahoma_S
            _cs.Add(1319, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620752));
            #endregion NAD27_Oklahoma_S

            #region NAD27_Oregon_N
            _cs.Add(1320, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620808));
            #endregion NAD27_Oregon_N

            #region NAD27_Oregon_S
            _cs.Add(1321, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620850));
            #endregion NAD27_Oregon_S

            #region NAD27_Pennsylvania_N
            _cs.Add(1322, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(620946));
            #endregion NAD27_Pennsylvania_N

            #region NAD27_Pennsylvania_S
            // Last entry: ID 1323 with key 621026, the highest key in the file. Counting 1224
            // through 1323 inclusive gives 1323 − 1224 + 1 = 100 entries. The method ends right
            // after this call and does nothing further with the list.
            _cs.Add(1323, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(621026));
            #endregion NAD27_Pennsylvania_S

            #endregion AreaList
        }

    } // End of __Global class
} // End of NS
#endregion _Global_LorlaRel
