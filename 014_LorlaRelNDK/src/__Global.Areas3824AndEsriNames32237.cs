/*
 * Loads PROJ-style coordinate system definitions, keyed by integer code, into two collections that
 * the caller passes in. AddAreaNames fills a DRAROVEL_CSAreaList and AddEsriNames32237To32616
 * fills a T_esriNamesMap, each by a straight run of Add calls with literal text. Both are private
 * static members of this part of the partial class __Global, so only code inside __Global can call
 * them. Neither keeps any state of its own: everything it produces goes into its argument. The two
 * write to parameters of different declared types and neither reads what the other added, so their
 * relative call order does not affect what either adds.
 */
using System.Windows.Forms;

namespace LorlaRel.NDK
{
    /// <summary>
	/// Global values.
	/// </summary>
    public static partial class __Global
    {

        /// <summary>
        /// Fills the area list with one PROJ-style definition per code, 3824 through 3923 with no
        /// gaps: 100 entries in ascending order. _cs must not be null, since Add is called on it
        /// with no check. The text for codes 3824 to 3907 also appears under Esri codes in
        /// AddEsriNames32237To32616, so an edit to one copy is not seen by the other.
        /// </summary>
        private static void AddAreaNames(DRAROVEL_CSAreaList _cs)
        {
            // Each string is a space-separated list of +key=value tokens in PROJ syntax. +proj
            // picks the projection: tmerc is transverse Mercator, lcc is Lambert conformal conic,
            // stere is stereographic and utm is Universal Transverse Mercator. +lat_0 and +lon_0
            // set the origin, +k or +k_0 the scale factor, and +x_0 and +y_0 the false easting and
            // northing. Codes 3824 to 3828 differ only in +lon_0, which steps by 3 degrees: 24,
            // 27, 30, 33, 36.
            _cs.Add(3824, "+proj=tmerc +lat_0=0 +lon_0=24 +k=0.9996 +x_0=500250 +y_0=-5451874.38 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3825, "+proj=tmerc +lat_0=0 +lon_0=27 +k=0.9996 +x_0=500250 +y_0=-5451874.38 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3826, "+proj=tmerc +lat_0=0 +lon_0=30 +k=0.9996 +x_0=500250 +y_0=-5451874.38 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3827, "+proj=tmerc +lat_0=0 +lon_0=33 +k=0.9996 +x_0=500250 +y_0=-5451874.38 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3828, "+proj=tmerc +lat_0=0 +lon_0=36 +k=0.9996 +x_0=500250 +y_0=-5451874.38 +ellps=GRS80 +units=m +no_defs ");
            // From 3829 the ellipsoid changes from GRS80 to WGS84 and +y_0 changes from
            // -5451874.38 to -5458326. +lon_0 restarts at 15 and again steps by 3 degrees,
            // reaching 36 at 3836.
            _cs.Add(3829, "+proj=tmerc +lat_0=0 +lon_0=15 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(3830, "+proj=tmerc +lat_0=0 +lon_0=18 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(3831, "+proj=tmerc +lat_0=0 +lon_0=21 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(3832, "+proj=tmerc +lat_0=0 +lon_0=24 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(3833, "+proj=tmerc +lat_0=0 +lon_0=27 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(3834, "+proj=tmerc +lat_0=0 +lon_0=30 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(3835, "+proj=tmerc +lat_0=0 +lon_0=33 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(3836, "+proj=tmerc +lat_0=0 +lon_0=36 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            // In 3837 to 3842 +lon_0 climbs by 10 degrees, from 101 to 151, and each code has its
            // own +y_0, from -3588693.53 down to -3626128.54. These six cannot be turned into one
            // another by changing a single token.
            _cs.Add(3837, "+proj=tmerc +lat_0=0 +lon_0=101 +k=0.9996 +x_0=500250 +y_0=-3588693.53 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(3838, "+proj=tmerc +lat_0=0 +lon_0=111 +k=0.9996 +x_0=500250 +y_0=-3589317.93 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(3839, "+proj=tmerc +lat_0=0 +lon_0=121 +k=0.9996 +x_0=500250 +y_0=-3593845.88 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(3840, "+proj=tmerc +lat_0=0 +lon_0=131 +k=0.9996 +x_0=500250 +y_0=-3602415.39 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(3841, "+proj=tmerc +lat_0=0 +lon_0=141 +k=0.9996 +x_0=500250 +y_0=-3613445.65 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(3842, "+proj=tmerc +lat_0=0 +lon_0=151 +k=0.9996 +x_0=500250 +y_0=-3626128.54 +ellps=WGS84 +units=m +no_defs ");
            // 3843 gives the ellipsoid by its two semi-axes, +a=6700000 and +b=6600000, instead of
            // by an +ellps name, and uses a scale factor of 1. Its false easting and northing keep
            // their long decimal tails exactly as written.
            _cs.Add(3843, "+proj=tmerc +lat_0=0 +lon_0=73.5 +k=1 +x_0=57296.7699999999 +y_0=-4472506.10000001 +a=6700000 +b=6600000 +units=m +no_defs ");
            // The text for 3844 is identical to that for 3832, so the list holds the same
            // definition under two codes, and editing one of these lines does not change the
            // other.
            _cs.Add(3844, "+proj=tmerc +lat_0=0 +lon_0=24 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            // 3845 is the only stereographic entry in this list. It is centred on +lat_0=90, gives
            // the latitude of true scale as +lat_ts=37, and reuses the false origin of the WGS84
            // entries above.
            _cs.Add(3845, "+proj=stere +lat_0=90 +lat_ts=37 +lon_0=24 +k=0.9998 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(3846, "+proj=tmerc +lat_0=400000 +lat_1=5400000 +lat_2=6480000 +lat_0=0 +lon_0=20.4195350012575 +k=0.9999 +x_0=156000 +y_0=-3376000 +ellps=intl +units=m +no_defs ");
            _cs.Add(3847, "+proj=tmerc +lat_0=400000 +lat_1=6120000 +lat_2=7080000 +lat_0=0 +lon_0=18.8617066652247 +k=0.9999 +x_0=84000 +y_0=-6020000 +ellps=intl +units=m +no_defs ");
            // From 3848 onward, every transverse Mercator string also carries +lat_ts next to
            // +lat_0, and its offsets are written to many decimal places. For example, 3848 has
            // +x_0=-299.999999802278, a false easting of about minus 300 metres.
            _cs.Add(3848, "+proj=tmerc +lat_0=0.375747595122168 +lat_ts=0.374975788012468 +lon_0=-60 +k=0.999996 +x_0=-299.999999802278 +y_0=177.345635904588 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3849, "+proj=tmerc +lat_0=4.98781110324167 +lat_ts=4.98770502557979 +lon_0=-60 +k=0.999996 +x_0=-299.999999210352 +y_0=-193.724802031166 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3850, "+proj=tmerc +lat_0=0.177691840324833 +lat_ts=0.177634241602067 +lon_0=-60 +k=0.999996 +x_0=-299.999999853106 +y_0=84.2689232823167 +ellps=GRS80 +units=m +no_defs ");
            // 3851 to 3856 share +lon_0=-63, but each has its own +k, ranging from 0.9999946 to
            // 1.0000054. Their +y_0 values run from -508.67 at 3851 to -6666504.98 at 3856.
            _cs.Add(3851, "+proj=tmerc +lat_0=6.9995450256094 +lat_ts=6.99959504405769 +lon_0=-63 +k=1.0000038 +x_0=149999.999999076 +y_0=-508.673198912693 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3852, "+proj=tmerc +lat_0=1.9899692485504 +lat_ts=1.98982950094386 +lon_0=-63 +k=0.999999 +x_0=149999.999996875 +y_0=-2201135.13737391 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3853, "+proj=tmerc +lat_0=2.9960782720798 +lat_ts=2.99606170986735 +lon_0=-63 +k=0.999998 +x_0=-299.999999066312 +y_0=-3318833.56883044 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3854, "+proj=tmerc +lat_0=4.00027597901283 +lat_ts=4.00009028101727 +lon_0=-63 +k=0.999998 +x_0=-299.999999557101 +y_0=-4427946.27836367 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3855, "+proj=tmerc +lat_0=5.03332281266256 +lat_ts=5.03331367751122 +lon_0=-63 +k=1.0000054 +x_0=149999.999998828 +y_0=-5583812.51378823 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3856, "+proj=tmerc +lat_0=6.00285819172597 +lat_ts=6.00258781160945 +lon_0=-63 +k=0.9999946 +x_0=149999.999998866 +y_0=-6666504.98469018 +ellps=GRS80 +units=m +no_defs ");
            // 3857 to 3863 all use +lon_0=-57, and their +x_0 rises from about -328041.80 to
            // 57958.26 in steps of 56000 to 70000 metres. For example, going from 3857 to 3858
            // moves +x_0 from -328041.80 to -258041.78, a step of about 70000.
            _cs.Add(3857, "+proj=tmerc +lat_0=7.0013074503548 +lat_ts=6.99995802186067 +lon_0=-57 +k=1.0000066 +x_0=-328041.798911699 +y_0=-57.6556162001193 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3858, "+proj=tmerc +lat_0=7.99926300897563 +lat_ts=7.99950304108793 +lon_0=-57 +k=1.000005 +x_0=-258041.784990814 +y_0=274.407218709358 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3859, "+proj=tmerc +lat_0=9.002656123512 +lat_ts=9.00263943452545 +lon_0=-57 +k=0.9999976 +x_0=-198041.74472214 +y_0=300.852003163099 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3860, "+proj=tmerc +lat_0=9.99716429042167 +lat_ts=9.99719929289298 +lon_0=-57 +k=0.999999 +x_0=-128041.757006574 +y_0=-154.599493512209 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3861, "+proj=tmerc +lat_0=11.0029796062183 +lat_ts=11.002847211283 +lon_0=-57 +k=1.000004 +x_0=-58041.7422196802 +y_0=347.526564484835 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3862, "+proj=tmerc +lat_0=11.9939317544254 +lat_ts=11.9990138872695 +lon_0=-57 +k=1.0000084 +x_0=-2041.74423943292 +y_0=-1791.58491401332 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3863, "+proj=tmerc +lat_0=13.0027617256885 +lat_ts=13.0040591592309 +lon_0=-57 +k=0.999999 +x_0=57958.2574161218 +y_0=876.805996140441 +ellps=GRS80 +units=m +no_defs ");
            // 3864 is a one-parallel Lambert conformal conic: +lat_1 equals +lat_0 and the scale
            // is given in +k_0. Unlike the GRS80 and WGS84 entries around it, it names the NAD27
            // datum through +datum.
            _cs.Add(3864, "+proj=lcc +lat_1=10.1666666666667 +lat_0=10.1666666666667 +lon_0=-61.2666666666667 +k_0=0.999860533333333 +x_0=164864.72 +y_0=123098.02 +datum=NAD27 +units=m +no_defs ");
            // 3865 and 3883 are given only as a UTM zone and a datum, zone 18 on WGS84 and zone 10
            // on NAD83. They carry no origin or scale tokens, since the utm projection takes those
            // from the zone number.
            _cs.Add(3865, "+proj=utm +zone=18 +datum=WGS84  +km +no_defs ");
            // 3866 to 3871 have +y_0 of 0, except 3869, whose +y_0 is 249999.99984. Their +x_0
            // values lie between about 250000 and 700000.
            _cs.Add(3866, "+proj=tmerc +lat_0=39.6666666666667 +lat_ts=39.6666166666667 +lon_0=-80.5 +k=0.999938 +x_0=399999.9999984 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3867, "+proj=tmerc +lat_0=37.5000000099111 +lat_ts=37.5000543654546 +lon_0=-81 +k=0.999938 +x_0=249999.9998984 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3868, "+proj=tmerc +lat_0=37 +lat_ts=37.0001354129629 +lon_0=-84.25 +k=0.999938 +x_0=499999.9997984 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3869, "+proj=tmerc +lat_0=36.3333333796 +lat_ts=36.3332651270833 +lon_0=-85.75 +k=0.999941176 +x_0=499999.9999999 +y_0=249999.99984 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3870, "+proj=tmerc +lat_0=36.1666667114708 +lat_ts=36.1667147106481 +lon_0=-87.5 +k=0.999933333 +x_0=599999.99974 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3871, "+proj=tmerc +lat_0=35.8333333932088 +lat_ts=35.8332412534721 +lon_0=-89.75 +k=0.999933333 +x_0=699999.9999 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            // 3872 matches 3869 token for token except in the false origin: +x_0=1500000 against
            // 499999.9999999, and +y_0=1000000.00018 against 249999.99984. 3873 and 3874 pair with
            // 3870 and 3871 the same way, each with a +x_0 larger by close to 1000000 and a
            // slightly different +lat_0.
            _cs.Add(3872, "+proj=tmerc +lat_0=36.3333333796 +lat_ts=36.3332651270833 +lon_0=-85.75 +k=0.999941176 +x_0=1500000 +y_0=1000000.00018 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3873, "+proj=tmerc +lat_0=36.1666668833333 +lat_ts=36.1667147106481 +lon_0=-87.5 +k=0.999933333 +x_0=1600000.00013 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3874, "+proj=tmerc +lat_0=35.8333334650462 +lat_ts=35.8332412534721 +lon_0=-89.75 +k=0.999933333 +x_0=1700000.0001 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            // 3875 to 3882 place every origin within a millimetre of +x_0=500000 and +y_0=6000000.
            // +k is 0.999912 for 3875, 3876 and 3882, and 0.999921 for 3877 to 3881.
            _cs.Add(3875, "+proj=tmerc +lat_0=51.1666666666667 +lat_ts=51.1667223888889 +lon_0=-113.75 +k=0.999912 +x_0=499999.9999 +y_0=5999999.99976 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3876, "+proj=tmerc +lat_0=53.5000000096767 +lat_ts=53.500074616713 +lon_0=-114 +k=0.999912 +x_0=499999.9998876 +y_0=5999999.99971 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3877, "+proj=tmerc +lat_0=53.8333333471986 +lat_ts=53.8332727949999 +lon_0=-115.75 +k=0.999921 +x_0=499999.9999999 +y_0=5999999.99984 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3878, "+proj=tmerc +lat_0=55.3333333836712 +lat_ts=55.3333889730556 +lon_0=-118 +k=0.999921 +x_0=499999.9999791 +y_0=5999999.99958 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3879, "+proj=tmerc +lat_0=56.6666666915563 +lat_ts=56.6666475554861 +lon_0=-120 +k=0.999921 +x_0=500000.000025 +y_0=5999999.99969 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3880, "+proj=tmerc +lat_0=58.5000000151236 +lat_ts=58.5000250074291 +lon_0=-121 +k=0.999921 +x_0=499999.9999999 +y_0=5999999.9998 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3881, "+proj=tmerc +lat_0=59.8333333508827 +lat_ts=59.8332723225 +lon_0=-122.75 +k=0.999921 +x_0=500000.0000999 +y_0=5999999.99968 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3882, "+proj=tmerc +lat_0=49.0000000152299 +lat_ts=49.0000806150907 +lon_0=-112 +k=0.999912 +x_0=500000.0000007 +y_0=5999999.99992 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3883, "+proj=utm +zone=10 +datum=NAD83   +units=m +no_defs ");
            // 3884 to 3887 differ only in +lon_0: -126, -130, -134 and -136. The gap between
            // neighbours is therefore 4, 4 and then 2 degrees.
            _cs.Add(3884, "+proj=tmerc +lat_0=52.8333333562215 +lat_ts=52.8333420019445 +lon_0=-126 +k=0.9999 +x_0=502743.44 +y_0=5999251.29 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3885, "+proj=tmerc +lat_0=52.8333333562215 +lat_ts=52.8333420019445 +lon_0=-130 +k=0.9999 +x_0=502743.44 +y_0=5999251.29 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3886, "+proj=tmerc +lat_0=52.8333333562215 +lat_ts=52.8333420019445 +lon_0=-134 +k=0.9999 +x_0=502743.44 +y_0=5999251.29 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3887, "+proj=tmerc +lat_0=52.8333333562215 +lat_ts=52.8333420019445 +lon_0=-136 +k=0.9999 +x_0=502743.44 +y_0=5999251.29 +ellps=GRS80 +units=m +no_defs ");
            // 3888 to 3894 are Lambert conformal conic. 3888 and 3889 give two standard parallels,
            // +lat_1 and +lat_2, while 3890 to 3894 give only +lat_1. Of those, only 3890 adds a
            // +k_0 scale (0.999333333333333) and names a datum, NAD83, instead of an ellipsoid.
            _cs.Add(3888, "+proj=lcc +lat_1=43.265 +lat_2=44.595 +lat_0=42.25 +lon_0=-124.5 +x_0=400000 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3889, "+proj=lcc +lat_1=46 +lat_2=47.3333333333333 +lat_0=45.3333333333333 +lon_0=-120.500000166667 +x_0=150000 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3890, "+proj=lcc +lat_1=43 +lat_0=42.6666666666667 +lon_0=-120.5 +k_0=0.999333333333333 +x_0=1312335.958 +y_0=912950.84844 +datum=NAD83 +units=m +no_defs ");
            _cs.Add(3891, "+proj=lcc +lat_1=41.6666666666667 +lat_0=40.8333333333333 +lon_0=-72.75 +x_0=304800.6096 +y_0=152400.3048 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3892, "+proj=lcc +lat_1=47.4333333333333 +lat_0=46.6666666666667 +lon_0=-70.8333333333333 +x_0=914400.3048 +y_0=304800.6096 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3893, "+proj=lcc +lat_1=42.6833333333333 +lat_0=42.3333333333333 +lon_0=-71.5 +x_0=200000 +y_0=750000 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3894, "+proj=lcc +lat_1=42.7333333333332 +lat_0=42 +lon_0=-71.5 +x_0=500000 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            // 3895 to 3898 use large false eastings, from 2999994 to 7999986.08. Their +y_0 values
            // are either tiny negatives, such as -0.00104166665275949, or large ones, such as
            // -8114684.06 at 3897. 3896 and 3897 share +x_0=2548633.69.
            _cs.Add(3895, "+proj=tmerc +lat_0=46.1854721554145 +lat_ts=46.1851819444445 +lon_0=-84.3333333333333 +k=0.9999 +x_0=2999994 +y_0=-0.00104166665275949 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3896, "+proj=tmerc +lat_0=45.0846071331703 +lat_ts=45.0846746388889 +lon_0=-84.25 +k=0.9999 +x_0=2548633.69 +y_0=-2290531.18 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3897, "+proj=tmerc +lat_0=41.5960847242638 +lat_ts=41.5960871388888 +lon_0=-84.375 +k=0.9999 +x_0=2548633.69 +y_0=-8114684.06 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3898, "+proj=tmerc +lat_0=46.1842844138503 +lat_ts=46.1830825277778 +lon_0=-86 +k=0.9999 +x_0=7999986.08 +y_0=-0.00104162578944956 +ellps=GRS80 +units=m +no_defs ");
            // 3899 and 3900 are two-parallel Lambert conformal conic on GRS80. 3900 has the larger
            // origin of the two, +x_0=4593333.49872 and +y_0=4991666.49893333.
            _cs.Add(3899, "+proj=lcc +lat_1=45.7 +lat_2=47.0833333333333 +lat_0=44.7833333333333 +lon_0=-93 +x_0=609601.2192 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3900, "+proj=lcc +lat_1=46.1666666666667 +lat_2=47.4833333333333 +lat_0=45.6666666666667 +lon_0=-94.25 +x_0=4593333.49872 +y_0=4991666.49893333 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3901, "+proj=tmerc +lat_0=34.5999999875415 +lat_ts=34.6000010530547 +lon_0=-97 +k=0.999909 +x_0=609600.0000000169 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            // 3902, 3904 and 3907 write +y_0 in exponent notation. The values 2.42187023282051e-11
            // and 3.72936697269016e-11 are under 1e-10 metres, and 2.53613279031869e-6 at 3907 is
            // about 2.5 micrometres. The text keeps them in that form.
            _cs.Add(3902, "+proj=tmerc +lat_0=39.2501254524776 +lat_ts=39.2500118777778 +lon_0=-92.5 +k=0.999933333 +x_0=249999.99999998 +y_0=2.42187023282051e-11 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3903, "+proj=tmerc +lat_0=35.8334260130137 +lat_ts=35.8332412533889 +lon_0=-94.5 +k=0.999941176 +x_0=399999.999998973 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3904, "+proj=tmerc +lat_0=33.7501257148065 +lat_ts=33.7500567202224 +lon_0=-92.5 +k=0.999933333 +x_0=249999.999999998 +y_0=3.72936697269016e-11 +ellps=GRS80 +units=m +no_defs ");
            // 3905 is a two-parallel conic with +lat_1=45.5 and +lat_2=46.5 that names NAD83
            // through +datum. It has a small negative +y_0 of about -3.99.
            _cs.Add(3905, "+proj=lcc +lat_1=45.5 +lat_2=46.5 +lat_0=44.25 +lon_0=-109.5 +x_0=609601.219999895 +y_0=-3.98894251268823 +datum=NAD83 +units=m +no_defs ");
            _cs.Add(3906, "+proj=tmerc +lat_0=40 +lat_ts=39.9999472222222 +lon_0=-100.25 +k=0.999933333 +x_0=500000 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3907, "+proj=tmerc +lat_0=39.3333334138861 +lat_ts=39.3333187630487 +lon_0=-98 +k=0.999933333 +x_0=499999.999999 +y_0=2.53613279031869e-6 +ellps=GRS80 +units=m +no_defs ");
            // Codes 3908 to 3923 have no counterpart among the Esri codes filled in by
            // AddEsriNames32237To32616.
            _cs.Add(3908, "+proj=lcc +lat_1=38.75 +lat_0=38.75 +lon_0=-105.5 +k_0=0.999944 +x_0=109271.522968636 +y_0=82131.2220960956 +datum=NAD83 +units=m +no_defs ");
            // 3909 is a transverse Mercator with +y_0=1280000.00000002. The entry before it, 3908,
            // is a one-parallel conic with +lat_1 equal to +lat_0=38.75 and +k_0=0.999944. Both
            // use +lon_0=-105.5.
            _cs.Add(3909, "+proj=tmerc +lat_0=37.831910481362 +lat_ts=37.8383166685184 +lon_0=-105.5 +k=0.999942 +x_0=99999.9999999999 +y_0=1280000.00000002 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3910, "+proj=lcc +lat_1=38.4333333333333 +lat_2=39.7166666680503 +lat_0=37.8333333333333 +lon_0=-84.25 +x_0=500000.0001016 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            // 3911 to 3916 and 3922 all use +k=0.99995 and a false easting within 0.0001 metre of
            // 1000000. Their +lon_0 values are -91.3333333333333, -92.5, -93.75, -94.25, -90.25
            // and -91.3333333333333, with 3922 again at -91.3333333333333.
            _cs.Add(3911, "+proj=tmerc +lat_0=29.5000001004027 +lat_ts=29.5000447187501 +lon_0=-91.3333333333333 +k=0.99995 +x_0=999999.999991 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3912, "+proj=tmerc +lat_0=31.0000000506674 +lat_ts=31.0000433650464 +lon_0=-92.5 +k=0.99995 +x_0=999999.99999154 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3913, "+proj=tmerc +lat_0=31.1666666965547 +lat_ts=31.1666376297986 +lon_0=-93.75 +k=0.99995 +x_0=999999.999991 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3914, "+proj=tmerc +lat_0=30.5000001029495 +lat_ts=30.5000470350348 +lon_0=-94.25 +k=0.99995 +x_0=999999.99999481 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3915, "+proj=tmerc +lat_0=28.6666666821063 +lat_ts=28.6666980650632 +lon_0=-90.25 +k=0.99995 +x_0=999999.9999887 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3916, "+proj=tmerc +lat_0=30.5000001218386 +lat_ts=30.5000470348766 +lon_0=-91.3333333333333 +k=0.99995 +x_0=999999.9999398 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            // 3917 to 3921 and 3923 are two-parallel Lambert conformal conic on GRS80. Among them,
            // only 3917 has its +lat_0 (43) between +lat_1 (41.7) and +lat_2 (47.4666666666667);
            // the others have +lat_0 below both parallels.
            _cs.Add(3917, "+proj=lcc +lat_1=41.7 +lat_2=47.4666666666667 +lat_0=43 +lon_0=-68.5 +x_0=1000000 +y_0=2000000.0001016 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3918, "+proj=lcc +lat_1=38 +lat_2=39.45 +lat_0=37.6666666666667 +lon_0=-77 +x_0=399999.999987 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3919, "+proj=lcc +lat_1=41.7166666666667 +lat_2=42.6833333333333 +lat_0=41 +lon_0=-71.5 +x_0=200000.0001016 +y_0=750000.000003048 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3920, "+proj=lcc +lat_1=42.1 +lat_2=43.4 +lat_0=41.5 +lon_0=-83.6666666666667 +x_0=3999999.9998984 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(3921, "+proj=lcc +lat_1=44.7833333333333 +lat_2=47.0333333333333 +lat_0=43.3333333333333 +lon_0=-94.25 +x_0=399999.999996 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            // 3922 names NAD83 through +datum; it is the only entry from 3909 on that names a
            // datum instead of an ellipsoid.
            _cs.Add(3922, "+proj=tmerc +lat_0=28.9999999950537 +lat_ts=28.9999416674136 +lon_0=-91.3333333333333 +k=0.99995 +x_0=999999.9999898 +y_0=0 +datum=NAD83 +units=m +no_defs");
            // 3923 is the last code added. It sets +lat_1=36.016397299359 above +lat_2=35, with
            // +lat_0=34.
            _cs.Add(3923, "+proj=lcc +lat_1=36.016397299359 +lat_2=35 +lat_0=34 +lon_0=-80.4969002380556 +x_0=1999999.9999984 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
        }
        /// <summary>
        /// Fills an Esri-keyed map in the same way, with one Add per code, so _cs must not be null:
        /// Add is called on it with no check. The codes come in three ascending runs, 32237 to
        /// 32260, 32301 to 32360 and 32601 to 32616, giving 100 entries in all. Codes between the
        /// runs, such as 32261 to 32300, are not added here.
        /// </summary>
        private static void AddEsriNames32237To32616(T_esriNamesMap _cs)
        {
            // The first run repeats the text of area codes 3824 to 3847 in order, so Esri code
            // 32237 + n holds the string of area code 3824 + n. For example, 32243 is 32237 + 6
            // and carries the +lon_0=18 WGS84 string added for 3830.
            _cs.Add(32237, "+proj=tmerc +lat_0=0 +lon_0=24 +k=0.9996 +x_0=500250 +y_0=-5451874.38 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32238, "+proj=tmerc +lat_0=0 +lon_0=27 +k=0.9996 +x_0=500250 +y_0=-5451874.38 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32239, "+proj=tmerc +lat_0=0 +lon_0=30 +k=0.9996 +x_0=500250 +y_0=-5451874.38 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32240, "+proj=tmerc +lat_0=0 +lon_0=33 +k=0.9996 +x_0=500250 +y_0=-5451874.38 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32241, "+proj=tmerc +lat_0=0 +lon_0=36 +k=0.9996 +x_0=500250 +y_0=-5451874.38 +ellps=GRS80 +units=m +no_defs ");
            // 32242 starts the WGS84 strings and mirrors 3829, so the switch from GRS80 to WGS84
            // falls at offset 5 in both methods.
            _cs.Add(32242, "+proj=tmerc +lat_0=0 +lon_0=15 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(32243, "+proj=tmerc +lat_0=0 +lon_0=18 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(32244, "+proj=tmerc +lat_0=0 +lon_0=21 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(32245, "+proj=tmerc +lat_0=0 +lon_0=24 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(32246, "+proj=tmerc +lat_0=0 +lon_0=27 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(32247, "+proj=tmerc +lat_0=0 +lon_0=30 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(32248, "+proj=tmerc +lat_0=0 +lon_0=33 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(32249, "+proj=tmerc +lat_0=0 +lon_0=36 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            // 32250 to 32255 copy the six strings of 3837 to 3842, with +lon_0 from 101 to 151.
            // For the two tables to agree, an edit to any +y_0 here must also be made in
            // AddAreaNames.
            _cs.Add(32250, "+proj=tmerc +lat_0=0 +lon_0=101 +k=0.9996 +x_0=500250 +y_0=-3588693.53 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(32251, "+proj=tmerc +lat_0=0 +lon_0=111 +k=0.9996 +x_0=500250 +y_0=-3589317.93 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(32252, "+proj=tmerc +lat_0=0 +lon_0=121 +k=0.9996 +x_0=500250 +y_0=-3593845.88 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(32253, "+proj=tmerc +lat_0=0 +lon_0=131 +k=0.9996 +x_0=500250 +y_0=-3602415.39 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(32254, "+proj=tmerc +lat_0=0 +lon_0=141 +k=0.9996 +x_0=500250 +y_0=-3613445.65 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(32255, "+proj=tmerc +lat_0=0 +lon_0=151 +k=0.9996 +x_0=500250 +y_0=-3626128.54 +ellps=WGS84 +units=m +no_defs ");
            // 32256 holds the explicit-axis string (+a=6700000, +b=6600000), and 32257 holds the
            // same text as 32245, matching the way 3843 and 3844 are set in AddAreaNames.
            _cs.Add(32256, "+proj=tmerc +lat_0=0 +lon_0=73.5 +k=1 +x_0=57296.7699999999 +y_0=-4472506.10000001 +a=6700000 +b=6600000 +units=m +no_defs ");
            _cs.Add(32257, "+proj=tmerc +lat_0=0 +lon_0=24 +k=0.9996 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            // 32258 is the stereographic string, equal to the one added for 3845.
            _cs.Add(32258, "+proj=stere +lat_0=90 +lat_ts=37 +lon_0=24 +k=0.9998 +x_0=500250 +y_0=-5458326 +ellps=WGS84 +units=m +no_defs ");
            _cs.Add(32259, "+proj=tmerc +lat_0=400000 +lat_1=5400000 +lat_2=6480000 +lat_0=0 +lon_0=20.4195350012575 +k=0.9999 +x_0=156000 +y_0=-3376000 +ellps=intl +units=m +no_defs ");
            // 32260 closes the first run. The next call adds 32301, so codes 32261 through 32300
            // get no entry.
            _cs.Add(32260, "+proj=tmerc +lat_0=400000 +lat_1=6120000 +lat_2=7080000 +lat_0=0 +lon_0=18.8617066652247 +k=0.9999 +x_0=84000 +y_0=-6020000 +ellps=intl +units=m +no_defs ");
            // The second run maps 32301 + n to area code 3848 + n, for n from 0 to 59. For
            // instance, 32310 (n = 9) carries the +lon_0=-57 string of 3857, and 32360 (n = 59)
            // carries that of 3907.
            _cs.Add(32301, "+proj=tmerc +lat_0=0.375747595122168 +lat_ts=0.374975788012468 +lon_0=-60 +k=0.999996 +x_0=-299.999999802278 +y_0=177.345635904588 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32302, "+proj=tmerc +lat_0=4.98781110324167 +lat_ts=4.98770502557979 +lon_0=-60 +k=0.999996 +x_0=-299.999999210352 +y_0=-193.724802031166 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32303, "+proj=tmerc +lat_0=0.177691840324833 +lat_ts=0.177634241602067 +lon_0=-60 +k=0.999996 +x_0=-299.999999853106 +y_0=84.2689232823167 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32304, "+proj=tmerc +lat_0=6.9995450256094 +lat_ts=6.99959504405769 +lon_0=-63 +k=1.0000038 +x_0=149999.999999076 +y_0=-508.673198912693 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32305, "+proj=tmerc +lat_0=1.9899692485504 +lat_ts=1.98982950094386 +lon_0=-63 +k=0.999999 +x_0=149999.999996875 +y_0=-2201135.13737391 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32306, "+proj=tmerc +lat_0=2.9960782720798 +lat_ts=2.99606170986735 +lon_0=-63 +k=0.999998 +x_0=-299.999999066312 +y_0=-3318833.56883044 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32307, "+proj=tmerc +lat_0=4.00027597901283 +lat_ts=4.00009028101727 +lon_0=-63 +k=0.999998 +x_0=-299.999999557101 +y_0=-4427946.27836367 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32308, "+proj=tmerc +lat_0=5.03332281266256 +lat_ts=5.03331367751122 +lon_0=-63 +k=1.0000054 +x_0=149999.999998828 +y_0=-5583812.51378823 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32309, "+proj=tmerc +lat_0=6.00285819172597 +lat_ts=6.00258781160945 +lon_0=-63 +k=0.9999946 +x_0=149999.999998866 +y_0=-6666504.98469018 +ellps=GRS80 +units=m +no_defs ");
            // 32310 to 32316 repeat the +lon_0=-57 series of 3857 to 3863, with the same false
            // eastings rising from -328041.80 to 57958.26.
            _cs.Add(32310, "+proj=tmerc +lat_0=7.0013074503548 +lat_ts=6.99995802186067 +lon_0=-57 +k=1.0000066 +x_0=-328041.798911699 +y_0=-57.6556162001193 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32311, "+proj=tmerc +lat_0=7.99926300897563 +lat_ts=7.99950304108793 +lon_0=-57 +k=1.000005 +x_0=-258041.784990814 +y_0=274.407218709358 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32312, "+proj=tmerc +lat_0=9.002656123512 +lat_ts=9.00263943452545 +lon_0=-57 +k=0.9999976 +x_0=-198041.74472214 +y_0=300.852003163099 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32313, "+proj=tmerc +lat_0=9.99716429042167 +lat_ts=9.99719929289298 +lon_0=-57 +k=0.999999 +x_0=-128041.757006574 +y_0=-154.599493512209 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32314, "+proj=tmerc +lat_0=11.0029796062183 +lat_ts=11.002847211283 +lon_0=-57 +k=1.000004 +x_0=-58041.7422196802 +y_0=347.526564484835 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32315, "+proj=tmerc +lat_0=11.9939317544254 +lat_ts=11.9990138872695 +lon_0=-57 +k=1.0000084 +x_0=-2041.74423943292 +y_0=-1791.58491401332 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32316, "+proj=tmerc +lat_0=13.0027617256885 +lat_ts=13.0040591592309 +lon_0=-57 +k=0.999999 +x_0=57958.2574161218 +y_0=876.805996140441 +ellps=GRS80 +units=m +no_defs ");
            // 32317 is the NAD27 one-parallel conic and 32318 is the zone 18 UTM string; they are
            // the Esri counterparts of 3864 and 3865.
            _cs.Add(32317, "+proj=lcc +lat_1=10.1666666666667 +lat_0=10.1666666666667 +lon_0=-61.2666666666667 +k_0=0.999860533333333 +x_0=164864.72 +y_0=123098.02 +datum=NAD27 +units=m +no_defs ");
            _cs.Add(32318, "+proj=utm +zone=18 +datum=WGS84  +km +no_defs ");
            _cs.Add(32319, "+proj=tmerc +lat_0=39.6666666666667 +lat_ts=39.6666166666667 +lon_0=-80.5 +k=0.999938 +x_0=399999.9999984 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32320, "+proj=tmerc +lat_0=37.5000000099111 +lat_ts=37.5000543654546 +lon_0=-81 +k=0.999938 +x_0=249999.9998984 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32321, "+proj=tmerc +lat_0=37 +lat_ts=37.0001354129629 +lon_0=-84.25 +k=0.999938 +x_0=499999.9997984 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32322, "+proj=tmerc +lat_0=36.3333333796 +lat_ts=36.3332651270833 +lon_0=-85.75 +k=0.999941176 +x_0=499999.9999999 +y_0=249999.99984 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32323, "+proj=tmerc +lat_0=36.1666667114708 +lat_ts=36.1667147106481 +lon_0=-87.5 +k=0.999933333 +x_0=599999.99974 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32324, "+proj=tmerc +lat_0=35.8333333932088 +lat_ts=35.8332412534721 +lon_0=-89.75 +k=0.999933333 +x_0=699999.9999 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            // 32325 to 32327 are the copies of 3872 to 3874. Their +x_0 values exceed those of
            // 32322 to 32324 by close to 1000000.
            _cs.Add(32325, "+proj=tmerc +lat_0=36.3333333796 +lat_ts=36.3332651270833 +lon_0=-85.75 +k=0.999941176 +x_0=1500000 +y_0=1000000.00018 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32326, "+proj=tmerc +lat_0=36.1666668833333 +lat_ts=36.1667147106481 +lon_0=-87.5 +k=0.999933333 +x_0=1600000.00013 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32327, "+proj=tmerc +lat_0=35.8333334650462 +lat_ts=35.8332412534721 +lon_0=-89.75 +k=0.999933333 +x_0=1700000.0001 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32328, "+proj=tmerc +lat_0=51.1666666666667 +lat_ts=51.1667223888889 +lon_0=-113.75 +k=0.999912 +x_0=499999.9999 +y_0=5999999.99976 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32329, "+proj=tmerc +lat_0=53.5000000096767 +lat_ts=53.500074616713 +lon_0=-114 +k=0.999912 +x_0=499999.9998876 +y_0=5999999.99971 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32330, "+proj=tmerc +lat_0=53.8333333471986 +lat_ts=53.8332727949999 +lon_0=-115.75 +k=0.999921 +x_0=499999.9999999 +y_0=5999999.99984 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32331, "+proj=tmerc +lat_0=55.3333333836712 +lat_ts=55.3333889730556 +lon_0=-118 +k=0.999921 +x_0=499999.9999791 +y_0=5999999.99958 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32332, "+proj=tmerc +lat_0=56.6666666915563 +lat_ts=56.6666475554861 +lon_0=-120 +k=0.999921 +x_0=500000.000025 +y_0=5999999.99969 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32333, "+proj=tmerc +lat_0=58.5000000151236 +lat_ts=58.5000250074291 +lon_0=-121 +k=0.999921 +x_0=499999.9999999 +y_0=5999999.9998 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32334, "+proj=tmerc +lat_0=59.8333333508827 +lat_ts=59.8332723225 +lon_0=-122.75 +k=0.999921 +x_0=500000.0000999 +y_0=5999999.99968 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32335, "+proj=tmerc +lat_0=49.0000000152299 +lat_ts=49.0000806150907 +lon_0=-112 +k=0.999912 +x_0=500000.0000007 +y_0=5999999.99992 +ellps=GRS80 +units=m +no_defs ");
            // 32336 holds the short zone 10 NAD83 UTM string of 3883. The surrounding codes, 32328
            // to 32340, follow 3875 to 3887 one for one.
            _cs.Add(32336, "+proj=utm +zone=10 +datum=NAD83   +units=m +no_defs ");
            _cs.Add(32337, "+proj=tmerc +lat_0=52.8333333562215 +lat_ts=52.8333420019445 +lon_0=-126 +k=0.9999 +x_0=502743.44 +y_0=5999251.29 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32338, "+proj=tmerc +lat_0=52.8333333562215 +lat_ts=52.8333420019445 +lon_0=-130 +k=0.9999 +x_0=502743.44 +y_0=5999251.29 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32339, "+proj=tmerc +lat_0=52.8333333562215 +lat_ts=52.8333420019445 +lon_0=-134 +k=0.9999 +x_0=502743.44 +y_0=5999251.29 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32340, "+proj=tmerc +lat_0=52.8333333562215 +lat_ts=52.8333420019445 +lon_0=-136 +k=0.9999 +x_0=502743.44 +y_0=5999251.29 +ellps=GRS80 +units=m +no_defs ");
            // 32341 to 32347 are the Lambert conformal conic strings of 3888 to 3894, including
            // the +k_0 and NAD83 entry at 32343.
            _cs.Add(32341, "+proj=lcc +lat_1=43.265 +lat_2=44.595 +lat_0=42.25 +lon_0=-124.5 +x_0=400000 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32342, "+proj=lcc +lat_1=46 +lat_2=47.3333333333333 +lat_0=45.3333333333333 +lon_0=-120.500000166667 +x_0=150000 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32343, "+proj=lcc +lat_1=43 +lat_0=42.6666666666667 +lon_0=-120.5 +k_0=0.999333333333333 +x_0=1312335.958 +y_0=912950.84844 +datum=NAD83 +units=m +no_defs ");
            _cs.Add(32344, "+proj=lcc +lat_1=41.6666666666667 +lat_0=40.8333333333333 +lon_0=-72.75 +x_0=304800.6096 +y_0=152400.3048 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32345, "+proj=lcc +lat_1=47.4333333333333 +lat_0=46.6666666666667 +lon_0=-70.8333333333333 +x_0=914400.3048 +y_0=304800.6096 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32346, "+proj=lcc +lat_1=42.6833333333333 +lat_0=42.3333333333333 +lon_0=-71.5 +x_0=200000 +y_0=750000 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32347, "+proj=lcc +lat_1=42.7333333333332 +lat_0=42 +lon_0=-71.5 +x_0=500000 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            // 32348 to 32351 copy the large-false-easting transverse Mercator strings of 3895 to
            // 3898, including their tiny negative +y_0 values.
            _cs.Add(32348, "+proj=tmerc +lat_0=46.1854721554145 +lat_ts=46.1851819444445 +lon_0=-84.3333333333333 +k=0.9999 +x_0=2999994 +y_0=-0.00104166665275949 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32349, "+proj=tmerc +lat_0=45.0846071331703 +lat_ts=45.0846746388889 +lon_0=-84.25 +k=0.9999 +x_0=2548633.69 +y_0=-2290531.18 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32350, "+proj=tmerc +lat_0=41.5960847242638 +lat_ts=41.5960871388888 +lon_0=-84.375 +k=0.9999 +x_0=2548633.69 +y_0=-8114684.06 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32351, "+proj=tmerc +lat_0=46.1842844138503 +lat_ts=46.1830825277778 +lon_0=-86 +k=0.9999 +x_0=7999986.08 +y_0=-0.00104162578944956 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32352, "+proj=lcc +lat_1=45.7 +lat_2=47.0833333333333 +lat_0=44.7833333333333 +lon_0=-93 +x_0=609601.2192 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32353, "+proj=lcc +lat_1=46.1666666666667 +lat_2=47.4833333333333 +lat_0=45.6666666666667 +lon_0=-94.25 +x_0=4593333.49872 +y_0=4991666.49893333 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32354, "+proj=tmerc +lat_0=34.5999999875415 +lat_ts=34.6000010530547 +lon_0=-97 +k=0.999909 +x_0=609600.0000000169 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            // 32355, 32357 and 32360 keep +y_0 in exponent notation, exactly as 3902, 3904 and
            // 3907 do.
            _cs.Add(32355, "+proj=tmerc +lat_0=39.2501254524776 +lat_ts=39.2500118777778 +lon_0=-92.5 +k=0.999933333 +x_0=249999.99999998 +y_0=2.42187023282051e-11 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32356, "+proj=tmerc +lat_0=35.8334260130137 +lat_ts=35.8332412533889 +lon_0=-94.5 +k=0.999941176 +x_0=399999.999998973 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32357, "+proj=tmerc +lat_0=33.7501257148065 +lat_ts=33.7500567202224 +lon_0=-92.5 +k=0.999933333 +x_0=249999.999999998 +y_0=3.72936697269016e-11 +ellps=GRS80 +units=m +no_defs ");
            _cs.Add(32358, "+proj=lcc +lat_1=45.5 +lat_2=46.5 +lat_0=44.25 +lon_0=-109.5 +x_0=609601.219999895 +y_0=-3.98894251268823 +datum=NAD83 +units=m +no_defs ");
            _cs.Add(32359, "+proj=tmerc +lat_0=40 +lat_ts=39.9999472222222 +lon_0=-100.25 +k=0.999933333 +x_0=500000 +y_0=0 +ellps=GRS80 +units=m +no_defs ");
            // 32360 ends the second run as the copy of 3907. Nothing in this method mirrors 3908
            // to 3923, and the next code added is 32601.
            _cs.Add(32360, "+proj=tmerc +lat_0=39.3333334138861 +lat_ts=39.3333187630487 +lon_0=-98 +k=0.999933333 +x_0=499999.999999 +y_0=2.53613279031869e-6 +ellps=GRS80 +units=m +no_defs ");
            // The third run has no counterpart in AddAreaNames: Esri code 32600 + z gets a UTM
            // string for zone z on WGS84, for z from 1 to 16. These strings name both +ellps and
            // +datum and carry no +units or +no_defs token.
            _cs.Add(32601, "+proj=utm +zone=1 +ellps=WGS84 +datum=WGS84 ");
            _cs.Add(32602, "+proj=utm +zone=2 +ellps=WGS84 +datum=WGS84 ");
            _cs.Add(32603, "+proj=utm +zone=3 +ellps=WGS84 +datum=WGS84 ");
            _cs.Add(32604, "+proj=utm +zone=4 +ellps=WGS84 +datum=WGS84 ");
            _cs.Add(32605, "+proj=utm +zone=5 +ellps=WGS84 +datum=WGS84 ");
            _cs.Add(32606, "+proj=utm +zone=6 +ellps=WGS84 +datum=WGS84 ");
            _cs.Add(32607, "+proj=utm +zone=7 +ellps=WGS84 +datum=WGS84 ");
            // The zone in the text is the code minus 32600; for example, 32608 minus 32600 gives
            // zone 8.
            _cs.Add(32608, "+proj=utm +zone=8 +ellps=WGS84 +datum=WGS84 ");
            _cs.Add(32609, "+proj=utm +zone=9 +ellps=WGS84 +datum=WGS84 ");
            _cs.Add(32610, "+proj=utm +zone=10 +ellps=WGS84 +datum=WGS84 ");
            _cs.Add(32611, "+proj=utm +zone=11 +ellps=WGS84 +datum=WGS84 ");
            _cs.Add(32612, "+proj=utm +zone=12 +ellps=WGS84 +datum=WGS84 ");
            _cs.Add(32613, "+proj=utm +zone=13 +ellps=WGS84 +datum=WGS84 ");
            _cs.Add(32614, "+proj=utm +zone=14 +ellps=WGS84 +datum=WGS84 ");
            _cs.Add(32615, "+proj=utm +zone=15 +ellps=WGS84 +datum=WGS84 ");
            // 32616, zone 16, is the last code added; this method adds no code from 32617 upward.
            _cs.Add(32616, "+proj=utm +zone=16 +ellps=WGS84 +datum=WGS84 ");
        }
    }
}
