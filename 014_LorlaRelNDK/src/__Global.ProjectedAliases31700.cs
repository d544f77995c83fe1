/*
 * Registers a fixed table of projected coordinate system names with numeric codes on a list object
 * supplied by the caller. A single private static method makes one AddAlias call per name, each
 * passing -1 as the first argument, then the name string, then the code. The literal codes rise
 * from 31700 to 32114 with gaps, and one entry takes its code from the constant GIS_DGNLT_ASSOC_ID
 * instead of a literal. Because the method is private to the static partial class __Global, only
 * other code in that class can call it, and that code decides when the list gets filled.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using System.Data.Odbc;
    using System.Data.SqlClient;
    using System.Data.OleDb;
    using System.Runtime.InteropServices;
    using LorlaRel.NDK;
    
    public static partial class __Global
    {
        


        /// <summary>
        /// Makes 100 AddAlias calls on _cs, one per line, and returns nothing, so its only effect
        /// is whatever those calls do to _cs. The method does not check _cs for null. The name
        /// gives the span of codes, 31700 to 32114, but many codes inside that span get no alias.
        /// </summary>
        private static void AddProjectedAliases31700To32114( DRAROVEL_CSProjectedCoordinateSystemList _cs )
        {
                    // CH1903+ / LV95 at 31700 is the only entry below 31986, so every code from
                    // 31701 to 31985 is skipped by this method.
                    _cs.AddAlias( -1, @"CH1903+ / LV95",                                                       31700 ) ;
                    // From TM30 at 31986 through zone 36N, the codes rise by one per entry. For
                    // example, zone 28N is 31987, and zone 36N is 31987 + 8 = 31995, because zones
                    // 29N to 36N are eight more steps.
                    _cs.AddAlias( -1, @"ETRS89 / TM30",                                                        31986 ) ;
                    _cs.AddAlias( -1, @"ETRS89 / UTM zone 28N",                                                31987 ) ;
                    _cs.AddAlias( -1, @"ETRS89 / UTM zone 29N",                                                31988 ) ;
                    _cs.AddAlias( -1, @"ETRS89 / UTM zone 30N",                                                31989 ) ;
                    _cs.AddAlias( -1, @"ETRS89 / UTM zone 31N",                                                31990 ) ;
                    _cs.AddAlias( -1, @"ETRS89 / UTM zone 32N",                                                31991 ) ;
                    _cs.AddAlias( -1, @"ETRS89 / UTM zone 33N",                                                31992 ) ;
                    _cs.AddAlias( -1, @"ETRS89 / UTM zone 34N",                                                31993 ) ;
                    _cs.AddAlias( -1, @"ETRS89 / UTM zone 35N",                                                31994 ) ;
                    _cs.AddAlias( -1, @"ETRS89 / UTM zone 36N",                                                31995 ) ;
                    // The (N-E) names get codes of their own, 31996 to 32001, apart from the plain
                    // zone names above. Zone 30N therefore has two aliases, 31989 and 31998. Only
                    // zones 28N to 33N have an (N-E) entry here.
                    _cs.AddAlias( -1, @"ETRS89 / UTM zone 28N (N-E)",                                          31996 ) ;
                    _cs.AddAlias( -1, @"ETRS89 / UTM zone 29N (N-E)",                                          31997 ) ;
                    _cs.AddAlias( -1, @"ETRS89 / UTM zone 30N (N-E)",                                          31998 ) ;
                    _cs.AddAlias( -1, @"ETRS89 / UTM zone 31N (N-E)",                                          31999 ) ;
                    _cs.AddAlias( -1, @"ETRS89 / UTM zone 32N (N-E)",                                          32000 ) ;
                    _cs.AddAlias( -1, @"ETRS89 / UTM zone 33N (N-E)",                                          32001 ) ;
                    // The two KKJ zones take 32002 and 32003. The next entry, Fiji, is 32005, so
                    // 32004 gets no alias.
                    _cs.AddAlias( -1, @"KKJ / Finland zone 1",                                                 32002 ) ;
                    _cs.AddAlias( -1, @"KKJ / Finland zone 2",                                                 32003 ) ;
                    _cs.AddAlias( -1, @"Fiji 1986 / Fiji Map Grid",                                            32005 ) ;
                    // The Nad27 state entries start at 32006 and mostly rise by one. There are
                    // gaps, for instance 32032, which falls between Oregon South (32031) and
                    // Pennsylvania North (32033).
                    _cs.AddAlias( -1, @"Nad27 / Montana North",                                                32006 ) ;
                    // The name string is passed exactly as written, so this alias registers under
                    // this spelling.
                    _cs.AddAlias( -1, @"Nad27 / Montana Centra",                                               32007 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Montana South",                                                32008 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Nebraska North",                                               32009 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Nebraska South",                                               32010 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Nevada East",                                                  32011 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Nevada Central",                                               32012 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Nevada West",                                                  32013 ) ;
                    _cs.AddAlias( -1, @"Nad27 / New Hampshire",                                                32014 ) ;
                    _cs.AddAlias( -1, @"Nad27 / New Jersey",                                                   32015 ) ;
                    _cs.AddAlias( -1, @"Nad27 / New Mexico East",                                              32016 ) ;
                    _cs.AddAlias( -1, @"Nad27 / New Mexico Central",                                           32017 ) ;
                    _cs.AddAlias( -1, @"Nad27 / New Mexico West",                                              32018 ) ;
                    _cs.AddAlias( -1, @"Nad27 / New York East",                                                32019 ) ;
                    _cs.AddAlias( -1, @"Nad27 / New York Central",                                             32020 ) ;
                    _cs.AddAlias( -1, @"Nad27 / New York West",                                                32021 ) ;
                    _cs.AddAlias( -1, @"Nad27 / New York Long Island",                                         32022 ) ;
                    _cs.AddAlias( -1, @"Nad27 / North Carolina",                                               32023 ) ;
                    _cs.AddAlias( -1, @"Nad27 / North Dakota North",                                           32024 ) ;
                    _cs.AddAlias( -1, @"Nad27 / North Dakota South",                                           32025 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Ohio North",                                                   32026 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Ohio South",                                                   32027 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Oklahoma North",                                               32028 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Oklahoma South",                                               32029 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Oregon North",                                                 32030 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Oregon South",                                                 32031 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Pennsylvania North",                                           32033 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Pennsylvania South",                                           32034 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Puerto Rico and Virgin Is.",                                   32035 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Rhode Island",                                                 32036 ) ;
                    _cs.AddAlias( -1, @"Nad27 / South Carolina North",                                         32037 ) ;
                    _cs.AddAlias( -1, @"Nad27 / South Carolina South",                                         32038 ) ;
                    _cs.AddAlias( -1, @"Nad27 / South Dakota North",                                           32039 ) ;
                    _cs.AddAlias( -1, @"Nad27 / South Dakota South",                                           32040 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Tennessee",                                                    32041 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Texas North",                                                  32042 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Texas North Central",                                          32043 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Texas Central",                                                32044 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Texas South Central",                                          32045 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Texas South",                                                  32046 ) ;
                    // This entry takes its code from the constant GIS_DGNLT_ASSOC_ID rather than a
                    // literal, so the code registered for this name is whatever that constant
                    // holds. It is the one call whose code cannot be read directly from this list.
                    _cs.AddAlias( -1, @"Nad27 / Utah North",                                                   GIS_DGNLT_ASSOC_ID ) ;
                    _cs.AddAlias( -1, @"Nad27 / Utah Central",                                                 32048 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Utah South",                                                   32049 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Vermont",                                                      32050 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Virginia North",                                               32051 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Virginia South",                                               32052 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Washington North",                                             32053 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Washington South",                                             32054 ) ;
                    _cs.AddAlias( -1, @"Nad27 / West Virginia North",                                          32055 ) ;
                    _cs.AddAlias( -1, @"Nad27 / West Virginia South",                                          32056 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Wisconsin North",                                              32057 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Wisconsin Central",                                            32058 ) ;
                    // Wisconsin Central at 32058 is followed by Wisconsin South at 32061, skipping
                    // 32059 and 32060. Likewise, Wyoming East (32062) to Wyoming East Central
                    // (32064) skips 32063.
                    _cs.AddAlias( -1, @"Nad27 / Wisconsin South",                                              32061 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Wyoming East",                                                 32062 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Wyoming East Central",                                         32064 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Wyoming West Central",                                         32065 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Wyoming West",                                                 32066 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Puerto Rico",                                                  32067 ) ;
                    // St. Croix at 32074 follows Puerto Rico at 32067, so 32068 to 32073 get no
                    // alias.
                    _cs.AddAlias( -1, @"Nad27 / St. Croix",                                                    32074 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Alaska Albers",                                                32075 ) ;
                    // The names switch to the Nad83 prefix for the five Hawaii zones, then return
                    // to Nad27 for Michigan. This shows the table is ordered by code, not grouped
                    // by the datum in the name.
                    _cs.AddAlias( -1, @"Nad83 / Hawaii zone 1",                                                32076 ) ;
                    _cs.AddAlias( -1, @"Nad83 / Hawaii zone 2",                                                32077 ) ;
                    // Hawaii zone 2 is 32077 and zone 3 is 32081, so 32078 to 32080 are skipped
                    // even though the zone numbers are consecutive.
                    _cs.AddAlias( -1, @"Nad83 / Hawaii zone 3",                                                32081 ) ;
                    _cs.AddAlias( -1, @"Nad83 / Hawaii zone 4",                                                32082 ) ;
                    _cs.AddAlias( -1, @"Nad83 / Hawaii zone 5",                                                32083 ) ;
                    // The Michigan zones take 32084 to 32086. The next entry jumps to 32098, so
                    // 32087 to 32097 get no alias.
                    _cs.AddAlias( -1, @"Nad27 / Michigan North",                                               32084 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Michigan Central",                                             32085 ) ;
                    _cs.AddAlias( -1, @"Nad27 / Michigan South",                                               32086 ) ;
                    // The Wgs 84 polar entries start here. Canada, Europe and Alaska take the
                    // consecutive codes 32098 to 32100, and Russia takes 32104, skipping 32101 to
                    // 32103.
                    _cs.AddAlias( -1, @"Wgs 84 / North Pole LAEA Canada",                                      32098 ) ;
                    _cs.AddAlias( -1, @"Wgs 84 / North Pole LAEA Europe",                                      32099 ) ;
                    _cs.AddAlias( -1, @"Wgs 84 / North Pole LAEA Alaska",                                      32100 ) ;
                    _cs.AddAlias( -1, @"Wgs 84 / North Pole LAEA Russia",                                      32104 ) ;
                    // North Pole Stereographic at 32107 skips 32105 and 32106 after the Russia
                    // entry.
                    _cs.AddAlias( -1, @"Wgs 84 / North Pole Stereographic",                                    32107 ) ;
                    // The two Australian Antarctic names take consecutive codes, 32108 and 32109,
                    // before the South Pole Stereographic entry at 32110.
                    _cs.AddAlias( -1, @"Wgs 84 / Australian Antarctic Polar Stereographic",                    32108 ) ;
                    _cs.AddAlias( -1, @"Wgs 84 / Australian Antarctic Lambert",                                32109 ) ;
                    _cs.AddAlias( -1, @"Wgs 84 / South Pole Stereographic",                                    32110 ) ;
                    // From here the codes are consecutive, 32111 to 32114, in North/South pairs:
                    // first the Lambert azimuthal equal area pair, then the gnomonic pair.
                    _cs.AddAlias( -1, @"Wgs 84 / North Pole Lambert Azimuthal Equal Area",                     32111 ) ;
                    _cs.AddAlias( -1, @"Wgs 84 / South Pole Lambert Azimuthal Equal Area",                     32112 ) ;
                    _cs.AddAlias( -1, @"Wgs 84 / North Pole Gnomonic",                                         32113 ) ;
                    // This is the last call and has the highest literal code, 32114, which matches
                    // the upper bound in the method name. Nothing else runs after it, so the
                    // method ends once all 100 aliases have been passed to _cs.
                    _cs.AddAlias( -1, @"Wgs 84 / South Pole Gnomonic",                                         32114 ) ;
            }
        
    } // GLOBAL
    
}
