/*
 * Fills a caller-supplied T_esriNamesMap with entries for integer codes from 2933 through 3064,
 * with some codes in that range skipped. Each code is paired with whatever eRBOVaylL returns for a
 * fixed integer key written beside it. The whole block runs only when eIyZVkxnm(14012) is true.
 * The class also declares two projection constants whose values double as the keys for codes 3041
 * and 3042, so that data is shared between the constants and the mapping.
 */
using System.Windows.Forms;

namespace LorlaRel.NDK
{
public static partial class __Global
{
    /// <summary>
    /// Besides naming a projection, this value is the lookup key passed to eRBOVaylL for code 3041
    /// in AddEsriNames2933To3064, so the two uses cannot be changed independently.
    /// </summary>
    public const int CSPROJ_Murdoch_II = 810050;
    /// <summary>
    /// Like CSPROJ_Murdoch_II, this value is also the key passed to eRBOVaylL for code 3042 in
    /// AddEsriNames2933To3064, so renumbering the constant changes what that map entry receives as
    /// well.
    /// </summary>
    public const int CSPROJ_Laskowski = 810092;

#region EPSG code mappings
    /// <summary>
    /// Being private, this can only be called from code inside the partial __Global class. The
    /// method returns nothing; its only effect is the Add calls on _cs. If the guard is false, _cs
    /// is never touched, so even a null map passes without error. If the guard is true, _cs must be
    /// non-null because Add is called on it. Calling the method twice on one map repeats every key,
    /// and the outcome then depends on how T_esriNamesMap.Add handles an existing key.
    /// </summary>
    private static void AddEsriNames2933To3064(T_esriNamesMap _cs)
    {
        // This one check gates every entry, so the map receives either the full set below or
        // nothing. No code is added on its own.
        if ((eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(14012)))
        {
            // Each line pairs one code with one lookup key, and eRBOVaylL is evaluated once per
            // line, in this order, as the method runs. The keys rise in step with the codes: 2933
            // takes 805818 and 2934 takes 805874. A new entry belongs where its code falls, with a
            // key that fits that order.
            _cs.Add(2933, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(805818)));
            _cs.Add(2934, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(805874)));
            _cs.Add(2935, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(805932)));
            _cs.Add(2936, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(805986)));
            _cs.Add(2937, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806040)));
            _cs.Add(2938, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806094)));
            _cs.Add(2939, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806148)));
            _cs.Add(2940, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806202)));
            _cs.Add(2941, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806256)));
            _cs.Add(2942, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806310)));
            _cs.Add(2943, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806372)));
            _cs.Add(2944, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806442)));
            _cs.Add(2945, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806496)));
            _cs.Add(2946, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806538)));
            _cs.Add(2947, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806580)));
            _cs.Add(2948, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806622)));
            _cs.Add(2949, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806664)));
            _cs.Add(2950, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806706)));
            _cs.Add(2951, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806748)));
            _cs.Add(2952, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806790)));
            _cs.Add(2953, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806834)));
            _cs.Add(2954, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806920)));
            _cs.Add(2955, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(806992)));
            _cs.Add(2956, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(807048)));
            _cs.Add(2957, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(807104)));
            _cs.Add(2958, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(807160)));
            _cs.Add(2959, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(807216)));
            _cs.Add(2960, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(807272)));
            _cs.Add(2961, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(807328)));
            _cs.Add(2962, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(807384)));
            // Code 2963 is skipped. The map gets no entry for it from this method, so a lookup of
            // 2963 finds nothing added here.
            _cs.Add(2964, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(807440)));
            _cs.Add(2965, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(807498)));
            _cs.Add(2966, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(807596)));
            _cs.Add(2967, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(807694)));
            _cs.Add(2968, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(807802)));
            _cs.Add(2969, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(807910)));
            _cs.Add(2970, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(807954)));
            _cs.Add(2971, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(807996)));
            _cs.Add(2972, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808032)));
            _cs.Add(2973, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808070)));
            // Code 2974 is skipped, so the entries jump from 2973 to 2975.
            _cs.Add(2975, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808112)));
            _cs.Add(2976, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808148)));
            _cs.Add(2977, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808188)));
            _cs.Add(2978, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808226)));
            _cs.Add(2979, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808274)));
            _cs.Add(2980, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808336)));
            _cs.Add(2981, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808380)));
            _cs.Add(2982, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808422)));
            // Codes 2983 through 2986 are skipped, so four codes in the range get no entry.
            _cs.Add(2987, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808478)));
            _cs.Add(2988, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808556)));
            // Codes 2989 and 2990 are skipped.
            _cs.Add(2991, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808584)));
            _cs.Add(2992, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808654)));
            _cs.Add(2993, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808744)));
            _cs.Add(2994, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808824)));
            _cs.Add(2995, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808924)));
            _cs.Add(2996, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(808964)));
            _cs.Add(2997, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809018)));
            _cs.Add(2998, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809058)));
            _cs.Add(2999, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809102)));
            _cs.Add(3000, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809148)));
            // Codes 3001 and 3002 are skipped.
            _cs.Add(3003, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809190)));
            _cs.Add(3004, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809232)));
            _cs.Add(3005, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809274)));
            // Codes 3006 through 3018 are skipped. From 3019 the codes rise by two (3021, 3023 and
            // so on up to 3031), then run consecutively again from 3032.
            _cs.Add(3019, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809338)));
            _cs.Add(3021, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809368)));
            _cs.Add(3023, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809398)));
            _cs.Add(3025, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809428)));
            _cs.Add(3027, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809458)));
            _cs.Add(3029, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809488)));
            _cs.Add(3031, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809518)));
            _cs.Add(3032, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809598)));
            _cs.Add(3033, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809700)));
            _cs.Add(3034, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809778)));
            _cs.Add(3035, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809808)));
            _cs.Add(3036, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809840)));
            _cs.Add(3037, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809882)));
            _cs.Add(3038, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809924)));
            _cs.Add(3039, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(809966)));
            _cs.Add(3040, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810008)));
            // The key here comes from the constant rather than a literal. Its value 810050 sits
            // between 810008 for 3040 and 810092 for 3042, matching the rising order of the
            // neighbouring keys.
            _cs.Add(3041, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(__Global.CSPROJ_Murdoch_II)));
            _cs.Add(3042, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(__Global.CSPROJ_Laskowski)));
            _cs.Add(3043, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810134)));
            _cs.Add(3044, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810176)));
            _cs.Add(3045, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810218)));
            _cs.Add(3046, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810260)));
            _cs.Add(3047, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810302)));
            _cs.Add(3048, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810344)));
            _cs.Add(3049, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810386)));
            _cs.Add(3050, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810428)));
            _cs.Add(3051, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810470)));
            // Codes 3052 and 3053 are skipped, so the entries jump from 3051 to 3054.
            _cs.Add(3054, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810512)));
            _cs.Add(3055, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810566)));
            _cs.Add(3056, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810620)));
            _cs.Add(3057, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810674)));
            // Code 3058 is skipped.
            _cs.Add(3059, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810720)));
            _cs.Add(3060, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810760)));
            _cs.Add(3061, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810816)));
            _cs.Add(3062, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810878)));
            _cs.Add(3063, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(810948)));
            // This is the last entry, with code 3064 paired with key 811016. Codes above 3064 are
            // not added by this method.
            _cs.Add(3064, (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(811016)));
        }
    }
#endregion

}
}
