// ReSharper disable UnusedMember.Local
// ReSharper disable UnusedParameter.Local
// ReSharper disable UnassignedField.Compiler
// ReSharper disable UnusedMember.Global
// ReSharper disable UnusedParameter.Global
// ReSharper disable FieldCanBeMadeReadOnly.Global
// ReSharper disable UnassignedField.Global
// ReSharper disable RedundantNameQualifier
namespace LorlaRel.NDK {
#pragma warning disable 1591
public static partial class __Global
{
    /// <summary>
    /// Registers a fixed set of projected coordinate system aliases on the given list, each one
    /// pairing a decimal string with the integer code it spells, so "20356" goes with 20356.
    /// Nothing is registered unless RuntimeSupport.Helper.IsEnabled(14448) returns true. When it
    /// does, the calls run in ascending code order from 20356 to 23843, the two bounds named in the
    /// method's own name. The codes are not a continuous run, so a code inside that range with no
    /// call here gets no alias from this method. Every call passes -1 as the first argument to
    /// AddAlias.
    /// </summary>
    private static void AddProjectedAliases_20356_23843(DRAROVEL_CSProjectedCoordinateSystemList _cs)
    {
        // This single check gates the whole method. When it returns false the method returns
        // without touching _cs, so callers cannot assume any of these aliases exist afterwards.
        // The check happens once, before any call, so it is never the case that only some of the
        // aliases are added because of it.
        if (RuntimeSupport.Helper.IsEnabled(14448))
        {
            // Each call uses the same pattern: -1, then the code as a string, then the same code
            // as an int. When adding a line, keep the string and the integer identical, since
            // nothing here checks that they match. For example, a mistyped "20358" paired with
            // 20359 would be passed to AddAlias unchanged.
            _cs.AddAlias(-1, "20356", 20356);
            _cs.AddAlias(-1, "20357", 20357);
            _cs.AddAlias(-1, "20358", 20358);
            // The listed codes jump from 20358 to 20499 here. Codes in between are not registered
            // by this method.
            _cs.AddAlias(-1, "20499", 20499);
            _cs.AddAlias(-1, "20790", 20790);
            _cs.AddAlias(-1, "21292", 21292);
            _cs.AddAlias(-1, "21413", 21413);
            _cs.AddAlias(-1, "21414", 21414);
            _cs.AddAlias(-1, "21415", 21415);
            _cs.AddAlias(-1, "21416", 21416);
            _cs.AddAlias(-1, "21417", 21417);
            _cs.AddAlias(-1, "21418", 21418);
            _cs.AddAlias(-1, "21419", 21419);
            _cs.AddAlias(-1, "21420", 21420);
            _cs.AddAlias(-1, "21421", 21421);
            _cs.AddAlias(-1, "21422", 21422);
            _cs.AddAlias(-1, "21423", 21423);
            _cs.AddAlias(-1, "21473", 21473);
            _cs.AddAlias(-1, "21474", 21474);
            _cs.AddAlias(-1, "21475", 21475);
            _cs.AddAlias(-1, "21476", 21476);
            _cs.AddAlias(-1, "21477", 21477);
            _cs.AddAlias(-1, "21478", 21478);
            _cs.AddAlias(-1, "21479", 21479);
            _cs.AddAlias(-1, "21480", 21480);
            _cs.AddAlias(-1, "21481", 21481);
            _cs.AddAlias(-1, "21482", 21482);
            _cs.AddAlias(-1, "21483", 21483);
            // After 21483 the next code is 21500. The 21484 to 21499 span is skipped entirely.
            _cs.AddAlias(-1, "21500", 21500);
            _cs.AddAlias(-1, "21782", 21782);
            _cs.AddAlias(-1, "21817", 21817);
            _cs.AddAlias(-1, "21818", 21818);
            _cs.AddAlias(-1, "21891", 21891);
            _cs.AddAlias(-1, "21892", 21892);
            _cs.AddAlias(-1, "21893", 21893);
            _cs.AddAlias(-1, "21894", 21894);
            _cs.AddAlias(-1, "21896", 21896);
            _cs.AddAlias(-1, "21897", 21897);
            _cs.AddAlias(-1, "21898", 21898);
            _cs.AddAlias(-1, "21899", 21899);
            _cs.AddAlias(-1, "22171", 22171);
            _cs.AddAlias(-1, "22172", 22172);
            _cs.AddAlias(-1, "22173", 22173);
            _cs.AddAlias(-1, "22174", 22174);
            _cs.AddAlias(-1, "22175", 22175);
            _cs.AddAlias(-1, "22176", 22176);
            _cs.AddAlias(-1, "22177", 22177);
            _cs.AddAlias(-1, "22181", 22181);
            _cs.AddAlias(-1, "22182", 22182);
            _cs.AddAlias(-1, "22183", 22183);
            _cs.AddAlias(-1, "22184", 22184);
            _cs.AddAlias(-1, "22185", 22185);
            _cs.AddAlias(-1, "22186", 22186);
            _cs.AddAlias(-1, "22187", 22187);
            _cs.AddAlias(-1, "22191", 22191);
            _cs.AddAlias(-1, "22192", 22192);
            _cs.AddAlias(-1, "22193", 22193);
            _cs.AddAlias(-1, "22194", 22194);
            _cs.AddAlias(-1, "22195", 22195);
            _cs.AddAlias(-1, "22196", 22196);
            _cs.AddAlias(-1, "22197", 22197);
            _cs.AddAlias(-1, "22391", 22391);
            _cs.AddAlias(-1, "22392", 22392);
            _cs.AddAlias(-1, "22521", 22521);
            _cs.AddAlias(-1, "22522", 22522);
            _cs.AddAlias(-1, "22523", 22523);
            _cs.AddAlias(-1, "22524", 22524);
            _cs.AddAlias(-1, "22525", 22525);
            // Codes jump from 22525 to 22991 here. The 22991 to 22994 block is followed right away
            // by a separate run starting at 23028.
            _cs.AddAlias(-1, "22991", 22991);
            _cs.AddAlias(-1, "22992", 22992);
            _cs.AddAlias(-1, "22993", 22993);
            _cs.AddAlias(-1, "22994", 22994);
            _cs.AddAlias(-1, "23028", 23028);
            _cs.AddAlias(-1, "23029", 23029);
            _cs.AddAlias(-1, "23030", 23030);
            _cs.AddAlias(-1, "23031", 23031);
            _cs.AddAlias(-1, "23032", 23032);
            _cs.AddAlias(-1, "23033", 23033);
            _cs.AddAlias(-1, "23034", 23034);
            _cs.AddAlias(-1, "23035", 23035);
            _cs.AddAlias(-1, "23036", 23036);
            _cs.AddAlias(-1, "23037", 23037);
            _cs.AddAlias(-1, "23038", 23038);
            _cs.AddAlias(-1, "23090", 23090);
            _cs.AddAlias(-1, "23095", 23095);
            // 23700 stands alone between 23095 and the 23830 run. Keep it in place so the calls
            // stay in ascending order.
            _cs.AddAlias(-1, "23700", 23700);
            _cs.AddAlias(-1, "23830", 23830);
            _cs.AddAlias(-1, "23831", 23831);
            _cs.AddAlias(-1, "23832", 23832);
            _cs.AddAlias(-1, "23833", 23833);
            _cs.AddAlias(-1, "23834", 23834);
            _cs.AddAlias(-1, "23835", 23835);
            _cs.AddAlias(-1, "23836", 23836);
            _cs.AddAlias(-1, "23837", 23837);
            _cs.AddAlias(-1, "23838", 23838);
            _cs.AddAlias(-1, "23839", 23839);
            _cs.AddAlias(-1, "23840", 23840);
            _cs.AddAlias(-1, "23841", 23841);
            _cs.AddAlias(-1, "23842", 23842);
            // 23843 is the last code and matches the upper bound in the method's name. A code
            // added past it would fall outside the range that name states.
            _cs.AddAlias(-1, "23843", 23843);
        }
    }
}
}
// ReSharper restore FieldCanBeMadeReadOnly.Global
// ReSharper restore UnusedParameter.Global
// ReSharper restore UnusedMember.Global
// ReSharper restore UnusedParameter.Local
// ReSharper restore UnusedMember.Local
// ReSharper restore RedundantNameQualifier
#pragma warning restore 1591
