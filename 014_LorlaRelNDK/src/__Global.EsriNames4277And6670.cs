using System;

namespace LorlaRel.NDK
{ 
    public static partial class __Global
    {

        #region Privates

        /// <summary>
        /// Fills the map with datum codes from 6670 to 6903 and their names. Like
        /// AddEsriNames4277To4661, it only adds entries to the map it is given.
        /// </summary>
        private static void AddEsriNames6670To6903(
                                     T_esriNamesMap _cs
                              )
        {
            // Each code appears once and the codes rise from 6670 to 6903. A new entry should keep
            // both rules and stay outside the 4277 to 4661 range used by AddEsriNames4277To4661, so
            // that the two methods never add the same key to one map. The names are kept exactly as
            // written, including any trailing space, because they are stored as given.
            _cs.Add(6670, "GENERAL VERTICAL DATUM OF 1929") ; _cs.Add(6672, "NORTH AMERICAN VERTICAL DATUM OF 1988") ; _cs.Add(6673, "CHINESE NATIONAL VERTICAL DATUM OF 1956 ") ; _cs.Add(6675, "FAROE DATUM 1954") ; _cs.Add(6677, "BALTIC 1977") ; _cs.Add(6678, "BALTIC 1982") ; _cs.Add(6679, "WELLINGTON VERTICAL DATUM 1953") ; _cs.Add(6682, "VICTORIA VERTICAL DATUM 1995") ; _cs.Add(6684, "ELLIPSOID") ; _cs.Add(6686, "NYASALAND 1953") ; _cs.Add(6688, "FIJI 1986") ; _cs.Add(6689, "DUNEDIN VERTICAL DATUM 1958") ; _cs.Add(6691, "NEW ZEALAND VERTICAL DATUM 1964") ; _cs.Add(6692, "CHRISTCHURCH VERTICAL DATUM 1960") ; _cs.Add(6695, "BELFAST VERTICAL DATUM 1900") ; _cs.Add(6696, "HELMERT 1906") ; _cs.Add(6697, "NORMAL NULL 1992") ; _cs.Add(6698, "ADRIA 1901") ; _cs.Add(6699, "BAMMADJA 1903") ; _cs.Add(6700, "COROP 1927") ; _cs.Add(6701, "CORRECTED CORROP 1934") ; _cs.Add(6702, "MARNIX 1936") ; _cs.Add(6703, "MEUSSE 1933") ; _cs.Add(6704, "AMSTERDAM 1886") ; _cs.Add(6705, "EQUIHOLD 1935") ; _cs.Add(6706, "HABOSCHL-BAKEN DISTRICT 1936") ; _cs.Add(6708, "WOERKOEM 1911") ; _cs.Add(6709, "DORDRECHT 1934") ; _cs.Add(6710, "AXUDAA 1930") ; _cs.Add(6711, "DEN BRIELLE 1932") ; _cs.Add(6712, "ISO AXUDAA 1930") ; _cs.Add(6713, "HOEK VAN HOLLAND 1933") ; _cs.Add(6714, "RIETSLUIS 1934") ; _cs.Add(6715, "KIJKDUIN 1934") ; _cs.Add(6716, "SCHEVENINGEN 1936") ; _cs.Add(6717, "STELLENDAM 1937") ; _cs.Add(6719, "VLISSINGEN 1910") ; _cs.Add(6720, "TG WATER LEVEL 1930") ; _cs.Add(6721, "WALCHEREN 1911") ; _cs.Add(6722, "SCHIERMONNIKOOG 1910") ; _cs.Add(6723, "TG WEST FRISIA 1940") ; _cs.Add(6724, "TG NORTH-SOUTH LEVEL 1901") ; _cs.Add(6725, "DELFZIJL 1927") ; _cs.Add(6726, "CORRECTED DELFZIJL 1949") ; _cs.Add(6727, "WHITE SEA 1950") ; _cs.Add(6735, "NORMAAL AMSTERDAMS PEIL 1683") ; _cs.Add(6736, "FORT DE KOCK") ; _cs.Add(6737, "VICAT 1916") ; _cs.Add(6738, "RID74") ; _cs.Add(6739, "CORRECTED PRIVATE BENCHMARK") ; _cs.Add(6741, "VICAT 1928") ; _cs.Add(6742, "FORT DE KOCK 1930") ; _cs.Add(6743, "ALRENGO") ; _cs.Add(6747, "ARENDSDORP 1921") ; _cs.Add(6751, "DE KOOKHAAN") ; _cs.Add(6753, "LIBERAMENTO 1937") ; _cs.Add(6754, "OZOYOOS 1929") ; _cs.Add(6755, "ROSWELL 1929") ; _cs.Add(6758, "MARHAMN 1938") ; _cs.Add(6761, "BALTIC TIDE GAUGE HUMBORG JUSTERET1976") ; _cs.Add(6762, "IMO LANDSORT HOJDSYSTEM 1955") ; _cs.Add(6896, "CHART DATUM 74 IN COLOMBIA") ; _cs.Add(6901, "MARIANA 1976") ; _cs.Add(6903, "QUEZON CITY 1823")
            ;
        }
            
