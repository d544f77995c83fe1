/*
 * Turns a numeric projection selector and a set of loose projection parameters into a prepared
 * projected coordinate system. A switch on the selector picks a method code and a resource-string
 * name, asks the global coordinate system list for that code's default parameter block, and
 * overwrites the relevant fields with caller values passed through GetDegreesRad or GetDegrees.
 * Selectors -1 and 32767 hand the work to projectionFromCode instead. A final name is then chosen,
 * either from the caller's name or from the method name plus the geographic system's WKT, and
 * everything goes to Prepare. Unsupported selectors and method codes below zero yield null.
 */
using System.Text;
using LorlaRel.RTL;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	public partial class DRAROVEL_LayerTIFF : DRAROVEL_LayerPixel
	{
		/// <summary>
		/// Returns null unless a non-negative method code is resolved. _gcs and _units must be
		/// non-null on every path that reaches Prepare, because their EPSG values are read there
		/// and _gcs.WKT may also be read. Each double argument is one projection parameter as the
		/// caller found it; many callers leave unused ones as NaN, and the switch decides which of
		/// them matter for the chosen selector.
		/// </summary>
		private DRAROVEL_CSProjectedCoordinateSystem BuildProjectedSystem(
			DRAROVEL_CSGeographicCoordinateSystem _gcs, DRAROVEL_CSUnits _units, int _projection,
			double _natOriginLong, double _natOriginLat, double _scaleAtNatOrigin,
			double _falseEasting, double _falseNorthing,
			double _centerLong, double _centerLat, double _azimuth, double _scaleAtCenter,
			double _stdParallel1, double _falseOriginEasting, double _falseOriginNorthing,
			double _falseOriginLong, double _falseOriginLat, double _stdParallel2,
			double _straightVertPoleLong, string _name, int _code )
		{
			// Result stays null on every early exit, so the method's failure value is always null
			// rather than a partly built object.
			DRAROVEL_CSProjectedCoordinateSystem Result = default(DRAROVEL_CSProjectedCoordinateSystem);
			int prjcs = 0;
			string PrjcsName = null;
			DRAROVEL_CSProjParameters Params = default(DRAROVEL_CSProjParameters);
			Result = null;
			// Starting at -1 means any branch that does not set a real code is rejected by the
			// check after the switch.
			prjcs = -1;
			// Each branch sets prjcs before calling DefaultParams(prjcs). The parameter block is
			// therefore the template for that code, and the later assignments overwrite only the
			// fields that branch knows about; the other fields keep the template values.
			switch( _projection )
			{
				// Each GetDegreesRad or GetDegrees call takes a leading literal (0.0 for most
				// fields, 1.0 for most scale factors) followed by up to three source values, with
				// NaN filling the unused slots.
				case 1:
					prjcs = 9807;
					PrjcsName = AliasResources.KeyVerifier.GetString(123734);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _natOriginLong, double.NaN, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _natOriginLat, double.NaN, double.NaN);
					Params.ScaleFactor = GetDegrees(1.0, _scaleAtNatOrigin, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				// Selectors 2 through 6 leave prjcs at -1, so the check after the switch returns
				// null for them, whatever was put into PrjcsName or Params.
				case 2:
					prjcs = -1;
					PrjcsName = AliasResources.KeyVerifier.GetString(123782);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegrees(0.0, _natOriginLong, double.NaN, double.NaN);
					Params.LatitudeOfOrigin = GetDegrees(0.0, _natOriginLat, double.NaN, double.NaN);
					Params.ScaleFactor = GetDegrees(1.0, _scaleAtNatOrigin, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 3:
					prjcs = -1;
					PrjcsName = AliasResources.KeyVerifier.GetString(123852);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _centerLong, double.NaN, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _centerLat, double.NaN, double.NaN);
					Params.Azimuth = GetDegreesRad(0.0, _azimuth, double.NaN, double.NaN);
					Params.ScaleFactor = GetDegrees(1.0, _scaleAtCenter, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 4:
					prjcs = -1;
					PrjcsName = AliasResources.KeyVerifier.GetString(123892);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _centerLong, double.NaN, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _centerLat, double.NaN, double.NaN);
					Params.Azimuth = GetDegreesRad(0.0, _azimuth, double.NaN, double.NaN);
					Params.ScaleFactor = GetDegrees(1.0, _scaleAtCenter, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				// No parameter block is fetched here; the branch exits with only a name set, and
				// the negative code ends the method afterwards.
				case 5:
					prjcs = -1;
					PrjcsName = AliasResources.KeyVerifier.GetString(123948);
					break;
				case 6:
					prjcs = -1;
					break;
				case 7:
					// The method code depends on whether any latitude was supplied. If all three
					// candidates are NaN, 9804 is used; if any one is set, for example
					// _stdParallel1 = 30 with the other two NaN, 810033 is used.
					if(__Global.IsNan(_centerLat)&&__Global.IsNan(_natOriginLat)&&__Global.IsNan(_stdParallel1))
					{
						prjcs = 9804;
						PrjcsName = AliasResources.KeyVerifier.GetString(124008);
					}
					else
					{
						prjcs = 810033;
						PrjcsName = AliasResources.KeyVerifier.GetString(124034);
					}
					// Both codes chosen above get their parameter block from the same call, so the
					// shared assignments below apply to either template.
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					// Several source parameters are passed for one field, so the caller may have
					// filled any of the listed keys; how they are weighed is left to
					// GetDegreesRad.
					Params.CentralMeridian = GetDegreesRad(0.0, _centerLong, _natOriginLong, double.NaN);
					Params.StandardParallel_1 = GetDegreesRad(0.0, _centerLat, _natOriginLat, _stdParallel1);
					Params.ScaleFactor = GetDegrees(1.0, _scaleAtNatOrigin, double.NaN, double.NaN);
					// The false-origin easting and northing are passed before the plain false
					// easting and northing, giving GetDegrees both candidates for the same field.
					Params.FalseEasting = GetDegrees(0.0, _falseOriginEasting, _falseEasting, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseOriginNorthing, _falseNorthing, double.NaN);
					break;
				case 8:
					prjcs = 9802;
					PrjcsName = AliasResources.KeyVerifier.GetString(124068);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					// This branch takes its centre from the false-origin longitude and latitude,
					// listing the natural-origin values after them.
					Params.CentralMeridian = GetDegreesRad(0.0, _falseOriginLong, _natOriginLong, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _falseOriginLat, _natOriginLat, double.NaN);
					Params.StandardParallel_1 = GetDegreesRad(0.0, _stdParallel1, double.NaN, double.NaN);
					Params.StandardParallel_2 = GetDegreesRad(0.0, _stdParallel2, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseOriginEasting, _falseEasting, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseOriginNorthing, _falseNorthing, double.NaN);
					break;
				case 9:
					prjcs = 9801;
					PrjcsName = AliasResources.KeyVerifier.GetString(124118);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _natOriginLong, double.NaN, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _natOriginLat, double.NaN, double.NaN);
					Params.ScaleFactor = GetDegrees(1.0, _scaleAtNatOrigin, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 10:
					prjcs = 9821;
					PrjcsName = AliasResources.KeyVerifier.GetString(124168);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _centerLong, _natOriginLong, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _centerLat, _natOriginLat, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 11:
					prjcs = 9822;
					PrjcsName = AliasResources.KeyVerifier.GetString(124218);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _natOriginLong, double.NaN, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _natOriginLat, double.NaN, double.NaN);
					// The leading literals for the two standard parallels here are non-zero (29.5
					// and 45.4), unlike most fields, which lead with 0.0.
					Params.StandardParallel_1 = GetDegreesRad(29.5, _stdParallel1, double.NaN, double.NaN);
					Params.StandardParallel_2 = GetDegreesRad(45.4, _stdParallel2, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 12:
					prjcs = 810003;
					PrjcsName = AliasResources.KeyVerifier.GetString(124258);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.LongitudeOfCenter = GetDegreesRad(0.0, _centerLong, double.NaN, double.NaN);
					Params.LatitudeOfCenter = GetDegreesRad(0.0, _centerLat, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 13:
					prjcs = 810024;
					PrjcsName = AliasResources.KeyVerifier.GetString(124308);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					// As in the branch for selector 11, the two standard parallels lead with
					// non-zero literals, here 20.0 and 60.0.
					Params.StandardParallel_1 = GetDegreesRad(20.0, _stdParallel1, double.NaN, double.NaN);
					Params.StandardParallel_2 = GetDegreesRad(60.0, _stdParallel2, double.NaN, double.NaN);
					Params.LongitudeOfCenter = GetDegreesRad(0.0, _centerLong, double.NaN, double.NaN);
					Params.LatitudeOfCenter = GetDegreesRad(0.0, _centerLat, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 14:
					prjcs = 810057;
					PrjcsName = AliasResources.KeyVerifier.GetString(124350);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _centerLong, _natOriginLong, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _centerLat, _natOriginLat, double.NaN);
					Params.ScaleFactor = GetDegrees(1.0, _scaleAtNatOrigin, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 15:
					prjcs = 9810;
					PrjcsName = AliasResources.KeyVerifier.GetString(124386);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					// The central meridian lists _straightVertPoleLong ahead of _natOriginLong,
					// and StandardParallel_1 is built from _centerLat and _natOriginLat.
					Params.CentralMeridian = GetDegreesRad(0.0, _straightVertPoleLong, _natOriginLong, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _natOriginLat, double.NaN, double.NaN);
					Params.StandardParallel_1 = GetDegreesRad(0.0, _centerLat, _natOriginLat, double.NaN);
					Params.StandardParallel_1 = GetDegreesRad(0.0, Params.StandardParallel_1, double.NaN, double.NaN);
					Params.ScaleFactor = GetDegrees(1.0, _scaleAtNatOrigin, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 16:
					prjcs = 9809;
					PrjcsName = AliasResources.KeyVerifier.GetString(124432);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _natOriginLong, double.NaN, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _natOriginLat, double.NaN, double.NaN);
					Params.ScaleFactor = GetDegrees(1.0, _scaleAtNatOrigin, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 17:
					prjcs = 9823;
					PrjcsName = AliasResources.KeyVerifier.GetString(124482);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _centerLong, double.NaN, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _centerLat, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					Params.StandardParallel_1 = GetDegreesRad(0.0, _stdParallel1, double.NaN, double.NaN);
					break;
				case 18:
					prjcs = 9806;
					PrjcsName = AliasResources.KeyVerifier.GetString(124522);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _natOriginLong, double.NaN, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _natOriginLat, double.NaN, double.NaN);
					// This scale factor leads with 0.0, while the other branches that set
					// ScaleFactor lead with 1.0.
					Params.ScaleFactor = GetDegrees(0.0, _scaleAtNatOrigin, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 19:
					prjcs = 810028;
					PrjcsName = AliasResources.KeyVerifier.GetString(124560);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _centerLong, double.NaN, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _centerLat, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 20:
					prjcs = 810034;
					PrjcsName = AliasResources.KeyVerifier.GetString(124582);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _centerLong, _natOriginLong, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _centerLat, _natOriginLat, double.NaN);
					Params.ScaleFactor = GetDegrees(1.0, _scaleAtNatOrigin, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 21:
					prjcs = 810058;
					PrjcsName = AliasResources.KeyVerifier.GetString(124626);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _centerLong, double.NaN, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _centerLat, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 22:
					prjcs = 9818;
					PrjcsName = AliasResources.KeyVerifier.GetString(124660);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _natOriginLong, double.NaN, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _natOriginLat, double.NaN, double.NaN);
					Params.ScaleFactor = GetDegrees(1.0, _scaleAtNatOrigin, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 23:
					prjcs = 810060;
					PrjcsName = AliasResources.KeyVerifier.GetString(124688);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _centerLong, _natOriginLong, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 24:
					prjcs = 810025;
					PrjcsName = AliasResources.KeyVerifier.GetString(124714);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _centerLong, _natOriginLong, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 25:
					prjcs = 810065;
					PrjcsName = AliasResources.KeyVerifier.GetString(124744);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _centerLong, _natOriginLong, double.NaN);
					// The value stored on the line above is passed back through GetDegreesRad
					// before the false easting and northing are set.
					Params.CentralMeridian = GetDegreesRad(0.0, Params.CentralMeridian, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 26:
					prjcs = 9811;
					PrjcsName = AliasResources.KeyVerifier.GetString(124780);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					// Every field in this branch leads with a specific non-zero literal rather
					// than 0.0, including the false easting and northing.
					Params.CentralMeridian = GetDegreesRad(173.0, _natOriginLong, double.NaN, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(-41.0, _natOriginLat, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(2510000.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(6023150.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 27:
					// Selectors 16 and 27 share method code 9809 and receive the same set of
					// fields, but each loads its own name string.
					prjcs = 9809;
					PrjcsName = AliasResources.KeyVerifier.GetString(124824);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _natOriginLong, double.NaN, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _natOriginLat, double.NaN, double.NaN);
					Params.LatitudeOfOrigin = GetDegreesRad(0.0, _natOriginLat, double.NaN, double.NaN);
					Params.ScaleFactor = GetDegrees(1.0, _scaleAtNatOrigin, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				case 28:
					prjcs = 810012;
					PrjcsName = AliasResources.KeyVerifier.GetString(124894);
					Params = __Global.CSProjectedCoordinateSystemList().DefaultParams(prjcs);
					Params.CentralMeridian = GetDegreesRad(0.0, _natOriginLong, double.NaN, double.NaN);
					Params.StandardParallel_1 = GetDegreesRad(0.0, _stdParallel1, double.NaN, double.NaN);
					Params.FalseEasting = GetDegrees(0.0, _falseEasting, double.NaN, double.NaN);
					Params.FalseNorthing = GetDegrees(0.0, _falseNorthing, double.NaN, double.NaN);
					break;
				// For these two selectors the method code and parameter block come from _code.
				// projectionFromCode writes both back through ref. PrjcsName stays null, so the
				// name later comes from _name or from a null-plus-string concatenation, which C#
				// treats as an empty prefix.
				case -1:
				case 32767:
					projectionFromCode(_code, ref prjcs, ref Params );
					break;
				// Any selector not listed, such as 0 or 29, returns null straight away without
				// touching the name or the list.
				default:
					return Result;
			}
			// This rejects selectors 2 to 6 and any lookup through projectionFromCode that leaves
			// prjcs negative, before any name work or call to Prepare.
			if(prjcs<0)
				return Result;
			// A null _name counts as length 0. Only names of 6 to 99 characters are used. For
			// example, a 40-character name takes this branch, while a 5-character or null name
			// falls to the else branch.
			if( (( _name==null ) ? 0 : _name.Length)>5 && (( _name==null ) ? 0 : _name.Length)<100 )
			{
				// The caller's name is cleaned in two passes using the same replace-flag set: one
				// substring is swapped for another, then a second substring is removed. The second
				// pass works on the result of the first, so the order of the two calls matters.
				PrjcsName = LorlaRel.RTL.__Global.StringReplace(_name, AliasResources.KeyVerifier.GetString(124944), AliasResources.KeyVerifier.GetString(124950), new SetTypes.Set<LorlaRel.RTL.TReplaceFlag>(new byte[]{1}));
				PrjcsName = LorlaRel.RTL.__Global.StringReplace(PrjcsName, AliasResources.KeyVerifier.GetString(124956), "", new SetTypes.Set<LorlaRel.RTL.TReplaceFlag>(new byte[]{1}));
			}
			else
				PrjcsName = PrjcsName + AliasResources.KeyVerifier.GetString(124962) + _gcs.WKT;
			// Prepare receives -1 as its first argument, plus the chosen name, the EPSG values of
			// the geographic system and units, the method code, and the filled parameter block.
			// Its return value is what the method hands back.
			Result = __Global.CSProjectedCoordinateSystemList().Prepare(-1, PrjcsName, _gcs.EPSG, _units.EPSG, prjcs, Params);
			return Result;
		}
	}
}
