/*
 * Reads the GeoTIFF georeferencing tags of the open TIFF stream and turns them into the layer's
 * coordinate system. tagFitsInStream checks each numeric array read against the file length.
 * readGeoTiffCS then loads the key directory, the double parameter table, the ASCII citation, and
 * the tie point, transformation and pixel scale arrays, passing the last three to PrepareParamEx.
 * It walks the key directory to fill local values, reporting each one through PrepareParam, and
 * resolves them into units, ellipsoid, prime meridian, datum, geographic and projected systems. CS
 * is assigned only when it is null or has EPSG 0, and the method depends on FTags and fileStream
 * already describing the open file.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;
using LorlaRel.RTL;
using LorlaRel.NDK;

namespace LorlaRel.NDK {
    public partial class DRAROVEL_LayerTIFF : DRAROVEL_LayerPixel {

        #region Tag_34735
	        /// <summary>
	        /// Check whether the values of a tag fit inside the file.
	        /// </summary>
	        private bool tagFitsInStream( int idx, int elementSize ) {
				// Count and offset are widened to long so the checks below cannot overflow.
				long count = (long)FTags[idx].Count ;
				long start = (long)FTags[idx].Value ;
				long size  = fileStream.Length ;
				// Callers cast the count to int to size an array, so a count above int.MaxValue is
				// refused here.
				if ( ( count < 0 ) || ( count > int.MaxValue ) ) return false ;
				// An offset past the end of the stream leaves no room for any value.
				if ( ( start < 0 ) || ( start > size ) ) return false ;
				// Dividing the remaining bytes avoids the overflow a count * elementSize product
				// could hit. Example: length 1000, start 990, elementSize 8 gives 10 / 8 = 1, so
				// only a count of 0 or 1 passes.
				return count <= ( size - start ) / elementSize ;
			}

	        /// <summary>
	        /// Read GeoKeys specific for Coordinate System.
	        /// </summary>
            protected internal void readGeoTiffCS(
			) {
				int idx ;
				String citation = null ;
				DRAROVEL_CSUnits units, punits ;
				double flat ;
				DRAROVEL_CSEllipsoid ellipsoid ;
				DRAROVEL_CSPrimeMeridian pm ;
				DRAROVEL_CSDatum datum ;
				DRAROVEL_CSGeographicCoordinateSystem geocs ;
				DRAROVEL_CSProjectedCoordinateSystem prjcs ;

                uint[]    tagKeys = null ;
				double[]  tagList_33922 = null;
				double[]  tagList_34264 = null ;
				double[]  tagList_33550 = null;
				double[]  tagList_34736 = null;
				uint      id_tag   ;
				int       valModelType ;
				int       valRasterType ;
				String    valCitation ;
				int       valGCS ;
				String    valGeogCitation ;
				int       valDAT ;
				int       valPM  ;
				double    valPMLon;
				int       valGeogUNIT ;
				double    valGeogUNITFact ;
				int       valPPUNIT ;
				double    valPPUNITFact ;
				int       valELL ;
				double    valELLa,
						  valELLi,
						  valELLinv ;
				int       valPRJ ;
				String    valPCSCitation ;
				int       valProjection ;
				int       valCL ;
				int       valUNIT ;
				double    valUNITFact ;
				double    valCGStdParall1,
						  valCGStdParall2 ;
				double    valCGNatOriginLon,
						  valCGNatOriginLat ;
				double    valCGFalseEasting,
						  valCGFalseNorthing ;
				double    valCGFalseOriginLon,
						  valCGFalseOriginLat,
						  valCGFalseOriginEasting,
						  valCGFalseOriginNorthing ;
				double    valCGCenterLon,
						  valCGCenterLat,
						  valCGCenterEasting,
						  valCGCenterNorthing ;
				double    valCGScaleAtNatOrigin,
						  valCGScaleAtCenter ;
				double    valCGAzimuth ;
				double    valCGStraightVertPoleLon ;
				short     valVerCS ;
				String    valVerCitation ;
				short     valVerDatum ;
				short     valVerUnits ;
				bool      angUnitsByEpsg,
						  linUnitsByEpsg,
						  pmByEpsg,
						  datumByEpsg,
						  geocsByEpsg ;

				// Tag 34735 is the GeoKey directory, stored as 2-byte entries, hence elementSize
				// 2. Without it tagKeys stays null and the method returns before building
				// anything.
				idx = findTagIndex( 34735 ) ;
				if ( ( idx != -1 ) && tagFitsInStream( idx, 2 ) ) {
					// FFileInfoGeoTIFF is set only when the directory exists and fits in the
					// stream.
					FFileInfoGeoTIFF = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121112) ;
					// For these array tags Value is used as the byte offset of the data in the
					// file.
					fileStream.Position = FTags[idx].Value ;
					LorlaRel.RTL.__Global.SetLength( ref tagKeys, (int)FTags[idx].Count );
					for ( int index = 0; index <= tagKeys.Length - 1 ; index++ )
					{
						// Each entry is read as one 2-byte word, matching the size checked above.
						tagKeys[index] = readWord()	;
					}
				}

				// Tag 33922 (model tie points) holds 8-byte doubles. It is only handed to
				// PrepareParamEx and is not used to build the coordinate system.
				idx = findTagIndex( 33922 ) ;
				if ( ( idx != -1 ) && tagFitsInStream( idx, 8 ) )
				{
					fileStream.Position = FTags[idx].Value ;
					LorlaRel.RTL.__Global.SetLength( ref tagList_33922, (int)FTags[idx].Count );
					for ( int index = 0; index <= tagList_33922.Length - 1 ; index++ )
					{
						tagList_33922[index] = readDouble()	;
					}

					PrepareParamEx( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121140), tagList_33922 );
				}

				// Tag 34264 (model transformation) is read the same way, as 8-byte doubles passed
				// on unchanged.
				idx = findTagIndex( 34264 ) ;
				if ( ( idx != -1 ) && tagFitsInStream( idx, 8 ) )
				{
					fileStream.Position = FTags[idx].Value ;
					LorlaRel.RTL.__Global.SetLength( ref tagList_34264, (int)FTags[idx].Count );
					for ( int index = 0; index <= tagList_34264.Length - 1 ; index++ )
					{
						tagList_34264[index] = readDouble()	;
					}
					PrepareParamEx( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121176), tagList_34264 );
				}

				// Tag 33550 (model pixel scale) is read the same way.
				idx = findTagIndex( 33550 ) ;
				if ( ( idx != -1 ) && tagFitsInStream( idx, 8 ) )
				{
					fileStream.Position = FTags[idx].Value ;
					LorlaRel.RTL.__Global.SetLength( ref tagList_33550, (int)FTags[idx].Count );
					for ( int index = 0; index <= tagList_33550.Length - 1 ; index++ )
					{
						tagList_33550[index] = readDouble()	;
					}
					PrepareParamEx( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121224), tagList_33550 );
				}

				// The ASCII parameter tag goes through readTagString without the size check. The
				// whole string is kept so that keys 1026, 2049, 3073 and 4097 can take their parts
				// from it.
				idx = findTagIndex( 34737 ) ;
				if ( idx != -1 )
				{
					citation = readTagString(idx) ;
				}

				// Tag 34736 is the double parameter table. It is not reported here; getDoubleParam
				// reads key values from it during the key loop.
				idx = findTagIndex( 34736 ) ;
				if ( ( idx != -1 ) && tagFitsInStream( idx, 8 ) )
				{
					fileStream.Position = FTags[idx].Value ;
					LorlaRel.RTL.__Global.SetLength( ref tagList_34736, (int)FTags[idx].Count );
					for ( int index = 0; index <= tagList_34736.Length - 1 ; index++ )
					{
						tagList_34736[index] = readDouble()	;
					}
				}

				// The directory needs more than four entries, a header plus at least one key.
				// Otherwise the method returns and CS is left as it was.
				if ( ( tagKeys == null ) || ( tagKeys.Length - 1 < 4 ) )
					return ;

				#region GeoKeys
					// Defaults before the keys are read: -1 marks an absent code and NaN an absent
					// value. The geographic linear unit gets a fixed code instead. Prime meridian,
					// angular unit and projected linear unit fall back below to Greenwich, degree
					// and metre when the file leaves them out, without counting as given by code.
					valModelType    = -1 ;
					valRasterType   = -1 ;
					valCitation     = "" ;
					valGCS          = -1 ;
					valGeogCitation = "" ;
					valDAT          = -1 ;
					valPM           = -1 ;
					valPMLon        = double.NaN ;
					valGeogUNIT     = 9001 ;
					valGeogUNITFact = double.NaN ;
					valPPUNIT       = -1 ;
					valPPUNITFact   = double.NaN ;
					valELL          = -1 ;
					valELLa         = double.NaN ;
					valELLi         = double.NaN ;
					valELLinv       = double.NaN ;
					valPRJ          = -1 ;
					valPCSCitation  = "" ;
					valProjection   = -1 ;
					valCL           = -1 ;
					valUNIT         = -1 ;
					valUNITFact     = double.NaN ;
					valCGStdParall1 = double.NaN ;
					valCGStdParall2 = double.NaN ;
					valCGNatOriginLon = double.NaN ;
					valCGNatOriginLat = double.NaN ;
					valCGFalseEasting = double.NaN ;
					valCGFalseNorthing = double.NaN ;
					valCGFalseOriginLon = double.NaN ;
					valCGFalseOriginLat = double.NaN ;
					valCGFalseOriginEasting = double.NaN ;
					valCGFalseOriginNorthing = double.NaN ;
					valCGCenterLon  = double.NaN ;
					valCGCenterLat  = double.NaN ;
					valCGCenterEasting = double.NaN ;
					valCGCenterNorthing = double.NaN ;
					valCGScaleAtNatOrigin = double.NaN ;
					valCGScaleAtCenter = double.NaN ;
					valCGAzimuth    = double.NaN ;
					valCGStraightVertPoleLon = double.NaN ;
					valVerCS        = -1 ;
					valVerCitation  = "" ;
					valVerDatum     = -1 ;
					valVerUnits     = -1 ;

					// The first four entries are the directory header, and every key then takes
					// four entries starting with its id. Example: 12 entries give keys at CurIdx 4
					// and 8. Each helper receives the whole array and CurIdx so it can find that
					// key's remaining fields.
					for ( int   CurIdx =  4 ;
							    CurIdx <= tagKeys.Length-1  ;
								CurIdx = CurIdx + 4 ) {
						id_tag = tagKeys[CurIdx] ;
						switch ( id_tag ) {
						#region Configuration
							#region GTModelType
								case 1024:
									// Integer keys are read from the directory entry itself, with
									// no parameter table involved.
									valModelType = getIntParam( tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121264), valModelType )  ;
								break ;
							#endregion
							#region GTRasterType
								case 1025:
									valRasterType = getIntParam( tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121302), valRasterType ) ;
								break;
							#endregion
							#region GTCitation
								case 1026:
									// String keys take their text from the citation read from tag
									// 34737.
									valCitation = getAsciiParam( citation, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121342), valCitation );
								break;
							#endregion
						#endregion

						#region GeogCS
							#region GeographicType
								case 2048 :
									valGCS = getIntParam( tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121378), valGCS )  ;
								break;
							#endregion
							#region GeogCitation
								case 2049 :
									valGeogCitation = getAsciiParam( citation, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121422), valGeogCitation )  ;
								break ;
							#endregion
							#region GeogGeodeticDatum
								case 2050 :
									valDAT = getIntParam( tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121462), valDAT ) ;
								break ;
							#endregion
							#region GeogPrimeMeridian
								case 2051 :
									valPM = getIntParam( tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121512), valPM ) ;
								break;
							#endregion
							#region GeogPrimeMeridianLongitude
								case 2061 :
									// Double-valued keys take their value from tagList_34736.
									valPMLon = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121556), valPMLon )  ;
								break ;
							#endregion
							#region GeogLinearUnits
								case 2052 :
									// A value here replaces the preset 9001.
									valGeogUNIT = getIntParam( tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121614), valGeogUNIT ) ;
								break;
							#endregion
							#region GeogLinearUnitSize
								case 2053 :
									valGeogUNITFact = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121660), valGeogUNITFact ) ;
								break ;
							#endregion
							#region GeogAngularUnits
								case 2054 :
									valPPUNIT = getIntParam( tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121712), valPPUNIT ) ;
								break ;
							#endregion
							#region GeogAngularUnitSize
								case 2055 :
									valPPUNITFact = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121760), valPPUNITFact ) ;
								break;
							#endregion
							#region GeogEllipsoid
								case 2056 :
									valELL = getIntParam( tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121808), valELL ) ;
								break;
							#endregion
							#region GeogSemiMajorAxis
								case 2057 :
									valELLa = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121850), valELLa ) ;
								break ;
							#endregion
							#region GeogSemiMinorAxis
								case 2058 :
									valELLi = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121900), valELLi ) ;
								break ;
							#endregion
							#region GeogInvFlattening
								case 2059 :
									valELLinv = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(121950), valELLinv ) ;
								break ;
							#endregion
							#region GeogAzimuthUnits
								case 2060 :
								// Key 2060 is recognised but ignored, so it is not reported by the
								// default branch either.
								break ;
							#endregion
						#endregion

						#region ProjCS
							#region ProjectedCSType
								case 3072 :
									valPRJ = getIntParam( tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122000), valPRJ ) ;
								break ;
							#endregion
							#region PCSCitation
								case 3073 :
									valPCSCitation = getAsciiParam( citation, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122046), valPCSCitation ) ;
								break ;
							#endregion
							#region Projection
								case 3074 :
									valProjection = getIntParam( tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122084), valProjection ) ;
								break ;
							#endregion
							#region ProjCoordTrans
								case 3075 :
									valCL = getIntParam( tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122118), valCL ) ;
									// A user-defined coordinate transformation (32767) ends the
									// method at once. Keys after this one are skipped and CS is
									// not changed.
									if ( valCL == 32767 ) return ;
								break ;
							#endregion
							#region ProjLinearUnits
								case 3076 :
									valUNIT = getIntParam( tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122162), valUNIT ) ;
								break ;
							#endregion
							#region ProjLinearUnitSize
								case 3077 :
									valUNITFact = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122208), valUNITFact ) ;
								break ;
							#endregion
							#region ProjStdParallel1
								case 3078 :
									valCGStdParall1 = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122260), valCGStdParall1 ) ;
							break ;
							#endregion
							#region ProjStdParallel2
								case 3079 :
									valCGStdParall2 = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122308), valCGStdParall2 ) ;
								break ;
							#endregion
							#region ProjNatOriginLong
								case 3080 :
									valCGNatOriginLon = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122356), valCGNatOriginLon ) ;
								break ;
							#endregion
							#region ProjNatOriginLat
								case 3081 :
									valCGNatOriginLat = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122406), valCGNatOriginLat ) ;
								break ;
								#endregion
							#region ProjFalseEasting
								case 3082 :
									valCGFalseEasting = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122454), valCGFalseEasting ) ;
								break ;
							#endregion
							#region ProjFalseNorthing
								case 3083 :
									valCGFalseNorthing = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122502), valCGFalseNorthing ) ;
								break;
							#endregion
							#region ProjFalseOriginLong
								case 3084 :
									valCGFalseOriginLon = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122552), valCGFalseOriginLon ) ;
								break;
							#endregion
							#region ProjFalseOriginLat
								case 3085 :
									valCGFalseOriginLat = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122606), valCGFalseOriginLat ) ;
								break ;
							#endregion
							#region ProjFalseOriginEasting
								case 3086 :
									valCGFalseOriginEasting = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122654), valCGFalseOriginEasting ) ;
								break;
							#endregion
							#region ProjFalseOriginNorthing
								case 3087 :
									valCGFalseOriginNorthing = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122714), valCGFalseOriginNorthing ) ;
								break ;
							#endregion
							#region ProjCenterLong
								case 3088 :
									valCGCenterLon = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122776), valCGCenterLon ) ;
								break ;
							#endregion
							#region ProjCenterLat
								case 3089 :
									valCGCenterLat = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122820), valCGCenterLat ) ;
								break ;
							#endregion
							#region ProjCenterEasting
								case 3090 :
									valCGCenterEasting = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122862), valCGCenterEasting ) ;
								break ;
							#endregion
							#region ProjCenterNorthing
								case 3091 :
									valCGCenterNorthing = getDoubleParam( tagList_34736, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122912), valCGCenterNorthing ) ;
								break;
							#endregion
							#region ProjScaleAtNatOrigin
							case 3092:
								valCGScaleAtNatOrigin = getDoubleParam(tagList_34736, tagKeys, CurIdx);
								PrepareParam(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(122972), valCGScaleAtNatOrigin);
								break;
							#endregion
							#region ProjScaleAtCenter
							case 3093:
								valCGScaleAtCenter = getDoubleParam(tagList_34736, tagKeys, CurIdx);
								PrepareParam(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123028), valCGScaleAtCenter);
								break;
							#endregion
							#region ProjAzimuthAngle
							case 3094:
								valCGAzimuth = getDoubleParam(tagList_34736, tagKeys, CurIdx);
								PrepareParam(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123078), valCGAzimuth);
								break;
							#endregion
							#region ProjStraightVertPoleLong
							case 3095:
								valCGStraightVertPoleLon = getDoubleParam(tagList_34736, tagKeys, CurIdx);
								PrepareParam(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123126), valCGStraightVertPoleLon);
								break;
							#endregion
						#endregion

						#region VerticalCS
							#region VerticalCSType := 4096
								case 4096 :
									// Vertical values are narrowed to short to match their locals.
									valVerCS = (short)getIntParam( tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123190), valVerCS ) ;
								break;
							#endregion
							#region VerticalCitation := 4097
								case 4097 :
									valVerCitation = getAsciiParam( citation, tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123234), valVerCitation ) ;
								break;
							#endregion
							#region VerticalDatum := 4098
								case 4098 :
									valVerDatum = (short)getIntParam( tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123282), valVerDatum ) ;
								break;
							#endregion
							#region VerticalUnits := 4099
								case 4099 :
									valVerUnits = (short)getIntParam( tagKeys, CurIdx ) ;
									PrepareParam( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123324), valVerUnits ) ;
								break;
							#endregion
						#endregion

							#region Default
							default :
								// Unrecognised key ids are reported under one fixed label with the
								// id as the value. Id 0 is skipped.
								if ( id_tag != 0 )
									PrepareParam(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123362), (int)id_tag);
								break;
							#endregion
					}
				}
				#endregion

				#region Build CS
					// These flags record which parts came from an EPSG code. Only those parts can
					// veto an EPSG-coded geographic or projected system further down.
					angUnitsByEpsg = false ;
					linUnitsByEpsg = false ;
					pmByEpsg       = false ;
					datumByEpsg    = false ;
					geocsByEpsg    = false ;
					punits = null ;
					// Only codes 1 to 32766 count as EPSG codes. The -1 default, 0 and the
					// user-defined 32767 fall through to the explicit factor, then to code 9102.
					if ( ( valPPUNIT > 0 ) && ( valPPUNIT < 32767 ) ) {
						punits = __Global.CSUnitsList().ByEPSG( valPPUNIT ) ;
						angUnitsByEpsg = true ;
					} else
					if ( !__Global.IsNan( valPPUNITFact ) ) {
						// Units built from a bare factor get code -1 and leave angUnitsByEpsg
						// false.
						punits = __Global.CSUnitsList().Prepare( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123380), "", DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular, valPPUNITFact ) ;
					} else
						punits = __Global.CSUnitsList().ByEPSG( 9102 ) ;
					units = null ;
					// Linear units follow the same order: EPSG code, then explicit factor, then
					// code 9001.
					if ( ( valUNIT > 0 ) && ( valUNIT<32767 ) ) {
						units = __Global.CSUnitsList().ByEPSG(valUNIT);
						linUnitsByEpsg = true ;
					} else
					if (!__Global.IsNan(valUNITFact)) {
						units = __Global.CSUnitsList().Prepare( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123412), "", DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear, valUNITFact ) ;
					} else
						units = __Global.CSUnitsList().ByEPSG( 9001 ) ;
					ellipsoid = null ;
					// The ellipsoid has no final fallback: with neither a code nor a semi-major
					// axis it stays null.
					if ( ( valELL > 0 ) && ( valELL < 32767 ) ) {
						ellipsoid = __Global.CSEllipsoidList().ByEPSG( valELL ) ;
					}
					else if (!__Global.IsNan(valELLa)) {
						// Flattening is passed as its inverse. Example: a = 6378137, b =
						// 6356752.314 gives 6378137 / 21384.686 ≈ 298.257. If neither b nor an
						// inverse flattening is given, 0 is passed.
						flat = 0;
						if (!__Global.IsNan(valELLi))
							flat = valELLa / (valELLa - valELLi);
						else if (!__Global.IsNan(valELLinv))
							flat = valELLinv;
						ellipsoid = __Global.CSEllipsoidList().Prepare(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123442), valELLa, flat);
					}
					pm = null ;
					#region valPM
						if ( ( valPM > 0 ) && ( valPM < 32767 ) ) {
						pm = __Global.CSPrimeMeridianList().ByEPSG( valPM ) ;
						pmByEpsg = true ;
					} else
					if ( !__Global.IsNan( valPMLon ) ) {
							// The longitude key is in degrees and is converted to radians before
							// the meridian is built.
							pm = __Global.CSPrimeMeridianList().Prepare( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123478), LorlaRel.RTL.__Global.DegToRad(valPMLon) );
					} else
						pm = __Global.CSPrimeMeridianList().ByEPSG( 8901 ) ;
					#endregion
					datum = null ;
					if ( ( valDAT > 0 ) && ( valDAT < 32767 ) ) {
						datum = __Global.CSDatumList().ByEPSG( valDAT ) ;
						datumByEpsg = true ;
					} else
					if ( ellipsoid != null ) {
						// A datum is derived from the ellipsoid only when no datum code was given.
						// If there is also no ellipsoid, datum stays null and no geographic system
						// is built from parts.
						datum = __Global.CSDatumList().Prepare( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123508) + ellipsoid.WKT, ellipsoid.EPSG, 0 ) ;
					}
					geocs = null ;
					// An EPSG geographic system is taken as is. It is checked against its parts
					// only when datum, meridian and angular units are all present.
					if ( ( valGCS > 0 ) && ( valGCS < 32767 ) ) {
						geocs = __Global.CSGeographicCoordinateSystemList().ByEPSG( valGCS ) ;
						geocsByEpsg = true ;
					}
					if(  ( datum != null ) &&
						( pm != null ) &&
						( punits != null ) ) {
						// An EPSG-coded system is dropped when a part that was itself given by
						// EPSG code disagrees with it. Parts that came from factors or defaults
						// never trigger this.
						if ( ( geocs != null ) &&
							(( ( geocs.Datum.EPSG != datum.EPSG ) && datumByEpsg ) ||
							( ( geocs.PrimeMeridian.EPSG != pm.EPSG ) && pmByEpsg ) ||
							( ( geocs.Units.EPSG != punits.EPSG ) && angUnitsByEpsg ) )
							)
							geocs = null ;
						// The rebuilt system combines the datum, meridian and angular units found
						// above.
						if ( geocs == null )
							geocs = __Global.CSGeographicCoordinateSystemList().Prepare( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123530) + datum.WKT, datum.EPSG, pm.EPSG, punits.EPSG ) ;
					}
					prjcs = null ;
					if ( ( valPRJ > 0 ) && ( valPRJ < 32767 ) ) {
						prjcs = __Global.CSProjectedCoordinateSystemList().ByEPSG( valPRJ ) ;
					}
					if(  ( prjcs != null ) &&
						( geocs != null ) ) {
						// When the geographic system came from its own code and differs from the
						// one inside the projected system, a copy is built that keeps the
						// projection, its parameters and the units.
						if ( ( prjcs.Geocs.EPSG != geocs.EPSG ) && geocsByEpsg )
							prjcs = __Global.CSProjectedCoordinateSystemList().Prepare( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123556) + prjcs.WKT, geocs.EPSG, prjcs.Units.EPSG, prjcs.Projection.EPSG, prjcs.Projection.Parameters ) ;
					}
					if(  ( prjcs != null ) &&
						( units != null ) ) {
						// This runs after the geographic check and reads prjcs.Geocs from the
						// possibly rebuilt system, so both replacements can apply together.
						if ( ( prjcs.Units.EPSG != units.EPSG ) && linUnitsByEpsg )
							prjcs = __Global.CSProjectedCoordinateSystemList().Prepare( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(123582) + prjcs.WKT, prjcs.Geocs.EPSG, units.EPSG, prjcs.Projection.EPSG, prjcs.Projection.Parameters ) ;
					}
					#region User Defined
					// Without an EPSG projected system, one is assembled from the projection keys.
					// This needs both a geographic system and linear units, and the NaN defaults
					// mark parameters the file did not give.
					if ( prjcs == null ) {
						if ( ( geocs != null ) && ( units != null ) ) {
							prjcs = BuildProjectedSystem( geocs, units, valCL, valCGNatOriginLon, valCGNatOriginLat,
								  valCGScaleAtNatOrigin, valCGFalseEasting, valCGFalseNorthing, valCGCenterLon, valCGCenterLat, valCGAzimuth,
								  valCGScaleAtCenter, valCGStdParall1, valCGFalseOriginEasting, valCGFalseOriginNorthing, valCGFalseOriginLon, valCGFalseOriginLat,
								  valCGStdParall2, valCGStraightVertPoleLon, valPCSCitation, valProjection
							);
						}
					}

					// As a last resort for a user-defined projected code, the system is taken from
					// the projected citation text.
					if ( ( prjcs == null ) && ( valPRJ == 32767 ) ) {
						prjcs = ExtractCSFromInfo( valPCSCitation );
					}
					#endregion

					bool require_default ;
					require_default = false ;
					// An existing CS with a nonzero EPSG code is kept, and everything built above
					// is then left unused.
					if( CS == null )
						require_default = true ;
					else
					if( CS.EPSG == 0 )
						require_default = true ;

					if( require_default ) {
						// The model type key chooses between the projected and geographic results.
						// Without key 1024 it stays -1 and falls to the default branch.
						switch( valModelType ) {
							#region ModelTypeProjected
								case 1 :
									if( prjcs != null ) {
										CS = prjcs;
									}
									else
									{
										CS = __Global.CSUnknownCoordinateSystem();
									}
								break ;
							#endregion
							#region ModelTypeGeographic
								case 2 :
									if ( geocs != null ) {
										CS = geocs;
									}
									else
									{
										CS = __Global.CSUnknownCoordinateSystem();
									}
								break ;
							#endregion
							#region User Defined
								// For a user-defined model type the projected system wins over the
								// geographic one. When neither exists, CS is left as it was.
								case 32767 :
									if ( prjcs != null ) {
										CS = prjcs;
									} else if ( geocs != null ) {
										if( ( CS == null ) || ( CS.EPSG == 0 ) )
											CS = geocs ;
										else {
											CS = __Global.CSUnknownCoordinateSystem();
										}
									}
								break ;
							#endregion
							#region Default
								// Any other model type, including an absent one, sets the unknown
								// coordinate system.
								default :
								#region Unknown
									CS = __Global.CSUnknownCoordinateSystem();
								#endregion
								break ;
							#endregion
						}
					}
				#endregion
			}
        #endregion
	}
}