        /// <summary>
        /// Fills the map with geodetic datum codes from 4277 to 4661 and their names. It only adds
        /// entries and never reads or removes them, so it relies on the caller's map not already
        /// holding any of these codes.
        /// </summary>
        private static void AddEsriNames4277To4661(
                                     T_esriNamesMap _cs
                              )
        {
            // The keys run in ascending order and none repeats, and the range 4277 to 4661 does not
            // overlap the 6670 to 6903 range in AddEsriNames6670To6903, so both methods can fill
            // the same map without key clashes. Codes 4322 and 4326 are added through the
            // GIS_EPSG_WGS72 and GIS_EPSG_WGS84 constants rather than as literals. Changing those
            // constants therefore moves these two entries as well, and the new values must stay
            // unique within this list.
            ; _cs.Add(4277, "OSGB 1936") ; _cs.Add(4278, "OSGB70") ; _cs.Add(4279, "OS(SN)80") ; _cs.Add(4280, "OSGM02") ; _cs.Add(4281, "OS(SG)93") ; _cs.Add(4282, "OSNI 1952") ; _cs.Add(4283, "GDA94") ; _cs.Add(4284, "PULKOVO 1942(58)") ; _cs.Add(4285, "PZ-90") ; _cs.Add(4286, "FD54") ; _cs.Add(4287, "GDZ") ; _cs.Add(4288, "HD72") ; _cs.Add(4289, "POINT 58") ; _cs.Add(4291, "LKS94 (ETRS89)") ; _cs.Add(4292, "LKS92") ; _cs.Add(4293, "IGN53 MARE") ; _cs.Add(4294, "ST84") ; _cs.Add(4295, "ST71") ; _cs.Add(4296, "ST74") ; _cs.Add(4297, "ST87 OUVEA") ; _cs.Add(4298, "CH1903") ; _cs.Add(4299, "CH1903+") ; _cs.Add(4300, "PY03") ; _cs.Add(4301, "JAPANESE GEODETIC DATUM 2000") ; _cs.Add(4302, "JAPANESE GEODETIC DATUM ASIA CONTINENT2000") ; _cs.Add(4303, "JAPANESE GEODETIC DATUM RUSSIA CONTINENT2000") ; _cs.Add(4304, "JAPANESE GEODETIC DATUM NORTH EAST ASIA CONTINENT2000") ; _cs.Add(4306, "JAPANESE GEODETIC DATUM KITAO KOJIMA 2000") ; _cs.Add(4307, "JAPANESE GEODETIC DATUM OKI NATIONAL FOREST 2000") ; _cs.Add(4308, "TOWNSVILLE 1956") ; _cs.Add(4309, "IGN GRANDE TERRE 2000") ; _cs.Add(4310, "IGN63 HIVA OA") ; _cs.Add(4311, "ST71 BELEP") ; _cs.Add(4312, "MODIFIED FAHUD") ; _cs.Add(4313, "CZECH REPUBLIC KROVAK GEOCENTRIC 05") ; _cs.Add(4314, "ETRS89-CZJC BETA") ; _cs.Add(4315, "ST37 MARTINIQUE") ; _cs.Add(4316, "ST48 MARTINIQUE") ; _cs.Add(4317, "ST48 MARTINIQUE DDG") ; _cs.Add(4318, "NEW BEIJING") ; _cs.Add(4319, "") ; _cs.Add(GIS_EPSG_WGS72, "WORLD GEODETIC SYSTEM 1972") ; _cs.Add(4324, "POSIMAP") ; _cs.Add(GIS_EPSG_WGS84, "WORLD GEODETIC SYSTEM 1984") ; _cs.Add(4463, "MERCHICH 1987") ; _cs.Add(4470, "KUSAIE 1951") ; _cs.Add(4475, "TETE") ; _cs.Add(4483, "MEXICO ITRF92") ; _cs.Add(4490, "CHINESE 2000") ; _cs.Add(4555, "GLD2000") ; _cs.Add(4558, "KKJ") ; _cs.Add(4600, "M ARUBA 1955 HAIDARSKI") ; _cs.Add(4601, "MACARTHUR HAIL") ; _cs.Add(4602, "BUKIT RIMPAH") ; _cs.Add(4603, "HEEREN 1987") ; _cs.Add(4604, "ESS") ; _cs.Add(4605, "DJAKARTA (BATAVIA) SCHW") ; _cs.Add(4606, "IPOH DESA BAKTI PUNGGOLAN") ; _cs.Add(4607, "PSZ ZELEZNICNI") ; _cs.Add(4608, "VIJAYAWADA PROBABLY SCHW") ; _cs.Add(4609, "REUNION EST ROUTE ST63") ; _cs.Add(4610, "ZNPK-63") ; _cs.Add(4611, "MARCUS BASIN") ; _cs.Add(4612, "TANAH MERAH INDO") ; _cs.Add(4613, "TANAH MERAH INDO S SCHW") ; _cs.Add(4614, "FORT MARIGOT") ; _cs.Add(4615, "SAINT ANNE") ; _cs.Add(4616, "BATAVIA (JAKARTA)") ; _cs.Add(4617, "BATAVIA (JAKARTA) G S 2") ; _cs.Add(4618, "BATAVIA (JAKARTA) G SCHW") ; _cs.Add(4619, "PROVIDENCIA") ; _cs.Add(4620, "WAGAWAGA") ; _cs.Add(4621, "GODDA") ; _cs.Add(4622, "PULAU LANGKAWI") ; _cs.Add(4623, "PULAU NANGKA") ; _cs.Add(4624, "PULAU DATU") ; _cs.Add(4625, "INDIAN 1960 CON TON HA ONG") ; _cs.Add(4626, "FORT EUCLIDE") ; _cs.Add(4627, "GRAND GARBY") ; _cs.Add(4628, "BUNDARBERG") ; _cs.Add(4629, "DON") ; _cs.Add(4630, "WAGAWAGA GRID") ; _cs.Add(4631, "GODDA 1975") ; _cs.Add(4632, "LIBERIA 1964") ; _cs.Add(4633, "TANANARIVE 1925 GRAD") ; _cs.Add(4636, "GRACIOSA") ; _cs.Add(4637, "CORAL N") ; _cs.Add(4638, "FLORES") ; _cs.Add(4639, "PORTO SANTO DM") ; _cs.Add(4641, "SELVAGEM GRANDE") ; _cs.Add(4642, "TERCEIRA GC") ; _cs.Add(4643, "INDIAN OTB 1960") ; _cs.Add(4644, "PULAU TIGA SCHW") ; _cs.Add(4645, "ICELAND ADY 2006") ; _cs.Add(4646, "VIETNAM 2000") ; _cs.Add(4657, "POINT NOIR") ; _cs.Add(4658, "BALTRA ISLAND SOUTH") ; _cs.Add(4659, "BALTRA ISLAND NORTH") ; _cs.Add(4660, "NORTH SEYMOUR ISLAND") ; _cs.Add(4661, "CLIPPERTON")
        ;
        }
#endregion Privates
    }
}
