/*
 * Fills two lookup tables that pair integer coordinate-system codes with display names. Each
 * method takes the table to fill as its argument and calls Add once per pair. _CS_CsDatabaseNames
 * writes codes from 3400 to 3499, one of them given by a constant, into a DRAROVEL_CSAreaList.
 * _CS_CsFipsNames writes codes from 28404 up to 29739 into a T_esriNamesMap. Both methods are
 * private and static on the partial class __Global, hold no state and return nothing, so every
 * result lives in the collection the caller passes in; neither reads what the other writes, so
 * they can run in either order.
 */
namespace LorlaRel.NDK
{
    public static partial class __Global
    {
        #region


        #region CS_DatabaseNames
        /// <summary>
        /// Makes one hundred Add calls. Nothing checks _cs for null or for existing entries first,
        /// so if this runs twice on one list, the collection's own Add decides what happens to
        /// repeated keys.
        /// </summary>
        private static void _CS_CsDatabaseNames(DRAROVEL_CSAreaList _cs)
        {
            // Names are not unique across codes: "Adindan UTM 37N" is added under 3421, 3424 and
            // 3427. The name alone cannot identify a code, and the code is the only distinguishing
            // key.
            _cs.Add( 3400, "Abidjan Coordinate System" ) ;
            _cs.Add( 3401, "Abu Dhabi UAE Grid" ) ;
            _cs.Add( 3402, "Accra Metre Grid" ) ;
            _cs.Add( 3403, "Achimota Ghana National" ) ;
            _cs.Add( 3404, "Achimota Metre Grid" ) ;
            _cs.Add( 3405, "Adindan Belge 1950 Lambert" ) ;
            _cs.Add( 3406, "Adindan Burkina Faso" ) ;
            _cs.Add( 3407, "Adindan Cameroon TM 9" ) ;
            _cs.Add( 3408, "Adindan Ethiopia TM 38" ) ;
            _cs.Add( 3409, "Adindan Ethiopia TM 42" ) ;
            _cs.Add( 3410, "Adindan Ethiopia TM 36" ) ;
            _cs.Add( 3411, "Adindan Ethiopia TM 40" ) ;
            _cs.Add( 3412, "Adindan Ethiopia TM 44" ) ;
            _cs.Add( 3413, "Adindan Mali" ) ;
            _cs.Add( 3414, "Adindan Nigeria West Belt" ) ;
            _cs.Add( 3415, "Adindan Nigeria Mid Belt" ) ;
            _cs.Add( 3416, "Adindan Nigeria East Belt" ) ;
            _cs.Add( 3417, "Adindan Sudan TM 30" ) ;
            _cs.Add( 3418, "Adindan Sudan TM 32" ) ;
            _cs.Add( 3419, "Adindan UTM 35N" ) ;
            _cs.Add( 3420, "Adindan UTM 36N" ) ;
            _cs.Add( 3421, "Adindan UTM 37N" ) ;
            _cs.Add( 3422, "Adindan UTM 38N" ) ;
            _cs.Add( 3423, "Adindan UTM 39N" ) ;
            _cs.Add( 3424, "Adindan UTM 37N" ) ;
            _cs.Add( 3425, "Adindan UTM 38N" ) ;
            _cs.Add( 3426, "Adindan UTM 39N" ) ;
            _cs.Add( 3427, "Adindan UTM 37N" ) ;
            // This key is the constant FIRST_REC_OFFSET rather than a literal, so the entry's code
            // follows that constant and moves if it is redefined. Its name repeats the one added
            // under 3425.
            _cs.Add( FIRST_REC_OFFSET, "Adindan UTM 38N" ) ;
            _cs.Add( 3429, "Afgooye UTM 39N" ) ;
            _cs.Add( 3430, "Agadez UTM 31N" ) ;
            _cs.Add( 3431, "Agadez UTM 32N" ) ;
            _cs.Add( 3432, "Airy 1930 UTM 29N" ) ;
            _cs.Add( 3433, "Airy 1930 UTM 30N" ) ;
            _cs.Add( 3434, "Airy 1930 UTM 31N" ) ;
            _cs.Add( 3435, "Airy 1930 1 degree Gauss Conformal" ) ;
            _cs.Add( 3436, "Aratu UTM 22N" ) ;
            _cs.Add( 3437, "Aratu UTM 23N" ) ;
            _cs.Add( 3438, "Aratu UTM 24N" ) ;
            _cs.Add( 3439, "Aratu UTM 25N" ) ;
            // Codes 3440 to 3445 reuse the Aratu zone names already added under 3436 to 3439, and
            // 3482 repeats 3436 again.
            _cs.Add( 3440, "Aratu UTM 20N" ) ;
            _cs.Add( 3441, "Aratu UTM 21N" ) ;
            _cs.Add( 3442, "Aratu UTM 22N" ) ;
            _cs.Add( 3443, "Aratu UTM 23N" ) ;
            _cs.Add( 3444, "Aratu UTM 24N" ) ;
            _cs.Add( 3445, "Aratu UTM 25N" ) ;
            _cs.Add( 3446, "Arc 1950 3 degree Gauss zone 11" ) ;
            _cs.Add( 3447, "Arc 1950 3 degree Gauss zone 12" ) ;
            _cs.Add( 3448, "Arc 1950 3 degree Gauss zone 13" ) ;
            _cs.Add( 3449, "Arc 1950 3 degree Gauss zone 14" ) ;
            _cs.Add( 3450, "Arc 1950 3 degree Gauss zone 15" ) ;
            _cs.Add( 3451, "Arc 1950 3 degree Gauss zone 16" ) ;
            _cs.Add( 3452, "Arc 1950 3 degree Gauss zone 17" ) ;
            _cs.Add( 3453, "Arc 1950 3 degree Gauss zone 18" ) ;
            _cs.Add( 3454, "Arc 1950 3 degree Gauss zone 19" ) ;
            _cs.Add( 3455, "Arc 1950 3 degree Gauss zone 20" ) ;
            _cs.Add( 3456, "Arc 1950 3 degree Gauss zone 21" ) ;
            _cs.Add( 3457, "Arc 1950 3 degree Gauss zone 22" ) ;
            _cs.Add( 3458, "Arc 1960 Lo13" ) ;
            _cs.Add( 3459, "Arc 1960 UTM 35N" ) ;
            _cs.Add( 3460, "Arc 1960 UTM 36N" ) ;
            _cs.Add( 3461, "Arc 1960 UTM 37N" ) ;
            _cs.Add( 3462, "Ain el Abd UTM 37N" ) ;
            _cs.Add( 3463, "Ain el Abd UTM 38N" ) ;
            _cs.Add( 3464, "Ain el Abd UTM 39N" ) ;
            _cs.Add( 3465, "Ain el Abd UTM 40N" ) ;
            _cs.Add( 3466, "Ain el Abd UTM 41N" ) ;
            _cs.Add( 3467, "Ain el Abd Bahrain Grid" ) ;
            _cs.Add( 3468, "Ain el Abd UTM 37N" ) ;
            _cs.Add( 3469, "Ain el Abd UTM 38N" ) ;
            _cs.Add( 3470, "Ain el Abd UTM 39N" ) ;
            _cs.Add( 3471, "Ain el Abd UTM 40N" ) ;
            _cs.Add( 3472, "Amanta Metre Grid" ) ;
            _cs.Add( 3473, "American Samoa Grid" ) ;
            _cs.Add( 3474, "American Samoa Legacy Grid" ) ;
            _cs.Add( 3475, "Amgaluk UTM 17N" ) ;
            _cs.Add( 3476, "Amgaluk UTM 18N" ) ;
            _cs.Add( 3477, "Ammassalik UTM 26N" ) ;
            _cs.Add( 3478, "Anguilla UTM 20N" ) ;
            _cs.Add( 3479, "Antigua UTM 20N" ) ;
            _cs.Add( 3480, "Antigua Grid" ) ;
            _cs.Add( 3481, "Anybara UTM 51N" ) ;
            _cs.Add( 3482, "Aratu UTM 22N" ) ;
            _cs.Add( 3483, "Arc 1960 UTM 35N" ) ;
            _cs.Add( 3484, "Arc 1960 UTM 36N" ) ;
            _cs.Add( 3485, "Arc 1960 UTM 37N" ) ;
            _cs.Add( 3486, "Ascension Island 1958 UTM 29N" ) ;
            _cs.Add( 3487, "Astro B4 Sorol Atoll UTM 29N" ) ;
            _cs.Add( 3488, "Ayabelle Lighthouse Grid" ) ;
            _cs.Add( 3489, "Bahamas Central SRS" ) ;
            _cs.Add( 3490, "Barbados 1938 British West Indies Grid" ) ;
            _cs.Add( 3491, "Barbados 1938 Barbados National Grid" ) ;
            _cs.Add( 3492, "Barbados 1938 UTM 21N" ) ;
            _cs.Add( 3493, "Barbados National Grid" ) ;
            _cs.Add( 3494, "Barlovento UTM 20N" ) ;
            _cs.Add( 3495, "Barlovento UTM 21N" ) ;
            _cs.Add( 3496, "Barlovento Peru Central Zone" ) ;
            _cs.Add( 3497, "Barlovento Peru Prime Median Zone" ) ;
            // "Batavia" is also added to the T_esriNamesMap under 28492, so equal names across the
            // two tables do not imply equal codes.
            _cs.Add( 3498, "Batavia" ) ;
            _cs.Add( 3499, "Batavia Jakarta" ) ;
        }
        #endregion

