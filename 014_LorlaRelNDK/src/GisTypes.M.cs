/*
 * Populates a T_esriNamesMap with 100 fixed pairs, but only when a verifier call on
 * AliasResources.KeyVerifier returns true. Each pair is an integer key from 2830 to 2932 mapped to
 * a semicolon-separated string. Every literal value has one layout: a "$"-prefixed GUID, two
 * fields that are identical across all literal entries, and a free-text label. FillNameMap keeps
 * no state of its own, and all results land in the map the caller passes in, so the caller owns
 * that map and its contents. One value is taken from a second KeyVerifier method instead of a
 * literal.
 */
namespace LorlaRel.NDK
{
    public static partial class __Global
    {

        /// <summary>
        /// Private, so only code inside __Global can call it; it writes into _cs and returns
        /// nothing. Keys are added in ascending order, but 2889, 2890 and 2931 are skipped, so a
        /// lookup of those keys finds nothing placed by this method. The method does not clear _cs
        /// first, so entries already present stay beside the new ones, and how a repeated key is
        /// handled depends on T_esriNamesMap.Add.
        /// </summary>
        private static void FillNameMap(T_esriNamesMap _cs)
        {
            // The whole block depends on this single check with argument 13988. When it yields
            // false, the method returns without adding anything and without raising an error,
            // leaving _cs exactly as it was passed in. Callers that expect these keys must
            // therefore cope with an empty or partial map.
            if (AliasResources.KeyVerifier.eIyZVkxnm(13988))
            {
                // Splitting this value on ';' gives four parts:
                // "$00B51001-1533-4BEE-A806-14857A74DF88", the two shared fields, and " sphere
                // Mercator projection" with a leading space, which a consumer keeps unless it
                // trims. Every literal entry below has the same four-part shape.
                _cs.Add(2830, "$00B51001-1533-4BEE-A806-14857A74DF88;esri;1; sphere Mercator projection");
                _cs.Add(2831, "$034A22C3-04D5-47EA-A84E-0B4C432D738A;esri;1; snake_quat ellipsoid surface using 2-dimensional rectangular coordinate");
                _cs.Add(2832, "$08A29D06-5421-43BF-8A45-441D838AC927;esri;1; ArcSec60 projection");
                _cs.Add(2833, "$0A98E699-4C14-402B-8DD5-50377C479825;esri;1; time evolution surface by projection");
                _cs.Add(2834, "$0B2E36F5-066C-4FCB-BA00-B580B458A452;esri;1; World_Ortho_Cyl_Hor_2_pole projection");
                // The GUIDs for 2835 and 2836 differ only in their first group (0D258F67 versus
                // 0D258F68), so any comparison or lookup by GUID must match the full string, not a
                // prefix.
                _cs.Add(2835, "$0D258F67-811A-11D3-A7BC-00C04F602FCC;esri;1; cylinder in Z pole");
                _cs.Add(2836, "$0D258F68-811A-11D3-A7BC-00C04F602FCC;esri;1; double cylinder in Z pole");
                _cs.Add(2837, "$0DD77E03-549F-4E14-BEA4-C1A3D5494B9E;esri;1; ellipsoid surface shperoid by radii");
                _cs.Add(2838, "$231FDDAF-CA61-4175-BE02-3DB23F2EF1D0;esri;1; Simulated Orthographic Projection");
                _cs.Add(2839, "$29351EAE-9985-4BFF-9FE0-1C819C48034F;esri;1; different coordinates");
                _cs.Add(2840, "$29805432-9E19-42F3-8B86-CD115F6713A7;esri;1; times conversion");
                _cs.Add(2841, "$2ABE9E3E-0D46-40B6-865F-FE4BB2EA9037;esri;1; Equal-Arc Conversion");
                _cs.Add(2842, "$2AE0D25C-50D4-4950-8E39-79A852DF4F55;esri;1; time evolution surface using 3-dimensional rectangular coordinate");
                _cs.Add(2843, "$2B5C6C52-4234-4E18-9062-43BF5E5EE895;esri;1; spheroid to Gaussian sphere");
                _cs.Add(2844, "$37F117D1-A539-42C2-8003-8439EA7A0F13;esri;1; ellipsoid to 3d space");
                _cs.Add(2845, "$3CC0C9AE-FF59-4D21-8B2B-A887790232BA;esri;1; incorect surfaces boundary");
                _cs.Add(2846, "$3D4308BE-B10B-4EEB-935C-8B354FF61D88;esri;1; ellipsoid surface based on development for spheres");
                _cs.Add(2847, "$3DDDCEAD-B634-11D3-8F20-00105A9AD0A8;esri;1; ortogonal pole");
                _cs.Add(2848, "$3EE6489B-5A93-4DF8-9FCC-967A580CCBBE;esri;1; Tangent Cylindrical (2SP)");
                _cs.Add(2849, "$446E43A5-BD57-4589-9C5A-5D6824E0A402;esri;1; sphere surface by radii");
                _cs.Add(2850, "$46508152-F61F-48A1-8254-C56E487BBF9F;esri;1; Equal-Area Conversion");
                _cs.Add(2851, "$4A1B0009-91CB-457F-80EA-521E56FB4AE8;esri;1; cone pole");
                _cs.Add(2852, "$4E2B6267-A9B9-47FF-944F-A46E470D22C4;esri;1; spheroid surface by projection");
                _cs.Add(2853, "$5021E36B-F2E4-4371-8311-CC322763645F;esri;1; disc variants");
                _cs.Add(2854, "$5AF97418-E017-44B0-91F9-AACE931643FC;esri;1; planar projection with 3 pole");
                // The label is empty here. Splitting on ';' still yields four parts, but the last
                // one is an empty string, so code that displays or searches labels gets nothing
                // for key 2855. Its GUID also shares the last three groups with the GUID of 2854,
                // so again only a full match tells them apart.
                _cs.Add(2855, "$5AF974F8-E321-44B0-91F9-AACE931643FC;esri;1;");
                _cs.Add(2856, "$5DB1DAF2-5882-400C-A5EE-52ED3DFFF088;esri;1; stereographic projection with 2 pole");
                _cs.Add(2857, "$686E27F3-36C1-4C63-90C2-136CDFF211F3;esri;1; different Proj strings");
                _cs.Add(2858, "$6A12DFF0-A1D6-44D8-852B-8C69AF39C1A9;esri;1; Lambert Azimuthal Equal Area a Tissot");
                _cs.Add(2859, "$6F361D04-F662-4007-A36F-0C50C30FC90C;esri;1; ellipsoid projection");
                _cs.Add(2860, "$71972CDD-80A5-45C5-BD96-0EC34F70BA7D;esri;1; Tissots indicatrix on snake");
                _cs.Add(2861, "$73830019-08AA-4DD3-98C4-BD8082278834;esri;1; disc with rotation");
                _cs.Add(2862, "$75B841BE-066A-4DAE-A06F-A99463B6E605;esri;1; ellipsoid surface by radii");
                _cs.Add(2863, "$7BBF9913-426D-4893-BD0E-2FFC1015650C;esri;1; different radii");
                _cs.Add(2864, "$7E2D6E67-E902-40F1-8F3E-C88D105ECF95;esri;1; ellipsoid with limited parameters");
                _cs.Add(2865, "$7EF431E7-8B54-4508-99EB-1D779BF9A13E;esri;1; Tangent Cylindrical (1SP)");
                _cs.Add(2866, "$7FC04FE8-B10B-4BD4-96EE-82A595D52635;esri;1; ellipsoid surface entire to quat rectangular");
                _cs.Add(2867, "$8274EC3A-6347-4CBF-A280-56907BE6AB5E;esri;1; units in int");
                _cs.Add(2868, "$8856AA16-34D5-447C-8703-4C58D8CAB4A8;esri;1; ellipsoid to rectangular 2 dimensional surface");
                _cs.Add(2869, "$89B3EE3A-24A3-4693-9553-1C27D72CF8B3;esri;1; Simulated Orthophoto Convero. planar projection with variable pole");
                _cs.Add(2870, "$8B89FA75-B0A3-44FE-A6BD-8A9D1CF6F577;esri;1; Distance coordinates");
                _cs.Add(2871, "$8BB03D6A-D0AA-45A9-AB76-281E84A9D40B;esri;1; Perspective projection");
                _cs.Add(2872, "$8E39DDE2-AD39-43DF-A5F7-A11DA840BC19;esri;1; Tissots indicatrix");
                _cs.Add(2873, "$9325C71B-E1A6-4EEB-9A27-B04E770C4FE7;esri;1; with limited parameters");
                _cs.Add(2874, "$94EA64E1-6037-450A-BA4A-8F723FFB5A41;esri;1; Orthographic Sphere Projection");
                _cs.Add(2875, "$9DF14AED-B10B-44D1-B256-7392FB7A4D6F;esri;1; ellipsoid surface entire to rectangular coordinate");
                _cs.Add(2876, "$9E594B64-EC80-4172-A5F4-53A9A51734FC;esri;1; unitregional usage");
                _cs.Add(2877, "$A03B116A-D304-42D9-A3C6-B29754EF289F;esri;1; cone rotation");
                _cs.Add(2878, "$A39BAB8C-3FBE-4C15-AFC2-9FB95CE167DC;esri;1; Spherical separation of longitude and latitude");
                _cs.Add(2879, "$A3A75785-43EB-451B-8790-B00506DF9D8C;esri;1; ellipsoid to rectangular coordinate");
                _cs.Add(2880, "$A407DF50-72EF-415D-B589-781F8921EEF0;esri;1; Tissots indicatrix - Changes without stated");
                _cs.Add(2881, "$A4C7D151-19B7-4291-B8D8-EE8F8EE8F9FA;esri;1; ellipsoid projection with limited boundary");
                _cs.Add(2882, "$A6BF3126-6FF7-46EC-B5FC-F252AB88C4D7;esri;1; Proj double cone projection");
                _cs.Add(2883, "$A86F212D-4ECD-4CF1-B7EF-92F756B9AD5F;esri;1; spheroid surface by projecttion");
                _cs.Add(2884, "$A8EAA977-E0C8-4C39-BF5D-47A22350A60C;esri;1; ellipsoid to rectangular 3 dimensional surface");
                _cs.Add(2885, "$AA08782E-42B8-4D34-B616-19D09E483719;esri;1; spheroid using 2-dimensional rectangular coordinate");
                _cs.Add(2886, "$AAD3C741-2C1F-4DFB-94EA-0501C0618267;esri;1; ellipsoid to rectangular coordinate with specified clock");
                _cs.Add(2887, "$B1233957-BF00-4170-95A7-C9A63F0C8D4E;esri;1; ellipsoid surface using rectangular 2-dimensional coordinate");
                _cs.Add(2888, "$B2C8B5AC-B10B-40F5-A18E-27641ADAC481;esri;1; ellipsoid surface using 3-dimensional rectangular coordinate");
                // The numbering resumes at 2891 after 2888, and from here each key is one more
                // than the previous up to 2930.
                _cs.Add(2891, "$B5280699-B10C-446D-ACF9-174F4DFDAF8C;esri;1; erroneous application of rotation");
                _cs.Add(2892, "$BE48301A-2A8A-4C98-A304-728A7A03C808;esri;1; variable cone projection");
                _cs.Add(2893, "$C1F9CD26-14D6-479E-82F9-C83BE5637100;esri;1; spheroid surface by projecttion with limited boundary");
                _cs.Add(2894, "$C6A8B04F-B10B-40DD-8DA1-A3F8526A9EFC;esri;1; ellipsoid surface changes conversions");
                _cs.Add(2895, "$CA029E9D-B10B-43E5-8E65-E8E67F430143;esri;1; ellipsoid surface using rectangular 2-dimensional coordinate in spreadsheet");
                // Keys 2834 and 2896 both carry the "World_Ortho_Cyl_Hor_2_pole" name and differ
                // only in the final word and the GUID. The label alone therefore cannot identify
                // one entry; the key or the GUID is needed.
                _cs.Add(2896, "$CC4DB6A1-230F-4543-8578-82A684D8FF9C;esri;1; World_Ortho_Cyl_Hor_2_pole surface");
                _cs.Add(2897, "$CCA4D96D-B10B-4990-B268-16953E9CEC39;esri;1; ellipsoid surface entire to rectangular 2-dimensional coordinate");
                _cs.Add(2898, "$D427A83C-B95F-40D8-8759-0148CDF19DE0;esri;1; different times");
                _cs.Add(2899, "$D5BC87ED-B10B-404F-9987-50C6416FFB34;esri;1; ellipsoid surface out of boundaries");
                _cs.Add(2900, "$DD2BBCF8-6033-4E2C-9EB5-A5DF857E5C3D;esri;1; ellipsoid surface differences in radii");
                _cs.Add(2901, "$DD41B1CC-53AA-42B6-89C7-DAA2CA6BF933;esri;1; correct transformation");
                _cs.Add(2902, "$DDB18FD4-B10B-484E-A2E3-6FA650D5CEBB;esri;1; orientation analysis longitude");
                _cs.Add(2903, "$E4F1E2FA-B10B-4805-9292-BDBC46C3016F;esri;1; ellipsoid surface division");
                _cs.Add(2904, "$E647FB03-E64E-43BE-9E47-44F96E8A590E;esri;1; different corrections");
                _cs.Add(2905, "$E6828F0E-B10B-44B5-A5A8-FF69A5388E2E;esri;1; ellipsoid surface sphere");
                _cs.Add(2906, "$EA30CB49-C7B9-469B-8D98-B379517096F0;esri;1; ellipsoid surface division to Gauss sphere");
                _cs.Add(2907, "$ECBA42F8-F326-4736-AB70-7026FC2F012B;esri;1; double cone projection");
                _cs.Add(2908, "$ECD4183D-7D87-409F-9CCF-18530504E736;esri;1; Tangent Cylindrical (Normal Aspect)");
                _cs.Add(2909, "$ED60777F-4DD8-4B5B-8EB1-7E382BAD3243;esri;1; ellipsoid surface data");
                _cs.Add(2910, "$ED8731BE-43F4-4249-AF39-B51146556C43;esri;1; Simulated Orthophoto");
                _cs.Add(2911, "$EE19DE2A-9D6A-4F7A-85B8-F99580E3DF7F;esri;1; ellipsoid surface using 2-dimensional coordinate");
                _cs.Add(2912, "$EF401905-8805-4606-834A-9E68ACF62286;esri;1; centric ellipsoid surface using 3-dimensional rectangular coordinate");
                _cs.Add(2913, "$F131DE8B-2716-4B3F-BBFE-D4DF749536EA;esri;1; Lambert Azimuthal Equal Area a Tissot limited");
                _cs.Add(2914, "$F3944834-B10B-4F57-96B3-50BF30B10C04;esri;1; ellipsoid surface using other 2-dimensional coordinate");
                _cs.Add(2915, "$F485ADD9-5D4E-44B7-A531-FC481070D55B;esri;1; Simulated Orthophoto Camera projection with range of coordinate");
                _cs.Add(2916, "$F6A96C31-CD3C-403D-A914-2881E9C789B8;esri;1; spheroid to 2-dimensional coordinate");
                _cs.Add(2917, "$F91B059A-A0FF-4C67-80F5-80FC97DB788F;esri;1; Lambert Azimuthal Equal Area b Tissot");
                _cs.Add(2918, "$F9AB2506-0455-4BCF-8C84-3B6C25DC3DAD;esri;1; ellipsoid with defined range of coordinate");
                _cs.Add(2919, "$FA216879-0EF6-40F4-ACC7-B45D3B298E92;esri;1; Simulated Orthophoto Lambert Azimuthal Equal Area");
                _cs.Add(2920, "$FAB709EA-A3DC-4DAA-A324-CCFC8CE90B93;esri;1; ellipsoidal model reprojection");
                _cs.Add(2921, "$FB039322-3A0B-4BD9-A0E8-58322CFFD663;esri;1; conversion with different clocks");
                _cs.Add(2922, "$FE06E388-0102-4E8B-9E32-BF3ED31F0C00;esri;1; spheroid to quat rectangular coordinate");
                _cs.Add(2923, "$FE5DA06B-BF00-4226-8FE3-DBF2DDD6930A;esri;1; 3 dimensional view of globe surface");
                _cs.Add(2924, "$FEDD21AF-9EE8-481C-A690-21D9FCA48196;esri;1; ellipsoidal model reprojection non limited parameters");
                _cs.Add(2925, "$FED87000-1A97-4929-AAC2-9898064E9F3A;esri;1; ellipsoid surface union with another 2-dimensional coordinate");
                // From about here the GUIDs no longer rise in sorted hex order (FD706661 follows
                // FED87000), while the integer keys still do, so code that relies on order should
                // go by the key.
                _cs.Add(2926, "$FD706661-6ABA-40ED-A141-98AC3E848008;esri;1; Simulated Orthophoto Camera projection with range of coordinate on the sphere");
                _cs.Add(2927, "$FB1D27CC-B10B-43C3-A33E-ED80EFBF7E64;esri;1; ellipsoid surface on sphere using 2-dimensional rectangular coordinate in spreadsheet");
                _cs.Add(2928, "$FCB322AC-4DBA-4243-BDB1-FDBF889E5C89;esri;1; Spherical sill with defined regions boundary");
                // The value for 2929 comes from calling eRBOVaylL with 784628 at run time. Unlike
                // its neighbours, its text cannot be read from this line, and nothing here ensures
                // it follows the four-part layout the literal entries share.
                _cs.Add(2929, AliasResources.KeyVerifier.eRBOVaylL(784628));
                _cs.Add(2930, "$FFCF26EC-B10B-47B0-A044-1A18E3DE22E5;esri;1; ellipsoid surface using 3-dimensional quat rectangular");
                // This is the last entry: 2932 is added directly after 2930, leaving 2931
                // unassigned. After a successful check this method has made 100 Add calls: 59 in
                // the run 2830–2888, 38 in 2891–2928 and 3 at the end.
                _cs.Add(2932, "$FEB2AA74-B10B-48AE-AC29-51EA8BF16B1B;esri;1; spheroid surface using other 3-dimensional coordinate");
            }
        }
    }
}
