/*
 * Fills a projected coordinate system list with extra alias names, one call per target code
 * between 26870 and 26996. A single guard at the start can skip the whole registration. Otherwise
 * the method makes 100 AddAlias calls in a fixed sequence, each pairing a string fetched from
 * StringStore by numeric key with an integer code. The calls share no state besides the list
 * passed in, so their order matters only as far as AddAlias itself treats order. The codes in the
 * range are not all covered, and the gaps are noted where they occur.
 */
using Protection;

namespace LorlaRel.NDK {
    /// <summary>
    /// Global helper routines.
    /// </summary>
    public static partial class __Global {

        /// <summary>
        /// Registers additional alias names of projected coordinate systems.
        /// </summary>
        private static void AddProjectedAliases26870To26996(DRAROVEL_CSProjectedCoordinateSystemList list) {
            // When StringStore.Check(14460) returns true, the method exits before touching the
            // list, so no alias is added at all. Registration runs only when it returns false, and
            // in that case a null list throws NullReferenceException at the first AddAlias call
            // below.
            if (StringStore.Check(14460))
                return;

            // Every call has the same shape: the first argument is always -1, the second is the
            // alias text looked up by key, and the third is the code it attaches to. Here the text
            // stored under key 1447876 becomes an alias for 26870. The next call jumps straight to
            // 26891, so 26871 to 26890 get nothing from this method.
            list.AddAlias(-1, StringStore.Get(1447876), 26870);
            list.AddAlias(-1, StringStore.Get(1448006), 26891);
            list.AddAlias(-1, StringStore.Get(1448050), 26892);
            list.AddAlias(-1, StringStore.Get(1448094), 26893);
            list.AddAlias(-1, StringStore.Get(1448138), 26894);
            list.AddAlias(-1, StringStore.Get(1448182), 26895);
            list.AddAlias(-1, StringStore.Get(1448226), 26896);
            list.AddAlias(-1, StringStore.Get(1448270), 26897);
            list.AddAlias(-1, StringStore.Get(1448314), 26898);
            list.AddAlias(-1, StringStore.Get(1448356), 26899);
            // No call targets 26900, so after 26899 the sequence resumes at 26901. The lookup keys
            // keep rising in the same order as the codes.
            list.AddAlias(-1, StringStore.Get(1448398), 26901);
            list.AddAlias(-1, StringStore.Get(1448442), 26902);
            list.AddAlias(-1, StringStore.Get(1448486), 26903);
            list.AddAlias(-1, StringStore.Get(1448530), 26904);
            list.AddAlias(-1, StringStore.Get(1448574), 26905);
            list.AddAlias(-1, StringStore.Get(1448618), 26906);
            list.AddAlias(-1, StringStore.Get(1448662), 26907);
            list.AddAlias(-1, StringStore.Get(1448706), 26908);
            list.AddAlias(-1, StringStore.Get(1448750), 26909);
            list.AddAlias(-1, StringStore.Get(1448794), 26910);
            list.AddAlias(-1, StringStore.Get(1448840), 26911);
            list.AddAlias(-1, StringStore.Get(1448886), 26912);
            list.AddAlias(-1, StringStore.Get(1448932), 26913);
            list.AddAlias(-1, StringStore.Get(1448978), 26914);
            list.AddAlias(-1, StringStore.Get(1449024), 26915);
            list.AddAlias(-1, StringStore.Get(1449070), 26916);
            list.AddAlias(-1, StringStore.Get(1449116), 26917);
            list.AddAlias(-1, StringStore.Get(1449162), 26918);
            list.AddAlias(-1, StringStore.Get(1449208), 26919);
            list.AddAlias(-1, StringStore.Get(1449254), 26920);
            list.AddAlias(-1, StringStore.Get(1449300), 26921);
            list.AddAlias(-1, StringStore.Get(1449346), 26922);
            list.AddAlias(-1, StringStore.Get(1449392), 26923);
            // Codes 26924 through 26928 are skipped, and the sequence continues at 26929 with key
            // 1449438.
            list.AddAlias(-1, StringStore.Get(1449438), 26929);
            list.AddAlias(-1, StringStore.Get(1449526), 26930);
            list.AddAlias(-1, StringStore.Get(1449614), 26931);
            list.AddAlias(-1, StringStore.Get(1449694), 26932);
            list.AddAlias(-1, StringStore.Get(1449774), 26933);
            list.AddAlias(-1, StringStore.Get(1449854), 26934);
            list.AddAlias(-1, StringStore.Get(1449934), 26935);
            list.AddAlias(-1, StringStore.Get(1450014), 26936);
            list.AddAlias(-1, StringStore.Get(1450094), 26937);
            list.AddAlias(-1, StringStore.Get(1450174), 26938);
            list.AddAlias(-1, StringStore.Get(1450254), 26939);
            list.AddAlias(-1, StringStore.Get(1450334), 26940);
            list.AddAlias(-1, StringStore.Get(1450416), 26941);
            list.AddAlias(-1, StringStore.Get(1450504), 26942);
            list.AddAlias(-1, StringStore.Get(1450594), 26943);
            list.AddAlias(-1, StringStore.Get(1450686), 26944);
            list.AddAlias(-1, StringStore.Get(1450776), 26945);
            list.AddAlias(-1, StringStore.Get(1450864), 26946);
            // This method registers no alias for 26947, so 26946 is followed directly by 26948.
            list.AddAlias(-1, StringStore.Get(1450954), 26948);
            list.AddAlias(-1, StringStore.Get(1451042), 26949);
            list.AddAlias(-1, StringStore.Get(1451136), 26950);
            list.AddAlias(-1, StringStore.Get(1451224), 26951);
            list.AddAlias(-1, StringStore.Get(1451316), 26952);
            list.AddAlias(-1, StringStore.Get(1451408), 26953);
            list.AddAlias(-1, StringStore.Get(1451500), 26954);
            list.AddAlias(-1, StringStore.Get(1451596), 26955);
            list.AddAlias(-1, StringStore.Get(1451688), 26956);
            list.AddAlias(-1, StringStore.Get(1451774), 26957);
            list.AddAlias(-1, StringStore.Get(1451854), 26958);
            list.AddAlias(-1, StringStore.Get(1451942), 26959);
            list.AddAlias(-1, StringStore.Get(1452030), 26960);
            list.AddAlias(-1, StringStore.Get(1452120), 26961);
            list.AddAlias(-1, StringStore.Get(1452200), 26962);
            list.AddAlias(-1, StringStore.Get(1452280), 26963);
            list.AddAlias(-1, StringStore.Get(1452360), 26964);
            list.AddAlias(-1, StringStore.Get(1452440), 26965);
            list.AddAlias(-1, StringStore.Get(1452520), 26966);
            list.AddAlias(-1, StringStore.Get(1452608), 26967);
            list.AddAlias(-1, StringStore.Get(1452696), 26968);
            list.AddAlias(-1, StringStore.Get(1452780), 26969);
            list.AddAlias(-1, StringStore.Get(1452870), 26970);
            list.AddAlias(-1, StringStore.Get(1452954), 26971);
            list.AddAlias(-1, StringStore.Get(1453044), 26972);
            list.AddAlias(-1, StringStore.Get(1453134), 26973);
            list.AddAlias(-1, StringStore.Get(1453222), 26974);
            list.AddAlias(-1, StringStore.Get(1453310), 26975);
            list.AddAlias(-1, StringStore.Get(1453394), 26976);
            list.AddAlias(-1, StringStore.Get(1453478), 26977);
            list.AddAlias(-1, StringStore.Get(1453566), 26978);
            list.AddAlias(-1, StringStore.Get(1453654), 26979);
            list.AddAlias(-1, StringStore.Get(1453746), 26980);
            list.AddAlias(-1, StringStore.Get(1453838), 26981);
            list.AddAlias(-1, StringStore.Get(1453932), 26982);
            list.AddAlias(-1, StringStore.Get(1454026), 26983);
            list.AddAlias(-1, StringStore.Get(1454110), 26984);
            list.AddAlias(-1, StringStore.Get(1454194), 26985);
            list.AddAlias(-1, StringStore.Get(1454274), 26986);
            list.AddAlias(-1, StringStore.Get(1454382), 26987);
            list.AddAlias(-1, StringStore.Get(1454486), 26988);
            list.AddAlias(-1, StringStore.Get(1454578), 26989);
            list.AddAlias(-1, StringStore.Get(1454674), 26990);
            list.AddAlias(-1, StringStore.Get(1454766), 26991);
            list.AddAlias(-1, StringStore.Get(1454860), 26992);
            list.AddAlias(-1, StringStore.Get(1454958), 26993);
            list.AddAlias(-1, StringStore.Get(1455052), 26994);
            list.AddAlias(-1, StringStore.Get(1455148), 26995);
            // The final call registers code 26996, the top of the range in the method name.
            // Nothing is returned, so callers see the result only through the aliases now held by
            // the list.
            list.AddAlias(-1, StringStore.Get(1455244), 26996);
        }
    }
}