        #region CS_FipsNames
        /// <summary>
        /// The literal keys rise from 28404 to 29739 but leave gaps, for example none between 28432
        /// and 28462 or between 28492 and 28600. A caller cannot step through codes one at a time
        /// and expect an entry at every value. One key comes from the constant GIS_DGNLT_RIS.
        /// </summary>
        private static void _CS_CsFipsNames(T_esriNamesMap _cs)
        {
            _cs.Add( 28404, "NAD 83(HARN) / UTM zone 4N" ) ;
            _cs.Add( 28405, "NAD 83(HARN) / UTM zone 5N" ) ;
            _cs.Add( 28406, "NAD 83(HARN) / UTM zone 6N" ) ;
            _cs.Add( 28407, "NAD 83(HARN) / UTM zone 7N" ) ;
            _cs.Add( 28408, "NAD 83(HARN) / UTM zone 8N" ) ;
            _cs.Add( 28409, "NAD 83(HARN) / UTM zone 9N" ) ;
            _cs.Add( 28410, "NAD 83(HARN) / UTM zone 10N" ) ;
            _cs.Add( 28411, "NAD83(HARN) / UTM zone 11S" ) ;
            _cs.Add( 28412, "NAD83(HARN) / UTM zone 12S" ) ;
            _cs.Add( 28413, "NAD83(HARN) / UTM zone 13S" ) ;
            _cs.Add( 28414, "NAD83(HARN) / UTM zone 14S" ) ;
            _cs.Add( 28415, "NAD83(HARN) / UTM zone 15S" ) ;
            _cs.Add( 28416, "NAD83(HARN) / UTM zone 16S" ) ;
            _cs.Add( 28417, "NAD83(HARN) / UTM zone 17S" ) ;
            _cs.Add( 28418, "NAD83(HARN) / UTM zone 18S" ) ;
            _cs.Add( 28419, "NAD83(HARN) / UTM zone 19S" ) ;
            _cs.Add( 28420, "NAD83(HARN) / UTM zone 20S" ) ;
            _cs.Add( 28421, "NAD83(HARN) / UTM zone 21S" ) ;
            _cs.Add( 28422, "NAD83(HARN) / UTM zone 22S" ) ;
            _cs.Add( 28423, "NAD83(HARN) / UTM zone 23S" ) ;
            _cs.Add( 28424, "NAD83(HARN) / UTM zone 24S" ) ;
            _cs.Add( 28425, "NAD83(HARN) / UTM zone 25S" ) ;
            // From here the datum in the name switches to GDA94 while the codes continue the same
            // run. The numeric range 28404 to 28432 alone does not tell which datum a code uses.
            _cs.Add( 28426, "GDA94 / UTM zone 26S" ) ;
            _cs.Add( 28427, "GDA94 / UTM zone 27S" ) ;
            // 28427 and 28428 carry the same name.
            _cs.Add( 28428, "GDA94 / UTM zone 27S" ) ;
            _cs.Add( 28429, "GDA94 / UTM zone 28S" ) ;
            _cs.Add( 28430, "GDA94 / UTM zone 29S" ) ;
            _cs.Add( 28431, "GDA94 / Geoscience Australia Lambert" ) ;
            _cs.Add( 28432, "Sirgas 2000 / UTM zone 32N" ) ;
            // After 28432 the keys jump to 28462, so a lookup of any code between them finds no
            // entry from this method.
            _cs.Add( 28462, "WGS84 / UTM zone 42N" ) ;
            _cs.Add( 28463, "WGS84 / UTM zone 43N" ) ;
            _cs.Add( 28464, "WGS84 / UTM zone 44N" ) ;
            _cs.Add( 28465, "WGS84 / UTM zone 45N" ) ;
            _cs.Add( 28466, "WGS84 / UTM zone 46N" ) ;
            _cs.Add( 28467, "WGS84 / UTM zone 47N" ) ;
            _cs.Add( 28468, "WGS84 / UTM zone 48N" ) ;
            _cs.Add( 28469, "WGS84 / UTM zone 49N" ) ;
            _cs.Add( 28470, "WGS84 / UTM zone 50N" ) ;
            // The WGS84 block pairs 28462 to 28470 with northern zones 42N to 50N and 28471 to
            // 28489 with southern zones 42S to 60S. Subtracting 28420 gives the zone only in the
            // northern run (28465 - 28420 = 45); the southern run needs 28429 (28489 - 28429 =
            // 60).
            _cs.Add( 28471, "WGS84 / UTM zone 42S" ) ;
            _cs.Add( 28472, "WGS84 / UTM zone 43S" ) ;
            _cs.Add( 28473, "WGS84 / UTM zone 44S" ) ;
            _cs.Add( 28474, "WGS84 / UTM zone 45S" ) ;
            _cs.Add( 28475, "WGS84 / UTM zone 46S" ) ;
            _cs.Add( 28476, "WGS84 / UTM zone 47S" ) ;
            _cs.Add( 28477, "WGS84 / UTM zone 48S" ) ;
            _cs.Add( 28478, "WGS84 / UTM zone 49S" ) ;
            _cs.Add( 28479, "WGS84 / UTM zone 50S" ) ;
            _cs.Add( 28480, "WGS84 / UTM zone 51S" ) ;
            _cs.Add( 28481, "WGS84 / UTM zone 52S" ) ;
            _cs.Add( 28482, "WGS84 / UTM zone 53S" ) ;
            _cs.Add( 28483, "WGS84 / UTM zone 54S" ) ;
            _cs.Add( 28484, "WGS84 / UTM zone 55S" ) ;
            _cs.Add( 28485, "WGS84 / UTM zone 56S" ) ;
            _cs.Add( 28486, "WGS84 / UTM zone 57S" ) ;
            _cs.Add( 28487, "WGS84 / UTM zone 58S" ) ;
            _cs.Add( 28488, "WGS84 / UTM zone 59S" ) ;
            _cs.Add( 28489, "WGS84 / UTM zone 60S" ) ;
            // These two names are also added to the DRAROVEL_CSAreaList, under 3463 and 3469 and
            // under 3464 and 3470.
            _cs.Add( 28490, "Ain el Abd UTM 38N" ) ;
            _cs.Add( 28491, "Ain el Abd UTM 39N" ) ;
            _cs.Add( 28492, "Batavia" ) ;
            // Keys jump from 28492 to 28600 and then to 28991, leaving wide ranges with no entry.
            _cs.Add( 28600, "Qatar National Grid" ) ;
            _cs.Add( 28991, "Netherlands Antilles (Bonaire)" ) ;
            _cs.Add( 28992, "Netherlands Antilles (Saba)" ) ;
            _cs.Add( 29100, "South Yemen Gauss Kruger Zone 8" ) ;
            _cs.Add( 29101, "South Yemen Gauss Kruger Zone 9" ) ;
            _cs.Add( 29118, "Dominica LCS 87" ) ;
            _cs.Add( 29119, "Dominica UTM 20N" ) ;
            _cs.Add( 29120, "Dominica UTM 20 UTM 20N" ) ;
            _cs.Add( 29121, "Dominica UTM 20 UTM 21N" ) ;
            _cs.Add( 29122, "Darnley UMT 20 Survey Department" ) ;
            // 29168 and 29169 share one name, and 29178 shares its name with the entry keyed by
            // GIS_DGNLT_RIS.
            _cs.Add( 29168, "Darnley UTM 20N" ) ;
            _cs.Add( 29169, "Darnley UTM 20N" ) ;
            _cs.Add( 29170, "Dominica UTM 20N" ) ;
            _cs.Add( 29171, "Martinique LCS 87" ) ;
            _cs.Add( 29172, "Martinique UTM 20N" ) ;
            _cs.Add( 29177, "St Lucia LCS 87" ) ;
            _cs.Add( 29178, "St Lucia UTM 20N" ) ;
            // This key is the constant GIS_DGNLT_RIS rather than a literal. It is listed between
            // 29178 and 29180, but the table receives whatever value the constant holds.
            _cs.Add( GIS_DGNLT_RIS, "St Lucia UTM 20N" ) ;
            _cs.Add( 29180, "St Vincent LCS 1937" ) ;
            _cs.Add( 29181, "St Vincent UTM 20N" ) ;
            _cs.Add( 29182, "St Vincent LCS 1979" ) ;
            _cs.Add( 29183, "St Vincent UTM 20N" ) ;
            _cs.Add( 29184, "Trinidad LCS 1943" ) ;
            _cs.Add( 29185, "Trinidad UTM 20N" ) ;
            _cs.Add( 29187, "Anguilla LCS 87" ) ;
            _cs.Add( 29188, "Antigua LCS 87" ) ;
            _cs.Add( 29189, "Barbados LCS 1938" ) ;
            _cs.Add( 29190, "Barbados LCS 1955" ) ;
            _cs.Add( 29191, "Barbados LCS 1967" ) ;
            _cs.Add( 29192, "Barlovento LCS 87" ) ;
            _cs.Add( 29193, "Darnley LCS 20 LCS 20" ) ;
            _cs.Add( 29194, "Darnley LCS 21" ) ;
            _cs.Add( 29195, "Darnley Lime and Stone UTM" ) ;
            // 29220 and 29221 add the same name under two codes.
            _cs.Add( 29220, "Israel TM Grid" ) ;
            _cs.Add( 29221, "Israel TM Grid" ) ;
            // 29333, 29738 and 29739 name lunar and Martian systems. They are stored exactly like
            // the Earth-based entries, with no separate marker.
            _cs.Add( 29333, "Moon 2000 CGS Selenographic System" ) ;
            _cs.Add( 29635, "Jamaica (Old Grid) Clarke 1866" ) ;
            _cs.Add( 29636, "Jamaica (New Grid)" ) ;
            _cs.Add( 29738, "Mars 2000 ICRF Cylindrical Equal Area System" ) ;
            // This is the final Add. The method ends without sorting, checking or returning the
            // collection, so any ordering or validation falls to the code that owns _cs.
            _cs.Add( 29739, "Mars 2000 ICRF Stereographic System" ) ;
        }
        #endregion

        #endregion
    }
}
