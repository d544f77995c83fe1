// The projections that the registry (DRAROVEL_CSProjList.Init) names and no file of the kit holds: each one is
// registered under its code and name, and its maths is not here: projecting with it answers error 104
// (projection not available) and leaves the point as it was. Transverse Mercator, UTM and Mercator are in
// DRAROVEL_CSProjMercators.cs, Krovak in DRAROVEL_CSProjKrovak.cs.
namespace LorlaRel.NDK
{
  /// <summary>
  /// Every member here does the same thing for all the classes below, which add only a constructor.
  /// </summary>
  public abstract class DRAROVEL_CSProjNotHeld : DRAROVEL_CSProjAbstract
  {
    /// <summary>
    /// datumChanged runs once the flags are set, as in the projections that have formulas.
    /// </summary>
    protected DRAROVEL_CSProjNotHeld(int _epsg, string _wkt) : base(_epsg, _wkt) { FIsEllipsoid = true; FIsSpheroid = true; datumChanged(); }
    /// <summary>
    /// Activator.CreateInstance looks for a public constructor of the runtime type that takes (int,
    /// string). A subclass without one makes CreateCopy throw.
    /// </summary>
    public override DRAROVEL_CSProjAbstract CreateCopy() { return (DRAROVEL_CSProjAbstract)System.Activator.CreateInstance(GetType(), EPSG, WKT); }
    /// <summary>
    /// Only the error is set. The point passed by ref is not written.
    /// </summary>
    public override void Project3D_Ref(ref DRAROVEL_Point3D _coords) { FError = 104; }
    /// <summary>
    /// The inverse behaves the same way: error 104 is set and the coordinates stay as they were.
    /// </summary>
    public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords) { FError = 104; }
  }

  /// <summary>
  /// Each class from here on passes the code and WKT to the NotHeld constructor and adds no state.
  /// Copying, projecting and unprojecting with it therefore behave as in DRAROVEL_CSProjNotHeld.
  /// </summary>
  public class DRAROVEL_CSProjAiry : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjAiry(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjAitof : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjAitof(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjAlbers : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjAlbers(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjAugust : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjAugust(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjAzimuthalEquidistant : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjAzimuthalEquidistant(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjBipolarConic : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjBipolarConic(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjBoggsEumorphic : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjBoggsEumorphic(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjChamberlinTrimetric : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjChamberlinTrimetric(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjCollignon : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjCollignon(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjCrasterParabolic : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjCrasterParabolic(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjEquidistantTwoPoint : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjEquidistantTwoPoint(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjF16GRS : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjF16GRS(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjFlatPolarParabolic : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjFlatPolarParabolic(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjFlatPolarQuartic : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjFlatPolarQuartic(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjFlatPolarSine2 : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjFlatPolarSine2(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjGEOREF : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjGEOREF(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjGS48 : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjGS48(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjGS50 : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjGS50(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjGeocentric : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjGeocentric(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjGnomic : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjGnomic(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjGoodeHomolosine : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjGoodeHomolosine(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjHammer : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjHammer(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjHatano : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjHatano(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjHotineObliqueMercator : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjHotineObliqueMercator(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjHotineObliqueMercatorAzimuthCenter : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjHotineObliqueMercatorAzimuthCenter(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjHotineObliqueMercatorAzimuthNaturalOrigin : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjHotineObliqueMercatorAzimuthNaturalOrigin(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjHotineObliqueMercatorTwoPoint : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjHotineObliqueMercatorTwoPoint(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjInternationalMapWorldPolyconic : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjInternationalMapWorldPolyconic(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjLabordeMadagaskar : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjLabordeMadagaskar(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjLambert : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjLambert(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjLambertAzimuthalEqualArea : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjLambertAzimuthalEqualArea(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjLambertConformalConic : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjLambertConformalConic(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjLambertConformalConicWestOriented : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjLambertConformalConicWestOriented(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjLambertConformalConic_1SP : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjLambertConformalConic_1SP(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjLarrivee : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjLarrivee(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjLaskowski : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjLaskowski(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjLeeOblatedStereographic : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjLeeOblatedStereographic(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjLoximuthal : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjLoximuthal(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjMGRS : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjMGRS(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjMillerCylindrical : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjMillerCylindrical(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjMillerOblatedStereographic : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjMillerOblatedStereographic(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjModifiedStererographicsForAlaska : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjModifiedStererographicsForAlaska(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjMollweide : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjMollweide(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjNellHammer : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjNellHammer(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjNewZealandMapGrid : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjNewZealandMapGrid(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjNicolosiGlobular : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjNicolosiGlobular(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjOblatedEqualArea : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjOblatedEqualArea(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjObliqueCylindricalEqualAreaAzimuth : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjObliqueCylindricalEqualAreaAzimuth(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjObliqueCylindricalEqualAreaTwoPoint : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjObliqueCylindricalEqualAreaTwoPoint(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjObliqueStereographic : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjObliqueStereographic(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjOrthographic : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjOrthographic(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjPolarStereographic : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjPolarStereographic(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjPolarStereographic_B : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjPolarStereographic_B(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjPolarStereographic_C : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjPolarStereographic_C(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjPolyconicAmerican : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjPolyconicAmerican(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjPutnins_P2 : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjPutnins_P2(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjPutnins_P3 : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjPutnins_P3(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjPutnins_P3p : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjPutnins_P3p(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjRobinson : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjRobinson(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjStereographic : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjStereographic(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjSwissObliqueMercator : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjSwissObliqueMercator(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjUniversalPolarStereographic : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjUniversalPolarStereographic(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjVanDerGrinten_I : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjVanDerGrinten_I(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjVanDerGrinten_II : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjVanDerGrinten_II(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjVanDerGrinten_III : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjVanDerGrinten_III(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjVanDerGrinten_IV : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjVanDerGrinten_IV(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjWagner_II : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjWagner_II(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjWagner_III : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjWagner_III(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjWagner_IV : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjWagner_IV(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjWagner_V : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjWagner_V(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjWagner_VII : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjWagner_VII(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjWinkelTripel : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjWinkelTripel(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  public class DRAROVEL_CSProjWinkel_I : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjWinkel_I(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
  /// <summary>
  /// A new class added to this list needs the same public (int, string) constructor for CreateCopy
  /// to work.
  /// </summary>
  public class DRAROVEL_CSProjWinkel_II : DRAROVEL_CSProjNotHeld { public DRAROVEL_CSProjWinkel_II(int _epsg, string _wkt) : base(_epsg, _wkt) { } }
}
