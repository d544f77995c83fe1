/*
 * Fills a coordinate-system list with one hundred rows whose first argument runs from 4644 to 4646
 * and then from 4657 to 4753 with no gaps. Each row's name is not written here as a literal; it is
 * fetched during the call through ProtectedStrings.Resolver.GetString, using that row's own
 * integer key. The whole batch depends on one earlier call to ProtectedStrings.Resolver.Check.
 * When that call returns true, the list is left exactly as it was passed in. The only state
 * involved is the list that is handed in and the constant declared beside the method, which one
 * row uses in place of a literal final argument.
 */
namespace LorlaRel.NDK
{
    public static partial class __Global
    {
        /// <summary>
        /// Passed as the final argument of the 4682 row only; every other row passes a literal
        /// there. Because it is a public const, C# copies its value into any assembly that reads it
        /// when that assembly is built, so a change here reaches such code only after it is
        /// rebuilt.
        /// </summary>
        public const int CSPROJ_Krovak_North_Oriented = 1041; 

        /// <summary>
        /// Returns nothing and adds rows to the list it is given, in ascending order of first
        /// argument. The method makes no null check on _cs. Running it twice would call Add again
        /// with the same first arguments, and the list's own Add decides what happens to a repeat.
        /// </summary>
        private static void AddGeographicCoordinateSystems4644(global::LorlaRel.NDK.DRAROVEL_CSGeographicCoordinateSystemList _cs)
        {
            // The check runs once, before any row is added. A true result skips all one hundred
            // Add calls, and a false result runs all of them. Only an exception thrown part way
            // through, from GetString or Add, could leave the list with some of the rows.
            if (ProtectedStrings.Resolver.Check(13880))
            {
            }
            else
            {
                // Every row passes the same fourth, fifth and sixth arguments: 8901, 9122 and
                // true. Only the first, second, third and seventh arguments vary. In most rows the
                // third argument equals the first plus 2000, as here: 4644 + 2000 = 6644.
                _cs.Add(4644, ProtectedStrings.Resolver.GetString(640572), 6644, 8901, 9122, true, 2823);
                _cs.Add(4645, ProtectedStrings.Resolver.GetString(640600), 6645, 8901, 9122, true, 1174);
                _cs.Add(4646, ProtectedStrings.Resolver.GetString(640622), 6646, 8901, 9122, true, 2807);
                // The first argument jumps from 4646 to 4657, so codes 4647 to 4656 get no row in
                // this method. From this row to the end, the codes rise by one each time up to
                // 4753.
                _cs.Add(4657, ProtectedStrings.Resolver.GetString(640652), 6657, 8901, 9122, true, 3262);
                // This row shares the final argument 3262 with the row above it. Final arguments
                // are not unique in this list: 2889 appears for 4672 and 4673, and 1138 for 4676
                // through 4678.
                _cs.Add(4658, ProtectedStrings.Resolver.GetString(640684), 6658, 8901, 9122, true, 3262);
                _cs.Add(4659, ProtectedStrings.Resolver.GetString(640712), 6659, 8901, 9122, true, 1120);
                _cs.Add(4660, ProtectedStrings.Resolver.GetString(640726), 6660, 8901, 9122, true, 2869);
                _cs.Add(4661, ProtectedStrings.Resolver.GetString(640750), 6661, 8901, 9122, true, 1139);
                // This is one of two rows that break the plus-2000 pattern. 4662 + 2000 would give
                // 6662, but 6634 is passed. A bulk edit that assumes the pattern would change this
                // row.
                _cs.Add(4662, ProtectedStrings.Resolver.GetString(640764), 6634, 8901, 9122, true, 2822);
                _cs.Add(4663, ProtectedStrings.Resolver.GetString(640804), 6663, 8901, 9122, true, 1314);
                _cs.Add(4664, ProtectedStrings.Resolver.GetString(640840), 6664, 8901, 9122, true, 1345);
                _cs.Add(4665, ProtectedStrings.Resolver.GetString(640884), 6665, 8901, 9122, true, 1301);
                _cs.Add(4666, ProtectedStrings.Resolver.GetString(640926), 6666, 8901, 9122, true, 1294);
                _cs.Add(4667, ProtectedStrings.Resolver.GetString(640952), 6667, 8901, 9122, true, 2876);
                _cs.Add(4668, ProtectedStrings.Resolver.GetString(640970), 6668, 8901, 9122, true, 1297);
                // This is the other row that breaks the pattern: 4669 is paired with 6126, not
                // 6669.
                _cs.Add(4669, ProtectedStrings.Resolver.GetString(640982), 6126, 8901, 9122, true, 1145);
                _cs.Add(4670, ProtectedStrings.Resolver.GetString(640996), 6670, 8901, 9122, true, 3343);
                _cs.Add(4671, ProtectedStrings.Resolver.GetString(641010), 6671, 8901, 9122, true, 1365);
                _cs.Add(4672, ProtectedStrings.Resolver.GetString(641036), 6672, 8901, 9122, true, 2889);
                _cs.Add(4673, ProtectedStrings.Resolver.GetString(641080), 6673, 8901, 9122, true, 2889);
                _cs.Add(4674, ProtectedStrings.Resolver.GetString(641124), 6674, 8901, 9122, true, 3418);
                _cs.Add(4675, ProtectedStrings.Resolver.GetString(641150), 6675, 8901, 9122, true, 3255);
                _cs.Add(4676, ProtectedStrings.Resolver.GetString(641172), 6676, 8901, 9122, true, 1138);
                _cs.Add(4677, ProtectedStrings.Resolver.GetString(641204), 6677, 8901, 9122, true, 1138);
                _cs.Add(4678, ProtectedStrings.Resolver.GetString(641224), 6678, 8901, 9122, true, 1138);
                _cs.Add(4679, ProtectedStrings.Resolver.GetString(641244), 6679, 8901, 9122, true, 2967);
                _cs.Add(4680, ProtectedStrings.Resolver.GetString(641268), 6680, 8901, 9122, true, 2968);
                _cs.Add(4681, ProtectedStrings.Resolver.GetString(641302), 6681, 8901, 9122, true, 1157);
                // This is the only row whose final argument is the named constant, which equals
                // 1041. Swapping it for a literal keeps the same behaviour only while that
                // constant stays 1041.
                _cs.Add(4682, ProtectedStrings.Resolver.GetString(641336), 6682, 8901, 9122, true, CSPROJ_Krovak_North_Oriented);
                _cs.Add(4683, ProtectedStrings.Resolver.GetString(641362), 6683, 8901, 9122, true, 1190);
                _cs.Add(4684, ProtectedStrings.Resolver.GetString(641376), 6684, 8901, 9122, true, 3274);
                _cs.Add(4685, ProtectedStrings.Resolver.GetString(641396), 6685, 8901, 9122, true, 1259);
                _cs.Add(4686, ProtectedStrings.Resolver.GetString(641418), 6686, 8901, 9122, true, 1070);
                _cs.Add(4687, ProtectedStrings.Resolver.GetString(641446), 6687, 8901, 9122, true, 1098);
                _cs.Add(4688, ProtectedStrings.Resolver.GetString(641458), 6688, 8901, 9122, true, 3133);
                _cs.Add(4689, ProtectedStrings.Resolver.GetString(641484), 6689, 8901, 9122, true, 3130);
                _cs.Add(4690, ProtectedStrings.Resolver.GetString(641514), 6690, 8901, 9122, true, 3124);
                _cs.Add(4691, ProtectedStrings.Resolver.GetString(641536), 6691, 8901, 9122, true, 3125);
                _cs.Add(4692, ProtectedStrings.Resolver.GetString(641558), 6692, 8901, 9122, true, 3126);
                _cs.Add(4693, ProtectedStrings.Resolver.GetString(641582), 6693, 8901, 9122, true, 2362);
                _cs.Add(4694, ProtectedStrings.Resolver.GetString(641614), 6694, 8901, 9122, true, 1033);
                _cs.Add(4695, ProtectedStrings.Resolver.GetString(641636), 6695, 8901, 9122, true, 3147);
                _cs.Add(4696, ProtectedStrings.Resolver.GetString(641664), 6696, 8901, 9122, true, 3148);
                _cs.Add(4697, ProtectedStrings.Resolver.GetString(641688), 6697, 8901, 9122, true, 3149);
                _cs.Add(4698, ProtectedStrings.Resolver.GetString(641746), 6698, 8901, 9122, true, 2816);
                _cs.Add(4699, ProtectedStrings.Resolver.GetString(641786), 6699, 8901, 9122, true, 3209);
                _cs.Add(4700, ProtectedStrings.Resolver.GetString(641816), 6700, 8901, 9122, true, 3277);
                _cs.Add(4701, ProtectedStrings.Resolver.GetString(641848), 6701, 8901, 9122, true, 3171);
                // This row has the same final argument, 1157, as the 4681 row. Repeated final
                // values need not sit next to each other, so a search by final value can match
                // rows that are far apart.
                _cs.Add(4702, ProtectedStrings.Resolver.GetString(641870), 6702, 8901, 9122, true, 1157);
                _cs.Add(4703, ProtectedStrings.Resolver.GetString(641904), 6703, 8901, 9122, true, 1318);
                _cs.Add(4704, ProtectedStrings.Resolver.GetString(641928), 6704, 8901, 9122, true, 3179);
                _cs.Add(4705, ProtectedStrings.Resolver.GetString(641958), 6705, 8901, 9122, true, 3180);
                _cs.Add(4706, ProtectedStrings.Resolver.GetString(641990), 6706, 8901, 9122, true, 2341);
                _cs.Add(4707, ProtectedStrings.Resolver.GetString(642048), 6707, 8901, 9122, true, 3181);
                _cs.Add(4708, ProtectedStrings.Resolver.GetString(642084), 6708, 8901, 9122, true, 1069);
                _cs.Add(4709, ProtectedStrings.Resolver.GetString(642124), 6709, 8901, 9122, true, 3200);
                _cs.Add(4710, ProtectedStrings.Resolver.GetString(642154), 6710, 8901, 9122, true, 3183);
                _cs.Add(4711, ProtectedStrings.Resolver.GetString(642186), 6711, 8901, 9122, true, 1872);
                _cs.Add(4712, ProtectedStrings.Resolver.GetString(642226), 6712, 8901, 9122, true, 3182);
                _cs.Add(4713, ProtectedStrings.Resolver.GetString(642272), 6713, 8901, 9122, true, 1081);
                _cs.Add(4714, ProtectedStrings.Resolver.GetString(642314), 6714, 8901, 9122, true, 3193);
                _cs.Add(4715, ProtectedStrings.Resolver.GetString(642334), 6715, 8901, 9122, true, 3205);
                _cs.Add(4716, ProtectedStrings.Resolver.GetString(642368), 6716, 8901, 9122, true, 3196);
                _cs.Add(4717, ProtectedStrings.Resolver.GetString(642412), 6717, 8901, 9122, true, 3206);
                _cs.Add(4718, ProtectedStrings.Resolver.GetString(642444), 6718, 8901, 9122, true, 1213);
                _cs.Add(4719, ProtectedStrings.Resolver.GetString(642472), 6719, 8901, 9122, true, 3188);
                _cs.Add(4720, ProtectedStrings.Resolver.GetString(642512), 6720, 8901, 9122, true, 1094);
                _cs.Add(4721, ProtectedStrings.Resolver.GetString(642534), 6721, 8901, 9122, true, 3398);
                _cs.Add(4722, ProtectedStrings.Resolver.GetString(642556), 6722, 8901, 9122, true, 3529);
                _cs.Add(4723, ProtectedStrings.Resolver.GetString(642596), 6723, 8901, 9122, true, 3185);
                _cs.Add(4724, ProtectedStrings.Resolver.GetString(642612), 6724, 8901, 9122, true, 3189);
                _cs.Add(4725, ProtectedStrings.Resolver.GetString(642650), 6725, 8901, 9122, true, 3201);
                _cs.Add(4726, ProtectedStrings.Resolver.GetString(642694), 6726, 8901, 9122, true, 3186);
                _cs.Add(4727, ProtectedStrings.Resolver.GetString(642710), 6727, 8901, 9122, true, 3202);
                _cs.Add(4728, ProtectedStrings.Resolver.GetString(642736), 6728, 8901, 9122, true, 3873);
                _cs.Add(4729, ProtectedStrings.Resolver.GetString(642786), 6729, 8901, 9122, true, 3208);
                _cs.Add(4730, ProtectedStrings.Resolver.GetString(642816), 6730, 8901, 9122, true, 3194);
                _cs.Add(4731, ProtectedStrings.Resolver.GetString(642840), 6731, 8901, 9122, true, 3195);
                _cs.Add(4732, ProtectedStrings.Resolver.GetString(642872), 6732, 8901, 9122, true, 3191);
                _cs.Add(4733, ProtectedStrings.Resolver.GetString(642918), 6733, 8901, 9122, true, 3190);
                _cs.Add(4734, ProtectedStrings.Resolver.GetString(642954), 6734, 8901, 9122, true, 3184);
                _cs.Add(4735, ProtectedStrings.Resolver.GetString(642982), 6735, 8901, 9122, true, 3192);
                _cs.Add(4736, ProtectedStrings.Resolver.GetString(643008), 6736, 8901, 9122, true, 3204);
                _cs.Add(4737, ProtectedStrings.Resolver.GetString(643044), 6737, 8901, 9122, true, 1135);
                // This row and the next both pass 1118 as their final argument, just as the 4676
                // to 4678 rows all pass 1138.
                _cs.Add(4738, ProtectedStrings.Resolver.GetString(643068), 6738, 8901, 9122, true, 1118);
                _cs.Add(4739, ProtectedStrings.Resolver.GetString(643100), 6739, 8901, 9122, true, 1118);
                _cs.Add(4740, ProtectedStrings.Resolver.GetString(643138), 6740, 8901, 9122, true, 1262);
                _cs.Add(4741, ProtectedStrings.Resolver.GetString(643152), 6741, 8901, 9122, true, 3248);
                _cs.Add(4742, ProtectedStrings.Resolver.GetString(643164), 6742, 8901, 9122, true, 1151);
                _cs.Add(4743, ProtectedStrings.Resolver.GetString(643182), 6743, 8901, 9122, true, 3625);
                _cs.Add(4744, ProtectedStrings.Resolver.GetString(643210), 6744, 8901, 9122, true, 3390);
                // This row and the next use the final arguments 2545 and 2544, which run in the
                // opposite order to their first arguments, 4745 and 4746.
                _cs.Add(4745, ProtectedStrings.Resolver.GetString(643238), 6745, 8901, 9122, true, 2545);
                _cs.Add(4746, ProtectedStrings.Resolver.GetString(643252), 6746, 8901, 9122, true, 2544);
                _cs.Add(4747, ProtectedStrings.Resolver.GetString(643266), 6747, 8901, 9122, true, 1107);
                _cs.Add(4748, ProtectedStrings.Resolver.GetString(643278), 6748, 8901, 9122, true, 3401);
                // The final argument 1174 repeats the one used by the 4645 row near the top of the
                // method.
                _cs.Add(4749, ProtectedStrings.Resolver.GetString(643312), 6749, 8901, 9122, true, 1174);
                _cs.Add(4750, ProtectedStrings.Resolver.GetString(643334), 6750, 8901, 9122, true, 2813);
                _cs.Add(4751, ProtectedStrings.Resolver.GetString(643358), 6751, 8901, 9122, true, 1309);
                _cs.Add(4752, ProtectedStrings.Resolver.GetString(643382), 6752, 8901, 9122, true, 3195);
                // This is the last row. Its final argument, 3248, also appears on the 4741 row,
                // and 3195 on the row above repeats the 4731 row. A row added after this one keeps
                // the ascending order only if its first argument is above 4753.
                _cs.Add(4753, ProtectedStrings.Resolver.GetString(643414), 6753, 8901, 9122, true, 3248);
            }
        }
    }
}
