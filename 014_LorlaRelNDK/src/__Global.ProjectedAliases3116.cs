/*
 * Registers a fixed table of name aliases on a projected coordinate system list. The private
 * static method _pe_list belongs to the partial __Global class. It first asks
 * eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm whether to skip the work entirely. Otherwise it
 * calls AddAlias once per entry, pairing a string fetched through eRBOVaylL with an integer code.
 * The method keeps no state of its own: everything it produces lands in the list passed in, so
 * that list must exist before the call, and code that reads the aliases has to run afterwards.
 */
using System.Windows.Forms;


namespace LorlaRel.NDK
{
    public static partial class __Global
    {
        /// <summary>
        /// Add PE aliases.
        /// Use http://epsg-registry.org/ 
        /// </summary>
        /// <param name="_cs">coordinate system instance</param>
        private static void _pe_list(
                                     DRAROVEL_CSProjectedCoordinateSystemList _cs
                                    )
        {
            // The guard runs before any alias is added, so a true result from eIyZVkxnm(14412)
            // returns with _cs untouched by this table, and there is no partial work to undo. _cs
            // itself is never checked for null, so a null list only shows up as a
            // NullReferenceException at the first AddAlias call, and only when the guard lets
            // execution through.
            if ( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(14412) )
                return ;                               
            // Every call has the same shape: -1 as the first argument, the text that eRBOVaylL
            // returns for a literal integer key, and the code the alias maps to. The order of the
            // lines is the order in which entries reach _cs. This first line hands the string
            // looked up under 1362228 to AddAlias together with code 3116.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1362228), 3116);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1362274), 3117);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1362316), 3118);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1362368), 3120);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1362442), 3121);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1362500), 3122);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1362560), 3123);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1362622), 3124);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1362682), 3125);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1362740), 3126); 
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1362788), 3127);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1362836), 3128);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1362884), 3129);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1362932), 3130);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1362980), 3131);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363028), 3132);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363076), 3133);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363124), 3134);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363172), 3135);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363220), 3136);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363268), 3137);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363316), 3138);
            // Codes ascend but are not contiguous: after 3138 the next is 3146, so 3139 to 3145
            // get no alias here. The lookup keys are literals, not computed from the codes. Adding
            // an entry therefore means writing one more call with both its key and its code
            // spelled out.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363364), 3146);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363430), 3147);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363496), 3150);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363562), 3151);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363628), 3153);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363702), 3154);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363756), 3155);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363810), 3156);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363864), 3157);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363920), 3158);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1363976), 3159);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364032), 3160);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364088), 3161);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364148), 3162);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364218), 3163);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364290), 3164);
            // The gaps between keys vary from line to line: 1364290 to 1364330 is 40, while
            // 1364330 to 1364374 is 44. A new key therefore cannot be derived from its neighbours.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364330), 3165);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364374), 3166);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364422), 3167);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364502), 3168);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364548), 3169);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364602), 3170);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364656), 3171);
            // 3172 and 3173 are skipped, and so is 3177 two lines below. Removing a line drops
            // only that one alias; no other entry depends on it.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364710), 3174);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364780), 3175);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364870), 3176);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364914), 3178);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1364972), 3179);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365030), 3180);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365088), 3181);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365146), 3182);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365204), 3183);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365262), 3184);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365320), 3185);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365378), 3186);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365436), 3187);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365494), 3188);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365552), 3189);
            // 3200 is followed directly by 3294, the widest jump in the table. The key step here
            // is 28, from 1365610 to 1365638, smaller than the steps around it.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365610), 3200);        
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365638), 3294);
            // 3302 is skipped between 3301 and 3303. From 3303 the codes run without a break up to
            // 3313.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365718), 3301);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365790), 3303);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365844), 3304);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365894), 3305);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365944), 3306);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1365996), 3307);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1366054), 3308);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1366098), 3309);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1366166), 3310);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1366234), 3311);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1366312), 3312);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1366358), 3313);
                        
            // The blank line before this call only groups the entries visually; the method treats
            // the calls before and after it alike. Codes resume at 3328, so nothing between 3314
            // and 3327 is registered.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1366406), 3328);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1366470), 3329);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1366554), 3330);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1366638), 3331);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1366722), 3332);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1366806), 3333);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1366872), 3334);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1366938), 3335);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1367004), 3336);
            // 3337 is skipped, and 3338 stands alone before the next group starting at 3346.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1367066), 3338);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1367114), 3346);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1367160), 3347);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1367232), 3348);
            // 3355 is followed by 3358. From 3358 to 3365 the codes run without a break.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1367314), 3355);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1367390), 3358);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1367492), 3359);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1367604), 3360);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1367706), 3361);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1367828), 3362);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1367938), 3363);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1368058), 3364);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1368168), 3365);
            // The table ends with four consecutive codes, 3370 to 3373. Any value AddAlias returns
            // is discarded on every line, so whatever it does with a duplicate or rejected entry
            // is not checked here, and execution simply moves on to the next call.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1368288), 3370);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1368334), 3371);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1368380), 3372);
            // After this last call the method returns nothing and reports no count, so callers see
            // the outcome only through the contents of _cs.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1368426), 3373);                                    
        }
    }
}
