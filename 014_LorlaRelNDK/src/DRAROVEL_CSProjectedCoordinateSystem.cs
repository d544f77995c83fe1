/*
 * Converts coordinates between a projected coordinate system and geographic or WGS coordinates,
 * and builds its WKT text. Each forward conversion scales by the linear unit factor, runs the
 * cached projection object, then applies the datum shift and the geographic unit factor; the
 * inverse runs the same steps in reverse order. getProjection builds that projection lazily from
 * the projection EPSG code, the parameter set and the geographic datum. Conversions do not throw
 * on projection failure: they copy the projection's error into FError, and callers test Error
 * after each call. Extent conversion picks one of three strategies: transforming corners, casting
 * rays outward from the projection's validity origin, or intersecting a densified extent ring with
 * a probed boundary polygon. It sets FError to 103 when no point converts.
 */
using System;
using System.Reflection ;

namespace LorlaRel.NDK
{

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet=System.Runtime.InteropServices.CharSet.Auto)] 
	public partial class DRAROVEL_CSProjectedCoordinateSystem : DRAROVEL_CSCoordinateSystem
	{
		/// <summary>
		/// Geographic system whose datum and unit factor are applied on the geographic side of
		/// every conversion; Assign shares this reference with the source.
		/// </summary>
		private DRAROVEL_CSGeographicCoordinateSystem FGeocs ;

		/// <summary>
		/// Linear units of the projected coordinates; its Factor multiplies projected values before
		/// unprojecting and divides them after projecting.
		/// </summary>
		private DRAROVEL_CSUnits FUnits ;

		/// <summary>
		/// Cached working projection; null until getProjection builds it, and reset to null by
		/// Assign so it is rebuilt from the copied settings.
		/// </summary>
		private DRAROVEL_CSProjAbstract FProjection ;

		/// <summary>
		/// Parameter set whose All value is pushed into the projection copy when it is built.
		/// </summary>
		private DRAROVEL_CSProjParametersInternal FProjectionParams ;

		private DRAROVEL_CSProjParameter FProjectionParamsSet ;

		/// <summary>
		/// EPSG code used to look up the projection template in the global projection list.
		/// </summary>
		private int FProjectionEPSG ;

		/// <summary>
		/// Builds the projection on first use. It looks the template up by EPSG and throws
		/// EGIS_Exception when the list has no entry. It calls CreateCopy on the template and sets
		/// this system's parameters and the geographic datum on that result rather than on the list
		/// entry. Later calls return the cached object.
		/// </summary>
		private DRAROVEL_CSProjAbstract getProjection(  ) {
			if ( FProjection == null )
			{
				DRAROVEL_CSProjAbstract _prj = __Global.CSProjList().ByEPSG( FProjectionEPSG ) ;
				if ( _prj == null )
				{
					throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_PRJ_PROJECTION_NOEXIST ), @"", FProjectionEPSG ) ;
				}
				FProjection = _prj.CreateCopy(  ) ;
				FProjection.Parameters = FProjectionParams.All ;
				FProjection.Datum = FGeocs.Datum ;
			}
			DRAROVEL_CSProjAbstract Result = FProjection;
			return Result ;
		}

		/// <summary>
		/// Frees the cached projection before the base teardown; FreeObject receives it by ref and
		/// the returned value is written back into the field.
		/// </summary>
		override protected void doDestroy(  )
		{
			object __disposableobject ;

			__disposableobject = FProjection;
			__Global.FreeObject( ref __disposableobject ) ;
			FProjection = (LorlaRel.NDK.DRAROVEL_CSProjAbstract)__disposableobject;

			base.doDestroy() ;
		}
		

		/// <summary>
		/// Six-argument form forwards to the eight-argument constructor with false and 0 for the
		/// last two arguments, then runs a helper call.
		/// </summary>
		public DRAROVEL_CSProjectedCoordinateSystem ( int _epsg, string _wkt, int _geogcs, int _units, int _projection, DRAROVEL_CSProjParameters _parameters )
							 :  this( _epsg, _wkt, _geogcs, _units, _projection, _parameters, false, 0 )
		{
			ejPcHDdlodh07NoeFn.eRcFPtYr3upGjy7X7U.SLV0fFIsptsZtjvFft17();
		}

		/// <summary>
		/// Copies the source's settings by reference, so both objects share the same geographic
		/// system, units and parameter objects. FProjection is cleared rather than shared, so each
		/// object builds and frees its own projection through getProjection and doDestroy. _source
		/// must be a DRAROVEL_CSProjectedCoordinateSystem: any other type makes the as-cast null
		/// and the first field read throws NullReferenceException.
		/// </summary>
		override public void Assign(  object _source  )
		{
			base.Assign( _source ) ;
			FGeocs = (_source as DRAROVEL_CSProjectedCoordinateSystem).FGeocs;
			FProjection = null;
			FProjectionEPSG = (_source as DRAROVEL_CSProjectedCoordinateSystem).FProjectionEPSG;
			FProjectionParams = (_source as DRAROVEL_CSProjectedCoordinateSystem).FProjectionParams;
			FProjectionParamsSet = (_source as DRAROVEL_CSProjectedCoordinateSystem).FProjectionParamsSet;
			FUnits = (_source as DRAROVEL_CSProjectedCoordinateSystem).FUnits;
		}

		/// <summary>
		/// Fills a format template with nine pieces: a projection text, the geographic WKT, the
		/// projection WKT and authority, the parameter list, the unit WKT and factor, and the
		/// authority clauses of the units and of this system. The projection text comes from the
		/// esriProjcsMapList entry for this EPSG when one exists, otherwise from this system's WKT.
		/// </summary>
		override protected string getFullWKT(  )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this;

			string lwkt = null ;
			double lfactor, dfactor ;
			DRAROVEL_CSAbstract _esricoordsys;
			string _projectionwkt = null ;

			if ( !eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(7856) )
			{
				_esricoordsys = __Global.esriProjcsMapList().ByEPSG( self.EPSG ) ;
				if ( _esricoordsys != null )
				{
					_projectionwkt = _esricoordsys.WKT ;
				}
				else
				{
					_projectionwkt = self.WKT ;
				}
			}
			// Angular parameters are divided by dfactor and linear ones by lfactor, so the WKT
			// states them in this system's own units.
			dfactor = self.Geocs.Units.Factor ;
			lfactor = self.Units.Factor ;

			string Result = LorlaRel.RTL.__Global.Format(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(260842)
					, new object[] {
					  _projectionwkt
					, self.Geocs.FullWKT
					, self.Projection.WKT
					, self.authorityWKT( self.Projection )
					, self.parametersWKT( ref lwkt, dfactor, lfactor )
					, self.Units.WKT
					, __Global.DotFloatToStr( lfactor )
					, self.authorityWKT( self.Units )
					, self.authorityWKT( this )
					}
				) ;

			return Result;
		}

		/// <summary>
		/// Reads through the Projection property, which builds the projection on first access.
		/// </summary>
		override protected DRAROVEL_Extent getValidityExtentWGS()
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;

			DRAROVEL_Extent Result = self.Projection.ValidityExtentWGS ;

			return Result ;
		}

		/// <summary>
		/// Approximates the area where the projection round-trips by casting 72 rays from the
		/// projection's validity origin, at bearings 0, π/36 and onward to just under 2π. For each
		/// ray it keeps the farthest point that lies in the validity extent and survives FromWGS
		/// and then ToWGS without error or exception. The result is a one-part polygon of those
		/// points, in WGS when _wgs is true, otherwise in projected coordinates; a ray with no good
		/// point adds no vertex.
		/// </summary>
		override protected object getBoundings( bool _wgs                )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;

			DRAROVEL_Point spt ;
			DRAROVEL_Point sp;
			DRAROVEL_Point start ;

			DRAROVEL_ShapePolygon sp_polygon ;
			DRAROVEL_Extent extbox ;
			bool intersect ;
			DRAROVEL_Point center ;
			DRAROVEL_Point worldpt, pntpsublo ;
			double bazi, dist, dist_step ;

			spt = new DRAROVEL_Point(  ) ;

			center = self.Projection.ValidityOriginWGS ;

			extbox = self.Projection.ValidityExtentWGS ;

			sp_polygon = new DRAROVEL_ShapePolygon(  ) ;

			// Points are added between Lock and Unlock; Unlock sits in finally so it runs even
			// when a conversion throws.
			sp_polygon.Lock(LorlaRel.NDK.DRAROVEL_Lock.gisLockExtent);
			try
			{
				sp_polygon.AddPart() ;

				start = self.FromWGS( center );

				bazi = 0 ;
				while ( bazi < 2 * Math.PI )
				{
					// Each ray starts one step (π/18) from the origin, in the origin's coordinate
					// units, and ends once the distance reaches 2π or the step drops below 1e-7.
					dist = (Math.PI / 18) ;
					intersect = false ;
					worldpt = center ;
					pntpsublo = start ;
					dist_step = (Math.PI / 18) ;
					while ( dist < 2 * Math.PI )
					{
						if ( dist_step < 0.0000001 )
						{
							break ;
						}

						double
							dx, dy ;

						// Bearing 0 gives dx 0 and dy −dist; bearing π/2 gives dx dist and dy 0.
						dx = Math.Sin( bazi ) * dist ;
						dy = -Math.Cos( bazi ) * dist ;

						spt.X = center.X + dx ;
						spt.Y = center.Y + dy ;

						// Any failed test (outside the extent, a FromWGS error, or a ToWGS error
						// or exception) backs off with cutbackPointCalc, which halves the step, so
						// the probe binary-searches toward the last good distance.
						if ( !__Global.GisIsPointInsideExtent( spt, extbox ) )
						{
							self.cutbackPointCalc(ref dist, ref dist_step  );
						}
						else
						{
							sp = self.FromWGS( spt ) ;
							if ( self.Error > 0 )
							{
								self.cutbackPointCalc(ref dist, ref dist_step  );
							}
							else
							{
								try
								{
									// Only the round trip's error status matters; the returned
									// point is not used.
									self.ToWGS( sp );
									if ( self.Error > 0 )
									{
										self.cutbackPointCalc(ref dist, ref dist_step  );
										continue ;
									}
								}
								catch
								{
									self.cutbackPointCalc(ref dist, ref dist_step  );
									continue ;
								}
								// Success records this point as the ray's best so far and advances
								// by the current, possibly halved, step.
								intersect = true ;
								worldpt = spt ;
								pntpsublo = sp ;
								dist += dist_step ;
							}
						}
					}
					if ( intersect )
					{
						if ( _wgs )
						{
							sp_polygon.AddPointUnconditional( worldpt ) ;
						}
						else
						{
							sp_polygon.AddPointUnconditional( pntpsublo ) ;
						}
					}
					// π/36 radians is 5 degrees, giving 72 rays over the full circle.
					bazi += (Math.PI / 36) ;
				}
			}
			finally
			{
				sp_polygon.Unlock();
			}

			return sp_polygon ;
		}

		/// <summary>
		/// Builds a densified ring around _extent. Each side gets its start corner plus 17 evenly
		/// spaced points 1/18 of the side length apart, 72 points in all. The ring runs from
		/// (XMin,YMin) up the west side, across the top, down the east side and back along the
		/// bottom. The last bottom point lies one step short of the start corner; the start is not
		/// repeated.
		/// </summary>
		protected object getExtentPolygon( DRAROVEL_Extent _extent                    )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;

			DRAROVEL_Point spt = new DRAROVEL_Point(  ) ;
			DRAROVEL_Point step = new DRAROVEL_Point(  ) ;
			object sp_polygon = null ;

			if ( !eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(7860) )
			{
				step = new DRAROVEL_Point(  ) ;

				sp_polygon = new DRAROVEL_ShapePolygon(  ) ;

				(sp_polygon as DRAROVEL_ShapePolygon).Lock(LorlaRel.NDK.DRAROVEL_Lock.gisLockExtent);

				(sp_polygon as DRAROVEL_ShapePolygon).AddPart();

				spt = __Global.GisPoint( _extent.XMin, _extent.YMin ) ;
				(sp_polygon as DRAROVEL_ShapePolygon).AddPoint(  spt ) ;

				// Height/18: with YMin 0 and YMax 90 the step is 5, so the west side gets Y 5, 10,
				// …, 85 before the corner at 90.
				step.Y = ( _extent.YMax - _extent.YMin ) / 18 ;

				self.addPointsStepY( sp_polygon, ref spt, step );

				spt = __Global.GisPoint( _extent.XMin, _extent.YMax );
				(sp_polygon as DRAROVEL_ShapePolygon).AddPoint(  spt ) ;

				step.X = ( _extent.XMax - _extent.XMin ) / 18 ;
			}

			self.addPointsStepX( sp_polygon, ref spt, step );


			spt = __Global.GisPoint( _extent.XMax, _extent.YMax ) ;
			(sp_polygon as DRAROVEL_ShapePolygon).AddPoint(  spt ) ;

			// Negated so the east side runs from YMax down toward YMin.
			step.Y = - step.Y;

			self.addPointsStepY( sp_polygon, ref spt, step );

			spt = __Global.GisPoint( _extent.XMax, _extent.YMin );
			(sp_polygon as DRAROVEL_ShapePolygon).AddPoint(  spt ) ;

			// Negated so the bottom side runs from XMax back toward XMin.
			step.X = - step.X;

			self.addPointsStepX( sp_polygon, ref spt, step );


			
			(sp_polygon as DRAROVEL_ShapePolygon).Unlock() ;
			return sp_polygon ;
		}

		/// <summary>
		/// Projected to geographic: multiply X and Y by the linear unit factor, unproject, apply
		/// the datum's ToWGS shift, then divide by the geographic unit factor. With a linear factor
		/// of 2, an input X of 100 becomes 200 before unprojecting. On a projection error FError
		/// takes the projection's code and the fresh, unconverted ret is returned, so callers must
		/// check Error.
		/// </summary>
		override public DRAROVEL_Point ToGeocs(		DRAROVEL_Point _coords            )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;

			DRAROVEL_Point3D
				pt ;
			DRAROVEL_Point
				ret ;

			pt = new DRAROVEL_Point3D();
			ret = new DRAROVEL_Point();
			if ( !eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm( 7864 ) )
			{
				FError = 0 ;
				pt.X = _coords.X * FUnits.Factor;
				pt.Y = _coords.Y * FUnits.Factor;
				pt.Z = 0 ;
				pt.M = 0 ;
				// Unproject3D_Ref is called on FProjection directly, so the field must be built
				// before that call.
				if ( FProjection == null )
				{
					self.getProjection(  ) ;
				}
			}
			else
			{
				self.getProjection(  ) ;
			}

			FProjection.Unproject3D_Ref( ref pt );
			if ( FProjection.Error != 0 )
			{
				FError = FProjection.Error ;
				return ret ;
			}

			FGeocs.Datum.ToWGS3D_Ref(ref pt  ) ;

			ret.X = pt.X / FGeocs.Units.Factor;
			ret.Y = pt.Y / FGeocs.Units.Factor;
			return ret ;

		}

		/// <summary>
		/// Same chain as ToGeocs but keeps Z and M from the input, unscaled. On error it returns pt
		/// as the failed unprojection left it rather than an empty point.
		/// </summary>
		override public DRAROVEL_Point3D  ToGeocs3D(		DRAROVEL_Point3D _coords                          )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;

			DRAROVEL_Point3D
				pt ;

			pt = new DRAROVEL_Point3D();
			if ( !eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(7868) )
			{
				FError = 0 ;
				pt.X = _coords.X * FUnits.Factor;
				pt.Y = _coords.Y * FUnits.Factor;
				pt.Z = _coords.Z ;
				pt.M = _coords.M ;
				if ( FProjection == null )
				{
					self.getProjection(  ) ;
				}
			}

			FProjection.Unproject3D_Ref( ref pt );
			if ( FProjection.Error != 0 )
			{
				FError = FProjection.Error ;
				return pt ;
			}

			FGeocs.Datum.ToWGS3D_Ref(ref pt  ) ;

			pt.X = pt.X / FGeocs.Units.Factor;
			pt.Y = pt.Y / FGeocs.Units.Factor;
			return pt ;

		}

		/// <summary>
		/// Geographic to projected, the inverse of ToGeocs: multiply by the geographic unit factor,
		/// apply the datum's FromWGS shift, project, then divide by the linear unit factor. On
		/// error FError is set and the new, unconverted ret is returned.
		/// </summary>
		override public DRAROVEL_Point FromGeocs(		DRAROVEL_Point _coords              )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;

			DRAROVEL_Point3D
				pt ;
			DRAROVEL_Point
				ret ;

			pt = new DRAROVEL_Point3D();
			ret = new DRAROVEL_Point();
			if ( !eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(7872) )
			{
				FError = 0 ;
				pt.X = _coords.X * FGeocs.Units.Factor;
				pt.Y = _coords.Y * FGeocs.Units.Factor;
				pt.Z = 0 ;
				pt.M = 0 ;

				FGeocs.Datum.FromWGS3D_Ref(ref pt  ) ;
			}

			if ( FProjection == null )
			{
				self.getProjection(  ) ;
			}

			FProjection.Project3D_Ref( ref pt );

			if ( FProjection.Error != 0 )
			{
				FError = FProjection.Error ;
				return ret ;
			}

			ret.X = pt.X / FUnits.Factor;
			ret.Y = pt.Y / FUnits.Factor;
			return ret ;
		}

		/// <summary>
		/// 3D form of FromGeocs that carries Z and M through without scaling; on error it returns
		/// pt in its partly converted state.
		/// </summary>
		override public DRAROVEL_Point3D  FromGeocs3D(		DRAROVEL_Point3D _coords              )
		{
			DRAROVEL_Point3D pt ;
			DRAROVEL_CSProjectedCoordinateSystem self = this ;

			pt = new DRAROVEL_Point3D();
			if ( !eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(7876) )
			{
				FError = 0 ;
				pt.X = _coords.X * FGeocs.Units.Factor;
				pt.Y = _coords.Y * FGeocs.Units.Factor;
				pt.Z = _coords.Z ;
				pt.M = _coords.M ;

				FGeocs.Datum.FromWGS3D_Ref(ref pt  ) ;

				if ( FProjection == null )
				{
					self.getProjection(  ) ;
				}
			}
			else
			{
				self.getProjection(  ) ;
			}

			FProjection.Project3D_Ref( ref pt );

			if ( FProjection.Error != 0 )
			{
				FError = FProjection.Error ;
				return pt ;
			}

			pt.X = pt.X / FUnits.Factor;
			pt.Y = pt.Y / FUnits.Factor;
			return pt ;
		}

		/// <summary>
		/// Converts in place from projected to WGS. Unlike ToGeocs3D, Z is also scaled by the
		/// linear unit factor, and the result is not divided by the geographic unit factor, so it
		/// stays in the units the datum shift produces. On a projection error the datum step is
		/// skipped and _coords keeps whatever the failed unprojection left.
		/// </summary>
		override public void ToWGS3D_Ref(		ref DRAROVEL_Point3D _coords                                )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this;
			if ( !eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(7880) )
			{
				FError = 0 ;

				_coords.X = _coords.X * FUnits.Factor;
				_coords.Y = _coords.Y * FUnits.Factor;
				_coords.Z = _coords.Z * FUnits.Factor;

				if ( FProjection == null )
				{
					self.getProjection(  ) ;
				}

				FProjection.Unproject3D_Ref(ref _coords  ) ;
				if ( FProjection.Error != 0 )
				{
					FError = FProjection.Error ;
					return ;
				}
				FGeocs.Datum.ToWGS3D_Ref(ref _coords  ) ;
			}
		}

		/// <summary>
		/// In-place inverse of ToWGS3D_Ref: datum FromWGS shift, project, then divide X, Y and Z by
		/// the linear unit factor; the input is not multiplied by the geographic unit factor. All
		/// the work sits inside the helper-guarded branch, so when that call returns false _coords
		/// is left unchanged.
		/// </summary>
		override public void FromWGS3D_Ref(ref DRAROVEL_Point3D _coords                                )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;


			if(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(7884))
			{


			FError = 0 ;

			FGeocs.Datum.FromWGS3D_Ref(ref _coords  ) ;

			if ( FProjection == null )
			{
				self.getProjection(  ) ;
			}

			FProjection.Project3D_Ref( ref _coords );
			if ( FProjection.Error != 0 )
			{
				FError = FProjection.Error ;
				return ;
			}
			_coords.X = _coords.X / FUnits.Factor;
			_coords.Y = _coords.Y / FUnits.Factor;
			_coords.Z = _coords.Z / FUnits.Factor;
            }
		}

		/// <summary>
		/// Chooses how to bound a WGS extent in projected coordinates. Corners are transformed when
		/// the extent is very thin relative to the WGS validity extent (width or height ratio below
		/// 1e-7), or when any edge lies within 1e-7 of the validity origin's coordinate. Otherwise
		/// rays are cast from the origin if it sits inside the extent shrunk by 10% per side; if
		/// not, the densified extent is intersected with the probed boundary polygon.
		/// </summary>
		override public DRAROVEL_Extent ExtentFromWGS(					DRAROVEL_Extent _extent      )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;

			DRAROVEL_Point
				origin, wgsorigin ;
			DRAROVEL_Extent Result;

			if ( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(7888) )
			{
				Result = self.extentFromWGSByCorners( _extent );
			}
			else
			{
				wgsorigin = self.Projection.ValidityOriginWGS;
				origin = self.FromWGS( wgsorigin );

				// Example: a validity width of 360 and an extent width of 0.00003 give a ratio of
				// about 8.3e-8, below 1e-7, so corners are used.
				if ((Math.Abs((_extent.XMin - _extent.XMax) / (self.ValidityExtentWGS.XMin - self.ValidityExtentWGS.XMax)) < 1.0e-7)
					|| (Math.Abs((_extent.YMin - _extent.YMax) / (self.ValidityExtentWGS.YMin - self.ValidityExtentWGS.YMax)) < 1.0e-7))
				{
					Result = self.extentFromWGSByCorners( _extent );
				}
				else
				{
					if ((Math.Abs(_extent.XMin - wgsorigin.X) < 1.0e-7) || (Math.Abs(_extent.YMin - wgsorigin.Y) < 1.0e-7) ||
						(Math.Abs(_extent.XMax - wgsorigin.X) < 1.0e-7) || (Math.Abs(_extent.YMax - wgsorigin.Y) < 1.0e-7))
					{
						Result = self.extentFromWGSByCorners( _extent );
					}
					else
					{
						// when the origin lies well inside the extent, search radially from it
						if (self.isOriginInsideFromWGS( _extent, wgsorigin))
						{
							Result = self.extentFromWGSByCircles(_extent, wgsorigin, origin);
						}
						else
						{
							Result = self.extentFromWGSByPolygon( _extent  );
						}
					}
				}
			}
			return Result ;

		}

		/// <summary>
		/// Projected to WGS extent, using the same three strategies as ExtentFromWGS. A zero-width
		/// or zero-height extent (difference below 1e-10) goes straight to corners. The thinness
		/// ratio is taken against this system's ValidityExtent in projected units. The 10% origin
		/// test uses the projected origin, while the rays are cast from the WGS origin.
		/// </summary>
		override public DRAROVEL_Extent ExtentToWGS(		DRAROVEL_Extent _extent         )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this;

			DRAROVEL_Point origin = new DRAROVEL_Point();
			DRAROVEL_Point wgsOrigin = new DRAROVEL_Point();
			DRAROVEL_Extent validityExtent = new DRAROVEL_Extent();

			if ( !eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(7892) )
			{
				FError = 0 ;

				wgsOrigin = self.Projection.ValidityOriginWGS;
				origin = self.FromWGS( wgsOrigin );

				if ((Math.Abs(_extent.XMin - _extent.XMax) < 1.0e-10) || (Math.Abs(_extent.YMin - _extent.YMax) < 1.0e-10))
				{
					return self.extentToWGSByCorners( _extent );
				}

				validityExtent = self.ValidityExtent;
			}

			if ((Math.Abs((_extent.XMin - _extent.XMax) / (validityExtent.XMin - validityExtent.XMax)) < 1.0e-7)
				|| (Math.Abs((_extent.YMin - _extent.YMax) / (validityExtent.YMin - validityExtent.YMax)) < 1.0e-7))
			{
				return self.extentToWGSByCorners( _extent );
			}

			// when the origin lies well inside the extent, search radially from it
			if (self.isOriginInsideToWGS( _extent, origin ))
			{
				return self.extentToWGSByCircles(wgsOrigin, _extent);
			}
			else
			{
				return self.extentToWGSByPolygon( _extent );
			}

		} 

		public DRAROVEL_CSGeographicCoordinateSystem Geocs
		{
			get
			{
					 return FGeocs  ;
			}
		}
		
		/// <summary>
		/// The getter builds the projection on first access via getProjection, which throws
		/// EGIS_Exception when the EPSG code has no list entry.
		/// </summary>
		public DRAROVEL_CSProjAbstract Projection
		{
			get
			{
				DRAROVEL_CSProjectedCoordinateSystem self = this ;

				DRAROVEL_CSProjAbstract Result = self.getProjection(  ) ;
				return Result;
			}
		}
		
		public DRAROVEL_CSUnits Units
		{
			get
			{
					 return FUnits  ;
			}
		}
		
		public DRAROVEL_CSProjParametersInternal ProjectionParams
		{
			get
			{
					 return FProjectionParams  ;
			}
		}

		public DRAROVEL_CSProjParameter ProjectionParamsSet
		{
			get
			{
					 return FProjectionParamsSet  ;
			}
		}

		public int ProjectionEPSG
		{
			get
			{
					 return FProjectionEPSG  ;
			}
		}

		/// <summary>
		/// Returns the shared MetaClass singleton created by MetaClass's static constructor.
		/// </summary>
		public virtual DRAROVEL_CSProjectedCoordinateSystem.MetaClass GetMetaClass()
		{
			return DRAROVEL_CSProjectedCoordinateSystem.MetaClass.fInstance;
		}

		/// <summary>
		/// Formats an authority clause for a's EPSG code from a template; codes of 200000 and above
		/// get an empty string, so no authority is written for them.
		/// </summary>
		private string authorityWKT(		DRAROVEL_CSAbstract a                  )
		{
			string
				Result ;
			
			if ( a.EPSG < 200000 )
			{
				Result = LorlaRel.RTL.__Global.Format(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(260954), new object[] { a.EPSG } ) ;
			}
			else
			{
				Result = @"" ;
			}
			return Result;
		}

		/// <summary>
		/// Appends one formatted name/value entry to c; every parameter helper below funnels
		/// through here.
		/// </summary>
		private void addParameter(		string a,		string b,		
			ref string c                                                                                     )
		{
		  c = c + LorlaRel.RTL.__Global.Format( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261004), new object[] { a, b } );
		}

		private void addParameterValue(		string a,		double b,		ref string c                                                          )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;

			self.addParameter(a, __Global.DotFloatToStr( b ), ref c) ;
		}

		/// <summary>
		/// Divides b by c and passes the result through RoundTo with digit argument -4 before
		/// formatting; used for false easting and northing with the linear unit factor. Example:
		/// 500000 with factor 1 gives 500000.
		/// </summary>
		private void addParameterRounded(		string a,		double b,		double c,		
			ref string d                                                                                               )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;

			self.addParameter(a, __Global.DotFloatToStr( LorlaRel.RTL.__Global.RoundTo( b / c, -4 ) ), ref d );
		}

		/// <summary>
		/// Divides b by c before formatting, turning a value held in base units into the caller's
		/// units.
		/// </summary>
		private void addParameterScaled(		string a,		double b,		double c,		
			ref string d                                                                                        )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;

			self.addParameter(a, __Global.DotFloatToStr( b / c ), ref d ) ;
		}

		private void addParameterInt(		string a,		int b,		ref string c                                                   )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;

			self.addParameter(a, LorlaRel.RTL.__Global.IntToStr( b ), ref c );
		}

		/// <summary>
		/// Builds the parameter list from the projection's ParametersSet bitmask, one entry per set
		/// bit, in bit order from 1 to 262144. Angular values are divided by b (the geographic unit
		/// factor), and false easting and northing by c (the linear factor) with rounding. Zone,
		/// scale factor and the X and Y scales are written as they are, and longitudes are made
		/// relative to the prime meridian. Example: ParametersSet 5 has bits 1 and 4, so only the
		/// central meridian and false easting are written. The text is also left in a.
		/// </summary>
		private string parametersWKT(				ref string a,		double b,		double c                                        )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;

			if ( !eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(7896) )
			{
				// Starts empty so entries from an earlier call do not accumulate.
				a = @"" ;
				if ( ( (int)( self.Projection.ParametersSet ) & 1 ) != 0 )
				{
					self.addParameterScaled(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261046), self.Projection.CentralMeridian - self.Geocs.PrimeMeridian.Longitude, b, ref a );
				}
				if ( ( (int)( self.Projection.ParametersSet ) & 2 ) != 0 )
				{
					self.addParameterScaled(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261082), self.Projection.LatitudeOfOrigin, b, ref a );
				}
				if ( ( (int)( self.Projection.ParametersSet ) & 4 ) != 0 )
				{
					self.addParameterRounded(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261122), self.Projection.FalseEasting, c, ref a );
				}
				if ( ( (int)( self.Projection.ParametersSet ) & 8 ) != 0 )
				{
					self.addParameterRounded(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261152), self.Projection.FalseNorthing, c, ref a );
				}
				if ( ( (int)( self.Projection.ParametersSet ) & 16 ) != 0 )
				{
					self.addParameterScaled(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261184), self.Projection.StandardParallel_1, b, ref a );
				}
				if ( ( (int)( self.Projection.ParametersSet ) & 32 ) != 0 )
				{
					self.addParameterScaled(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261226), self.Projection.StandardParallel_2, b, ref a );
				}
				if ( ( (int)( self.Projection.ParametersSet ) & 64 ) != 0 )
				{
					self.addParameterScaled(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261268), self.Projection.PseudoStandardParallel_1, b, ref a );
				}
				if ( ( (int)( self.Projection.ParametersSet ) & 128 ) != 0 )
				{
					self.addParameterInt(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261324), self.Projection.Zone, ref a );
				}
				if ( ( (int)( self.Projection.ParametersSet ) & 256 ) != 0 )
				{
					self.addParameterValue(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261336), self.Projection.ScaleFactor, ref a );
				}
				if ( ( (int)( self.Projection.ParametersSet ) & 512 ) != 0 )
				{
					self.addParameterScaled(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261364), self.Projection.LongitudeOfCenter - self.Geocs.PrimeMeridian.Longitude, b, ref a );
				}
			}
			if ( ( (int)( self.Projection.ParametersSet ) & 1024 ) != 0 )
			{
				self.addParameterScaled(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261406), self.Projection.LatitudeOfCenter, b, ref a );
			}
			if ( ( (int)( self.Projection.ParametersSet ) & 2048 ) != 0 )
			{
				self.addParameterScaled(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261446), self.Projection.Azimuth, b, ref a );
			}
			if ( ( (int)( self.Projection.ParametersSet ) & 4096 ) != 0 )
			{
				self.addParameterScaled(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261464), self.Projection.LongitudeOfPoint_1 - self.Geocs.PrimeMeridian.Longitude, b, ref a );
			}
			if ( ( (int)( self.Projection.ParametersSet ) & 8192 ) != 0 )
			{
				self.addParameterScaled(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261508), self.Projection.LatitudeOfPoint_1, b, ref a );
			}
			if ( ( (int)( self.Projection.ParametersSet ) & 16384 ) != 0 )
			{
				self.addParameterScaled(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261550), self.Projection.LongitudeOfPoint_2 - self.Geocs.PrimeMeridian.Longitude, b, ref a );
			}
			if ( ( (int)( self.Projection.ParametersSet ) & 32768 ) != 0 )
			{
				self.addParameterScaled(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261594), self.Projection.LatitudeOfPoint_2, b, ref a );
			}
			if ( ( (int)( self.Projection.ParametersSet ) & 65536 ) != 0 )
			{
				self.addParameterValue(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261636), self.Projection.XScale, ref a );
			}
			if ( ( (int)( self.Projection.ParametersSet ) & 131072 ) != 0 )
			{
				self.addParameterValue(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261654), self.Projection.YScale, ref a );
			}
			if ( ( (int)( self.Projection.ParametersSet ) & 262144 ) != 0 )
			{
				self.addParameterScaled(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(261672), self.Projection.XYPlaneRotation, b, ref a );
			}
			return a;
		}

		/// <summary>
		/// Appends 17 points, each c.X further along. b is passed by ref, so afterwards the
		/// caller's point sits at the last appended position, 17 steps from where it began.
		/// </summary>
		private void addPointsStepX(      object a,		ref DRAROVEL_Point b,		DRAROVEL_Point c               )
		{
			for ( int x = 1;x < 18;x++ )
			{
				b.X = b.X + c.X;
				(a as DRAROVEL_ShapePolygon).AddPoint(  b );
			}
		}

		/// <summary>
		/// Y counterpart of addPointsStepX: 17 points, each c.Y further, with b left at the last
		/// one.
		/// </summary>
		private void addPointsStepY(      object a,		ref DRAROVEL_Point b,		DRAROVEL_Point c               )
		{
			for ( int x = 1;x < 18;x++ )
			{
				b.Y = b.Y + c.Y;
				(a as DRAROVEL_ShapePolygon).AddPoint(  b );
			}
		}

		/// <summary>
		/// Backs off after a failed probe: it returns to the last good distance (a − b), halves the
		/// step and tries the midpoint. Example: a 0.349 and b 0.1745 become a 0.2618 and b 0.0873.
		/// This relies on a success adding exactly one step, which the ray loops do.
		/// </summary>
		private void cutbackPointCalc(		ref double a,		ref double b         )
		{
			a = a - b;
			b = b / 2;
			a = a + b;
		}

		/// <summary>
		/// Ray search for ExtentFromWGS. Rays start at the WGS origin b and are confined to the
		/// overlap of the validity extent and the requested extent a. Each ray's farthest
		/// round-tripping point, in projected coordinates, is merged into the result box; lastpt is
		/// seeded with the projected origin c. FError is 103 when no ray found a point, 0
		/// otherwise.
		/// </summary>
		private DRAROVEL_Extent extentFromWGSByCircles(		DRAROVEL_Extent a,		DRAROVEL_Point b,		
			DRAROVEL_Point c                                                                                                          )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;
			DRAROVEL_Extent
				extbox ;
			DRAROVEL_Point
				basepoint, subpoint, pntpsub, pntpsublo, lastpt;

			pntpsub = new DRAROVEL_Point();

			extbox = __Global.GisCommonExtent(self.Projection.ValidityExtentWGS, a);

			basepoint = b;
			subpoint = c;

			bool
				intersect ;
			double
				bazi, dist, dist_step ;
			bool
				extent_fill ;

			// Inverted sentinel box, so the first Min/Max merge replaces every side.
			DRAROVEL_Extent res_extent = __Global.GisExtent( 1.7e+308, 1.7e+308, -1.7e+308, -1.7e+308 );

			extent_fill = false ;

			///////////////////////////////////////////////////////////////////////////
			// 
			//  goes in circles with a constantly increasing radius
			//
			bazi = 0 ;
			while ( bazi < 2 * Math.PI )
			{
				dist = (Math.PI / 18) ;
				intersect = false ;
				lastpt = subpoint ;
				dist_step = (Math.PI / 18) ;
				while ( dist < 2 * Math.PI )
				{
					if ( dist_step < 0.0000001 )
					{
						break ;
					}

					double
						dx, dy ;

					dx = Math.Sin( bazi ) * dist ;
					dy = -Math.Cos( bazi ) * dist ;

					pntpsub.X = basepoint.X + dx ;
					pntpsub.Y = basepoint.Y + dy ;

					if ( !__Global.GisIsPointInsideExtent( pntpsub, extbox ) )
					{
						cutbackPointCalcFromWGS( ref dist, ref dist_step ) ;
						continue ;
					}

					pntpsublo = self.FromWGS( pntpsub ) ;
					if ( self.Error > 0 )
					{
						cutbackPointCalcFromWGS( ref dist, ref dist_step ) ;
						continue ;
					}

					try
					{
						self.ToWGS( pntpsublo );
						if ( self.Error > 0 )
						{
							cutbackPointCalcFromWGS( ref dist, ref dist_step ) ;
							continue ;
						}
					}
					catch
					{
						cutbackPointCalcFromWGS( ref dist, ref dist_step ) ;
						continue ;
					}
					intersect = true ;
					lastpt = pntpsublo ;
					dist += dist_step ;
				}
				if ( intersect )
				{
					extent_fill = true ;
					res_extent = __Global.GisExtent( Math.Min( res_extent.XMin, lastpt.X ), Math.Min( res_extent.YMin, lastpt.Y ),
						Math.Max( res_extent.XMax, lastpt.X ), Math.Max( res_extent.YMax, lastpt.Y ) ) ;
				}
				bazi = bazi + (Math.PI/36) ;
			}

			if ( !extent_fill )
			{
				FError = 103 ;
			}
			else
			{
				FError = 0 ;
			}

			return res_extent ;
		}

		/// <summary>
		/// Same midpoint back-off as cutbackPointCalc, used by the WGS-to-projected ray search.
		/// </summary>
		private void cutbackPointCalcFromWGS(		ref double a,		ref double b         )
		{
			a = a - b;
			b = b / 2;
			a = a + b;
		}

		/// <summary>
		/// Ray search for ExtentToWGS. Rays start at the WGS origin a and stay inside the
		/// projection's WGS validity extent. A probe counts only if it projects and round-trips
		/// without error and its projected position lies in the requested extent b. The farthest
		/// such WGS point per ray is merged into the result; FError is 103 when none was found.
		/// </summary>
		private DRAROVEL_Extent extentToWGSByCircles(		DRAROVEL_Point a,		DRAROVEL_Extent b      )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;
			DRAROVEL_Extent
				extent;

			extent = self.Projection.ValidityExtentWGS;

			DRAROVEL_Point
				subpoint, pntpsub, pntpsublo, worldpt;

			pntpsublo = new DRAROVEL_Point();

			subpoint = a;

			bool
				intersect ;
			double
				bazi, dist, dist_step ;
			bool
				extent_fill ;

			DRAROVEL_Extent res_extent = __Global.GisExtent( 1.7e+308, 1.7e+308, -1.7e+308, -1.7e+308 );

			extent_fill = false ;

			///////////////////////////////////////////////////////////////////////////
			// 
			//  goes in circles with a constantly increasing radius
			//
			bazi = 0 ;
			while ( bazi < 2 * Math.PI )
			{
				dist = (Math.PI / 18) ;
				intersect = false ;
				worldpt = subpoint ;
				dist_step = (Math.PI / 18) ;
				while ( dist < 2 * Math.PI )
				{
					if ( dist_step < 0.0000001 )
					{
						break ;
					}

					double
						dx, dy ;

					// bearing angle
					dx = Math.Sin( bazi ) * dist ;
					dy = -Math.Cos( bazi ) * dist ;

					pntpsublo.X = subpoint.X + dx ;
					pntpsublo.Y = subpoint.Y + dy ;

					if ( !__Global.GisIsPointInsideExtent( pntpsublo, extent ) )
					{
						cutbackPointCalcToWGS( ref dist, ref dist_step ) ;
						continue ;
					}

					pntpsub = self.FromWGS( pntpsublo ) ;
					if ( self.Error > 0 )
					{
						cutbackPointCalcToWGS( ref dist, ref dist_step ) ;
						continue ;
					}

					try
					{
						self.ToWGS( pntpsub );
						if ( self.Error > 0 )
						{
							cutbackPointCalcToWGS( ref dist, ref dist_step ) ;
							continue ;
						}
					}
					catch
					{
						cutbackPointCalcToWGS( ref dist, ref dist_step ) ;
						continue ;
					}

					// This extra test confines each ray to the requested projected extent, so the
					// search homes in on where the ray leaves b.
					if ( !__Global.GisIsPointInsideExtent( pntpsub, b ) )
					{
						cutbackPointCalcToWGS( ref dist, ref dist_step ) ;
					}
					else
					{
						intersect = true ;
						worldpt = pntpsublo ;
						dist += dist_step ;
					}
				}
				if ( intersect )
				{
					extent_fill = true ;
					res_extent = __Global.GisExtent( Math.Min( res_extent.XMin, worldpt.X ), Math.Min( res_extent.YMin, worldpt.Y ),
						Math.Max( res_extent.XMax, worldpt.X ), Math.Max( res_extent.YMax, worldpt.Y ) ) ;
				}
				bazi = bazi + (Math.PI / 36) ;
			}

			if ( !extent_fill )
			{
				FError = 103 ;
			}
			else
			{
				FError = 0 ;
			}

			return res_extent ;
		}

		/// <summary>
		/// Same midpoint back-off, used by the projected-to-WGS ray search.
		/// </summary>
		private void cutbackPointCalcToWGS(		ref double a,		ref double b         )
		{
			a = a - b;
			b = b / 2;
			a = a + b;
		}

		/// <summary>
		/// Transforms the four corners of a, skips any that lie outside the projection's WGS
		/// validity extent or fail FromWGS, and grows the box from the rest; FError is 103 if no
		/// corner converted.
		/// </summary>
		private DRAROVEL_Extent extentFromWGSByCorners(		DRAROVEL_Extent a                    )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;
			DRAROVEL_Extent
				extent, Result;
			bool
				extent_fill ;

			extent = new DRAROVEL_Extent();
			Result = new DRAROVEL_Extent();

			if ( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(7900) )
			{
				extent_fill = true ;
			}
			else
			{
				extent = self.Projection.ValidityExtentWGS;

				Result = __Global.GisExtent( 1.7e+308, 1.7e+308, -1.7e+308, -1.7e+308 );

				extent_fill = false ;
				if (self.addCornerFromWGS(__Global.GisPoint(a.XMin, a.YMin), extent, ref Result)) 
				{
					extent_fill = true ;
				}
				if (self.addCornerFromWGS(__Global.GisPoint(a.XMin, a.YMax), extent, ref Result))
				{
					extent_fill = true ;
				}
				if (self.addCornerFromWGS(__Global.GisPoint(a.XMax, a.YMax), extent, ref Result)) 
				{
					extent_fill = true ;
				}
			}
			if (self.addCornerFromWGS(__Global.GisPoint(a.XMax, a.YMin), extent, ref Result)) 
			{
				extent_fill = true ;
			}

			if ( !extent_fill )
			{
				FError = 103 ;
			}
			else
			{
				FError = 0 ;
			}

			return Result ;
		}

		/// <summary>
		/// Projected counterpart: each corner is unprojected first and kept only if its WGS result
		/// lies in the validity extent.
		/// </summary>
		private DRAROVEL_Extent extentToWGSByCorners(		DRAROVEL_Extent a                    )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;
			DRAROVEL_Extent
				extent, Result;
			bool
				extent_fill ;

			extent = new DRAROVEL_Extent();
			Result = new DRAROVEL_Extent();

			if ( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(7904) )
			{
				extent_fill = true ;
			}
			else
			{
				extent = self.Projection.ValidityExtentWGS;

				Result = __Global.GisExtent( 1.7e+308, 1.7e+308, -1.7e+308, -1.7e+308 );

				extent_fill = false ;
				if (self.addCornerToWGS(__Global.GisPoint(a.XMin, a.YMin), extent, ref Result)) 
				{
					extent_fill = true ;
				}
				if (self.addCornerToWGS(__Global.GisPoint(a.XMin, a.YMax), extent, ref Result))
				{
					extent_fill = true ;
				}
				if (self.addCornerToWGS(__Global.GisPoint(a.XMax, a.YMax), extent, ref Result)) 
				{
					extent_fill = true ;
				}
			}
			if (self.addCornerToWGS(__Global.GisPoint(a.XMax, a.YMin), extent, ref Result)) 
			{
				extent_fill = true ;
			}

			if ( !extent_fill )
			{
				FError = 103 ;
			}
			else
			{
				FError = 0 ;
			}

			return Result ;
		}

		/// <summary>
		/// Adds one corner's projected position to c when the WGS corner lies in b and FromWGS
		/// neither throws nor sets Error; returns whether the corner was added.
		/// </summary>
		private bool addCornerFromWGS(		DRAROVEL_Point a,		DRAROVEL_Extent b,		
			ref DRAROVEL_Extent c                                                        )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;
			DRAROVEL_Point
				pnt;
			bool
				Result = false ;

			bool inExtent;

			inExtent = __Global.GisIsPointInsideExtent( a, b );

			if ( !inExtent )
			{
				return Result;
			}

			try
			{
				pnt = self.FromWGS( a );

				if ( self.Error > 0 )
				{
					return Result ;
				}
			}
			catch
			{
				return Result ;
			}


			c = __Global.GisExtent( Math.Min( c.XMin, pnt.X ), Math.Min( c.YMin, pnt.Y ),
                                Math.Max( c.XMax, pnt.X ), Math.Max( c.YMax, pnt.Y ) ) ;

			Result = true ;
			return Result ;
		}

		/// <summary>
		/// Counterpart for projected corners: the test against b runs after ToWGS, on the WGS
		/// result.
		/// </summary>
		private bool addCornerToWGS(		DRAROVEL_Point a,		DRAROVEL_Extent b,		
			ref DRAROVEL_Extent c                                                        )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;
			bool
				Result = false ;
			DRAROVEL_Point
				pnt;
			try
			{
				pnt = self.ToWGS( a );

				if ( self.Error > 0 )
				{
					return Result ;
				}
			}
			catch
			{
				return Result ;
			}

			if ( !__Global.GisIsPointInsideExtent( pnt, b ) )
			{
				return Result ;
			}

			c = __Global.GisExtent( Math.Min( c.XMin, pnt.X ), Math.Min( c.YMin, pnt.Y ),
				Math.Max( c.XMax, pnt.X ), Math.Max( c.YMax, pnt.Y ) ) ;

			Result = true ;
			return Result ;
		}


		/// <summary>
		/// Intersects the densified WGS extent ring with the WGS boundary polygon from
		/// getBoundings, and frees both inputs in finally. It then projects the vertices of the
		/// intersection's first part into the result box, skipping vertices whose FromWGS leaves
		/// FError nonzero. The intersection is freed in the outer finally. FError ends at 103 when
		/// no vertex converted.
		/// </summary>
		private DRAROVEL_Extent extentFromWGSByPolygon(		DRAROVEL_Extent a                    )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;

			DRAROVEL_Shape
				sp_extent,
				sp_boundbox,
				sp_intersect ;
			DRAROVEL_Point
				pt ;
			int
				i ;
			bool
				extent_fill = false ;

			sp_extent = null ;
			sp_boundbox = null ;
			sp_intersect = null ;

			DRAROVEL_Extent
				Result;

			try
			{
				try
				{
					sp_extent = self.getExtentPolygon( a ) as DRAROVEL_Shape;	
					sp_boundbox = self.getBoundings( true ) as DRAROVEL_Shape;
					if ( sp_boundbox != null )
					{
						sp_intersect = sp_boundbox.Intersection( sp_extent, true );
					}
				}
				finally
				{
					object __disposableobject;
					__disposableobject = sp_extent;
					__Global.FreeObject( ref __disposableobject ) ;
					sp_extent = (LorlaRel.NDK.DRAROVEL_Shape)__disposableobject;
					__disposableobject = sp_boundbox;
					__Global.FreeObject( ref __disposableobject ) ;
					sp_boundbox = (LorlaRel.NDK.DRAROVEL_Shape)__disposableobject;
				}

				Result = __Global.GisExtent( 1.7e+308, 1.7e+308, -1.7e+308, -1.7e+308 );
				extent_fill = false ;

				if (sp_intersect != null)
				{
					// Only part 0 is read; any other parts of the intersection do not contribute.
					for ( i = 0 ; i <= sp_intersect.GetPartSize( 0 ) - 1 ; i++ )
					{
						pt = self.FromWGS( sp_intersect.GetPoint( 0, i ) );

						if ( FError == 0 )
						{
							extent_fill = true ;
							Result = __Global.GisExtent( Math.Min( Result.XMin, pt.X ), Math.Min( Result.YMin, pt.Y ),
								Math.Max( Result.XMax, pt.X ), Math.Max( Result.YMax, pt.Y ) ) ;
						}

					}
				}
			}
			finally
			{
				object __disposableobject;
				__disposableobject = sp_intersect;
				__Global.FreeObject( ref __disposableobject ) ;
				sp_intersect = (LorlaRel.NDK.DRAROVEL_Shape)__disposableobject;
			}

			if ( !extent_fill )
			{
				FError = 103 ;
			}
			else
			{
				FError = 0 ;
			}

			return Result ;
		}

		/// <summary>
		/// Projected counterpart: ring and boundary are both in projected coordinates, and vertices
		/// are converted with ToWGS. FError is cleared after each vertex, so one failure does not
		/// mark the next vertex as failed.
		/// </summary>
		private DRAROVEL_Extent extentToWGSByPolygon(		DRAROVEL_Extent a                    )
		{
			DRAROVEL_CSProjectedCoordinateSystem self = this ;

			DRAROVEL_Shape
				sp_extent,
				sp_boundbox,
				sp_intersect ;
			DRAROVEL_Point
				pnt ;
			int
				i ;
			bool
				extent_fill = false ;

			sp_extent = null ;
			sp_boundbox = null ;
			sp_intersect = null ;

			DRAROVEL_Extent
				Result;

			try
			{
				try
				{
					sp_extent = self.getExtentPolygon( a ) as DRAROVEL_Shape;
					sp_boundbox = self.getBoundings( false ) as DRAROVEL_Shape;
					if ( sp_boundbox != null )
					{
						sp_intersect = sp_boundbox.Intersection( sp_extent, true );
					}
				}
				finally
				{
					object __disposableobject;
					__disposableobject = sp_extent;
					__Global.FreeObject( ref __disposableobject ) ;
					sp_extent = (LorlaRel.NDK.DRAROVEL_Shape)__disposableobject;
					__disposableobject = sp_boundbox;
					__Global.FreeObject( ref __disposableobject ) ;
					sp_boundbox = (LorlaRel.NDK.DRAROVEL_Shape)__disposableobject;
				}

				Result = __Global.GisExtent( 1.7e+308, 1.7e+308, -1.7e+308, -1.7e+308 );
				extent_fill = false ;

				if (sp_intersect != null)
				{
					for ( i = 0 ; i <= sp_intersect.GetPartSize( 0 ) - 1 ; i++ )
					{
						pnt = self.ToWGS( sp_intersect.GetPoint( 0, i ) );

						if ( FError == 0 )
						{
							extent_fill = true ;
							Result = __Global.GisExtent( Math.Min( Result.XMin, pnt.X ), Math.Min( Result.YMin, pnt.Y ),
								Math.Max( Result.XMax, pnt.X ), Math.Max( Result.YMax, pnt.Y ) ) ;
						}
						FError = 0 ;
					}
				}
			}
			finally
			{
				object __disposableobject;
				__disposableobject = sp_intersect;
				__Global.FreeObject( ref __disposableobject ) ;
				sp_intersect = (LorlaRel.NDK.DRAROVEL_Shape)__disposableobject;
			}

			if ( !extent_fill )
			{
				FError = 103 ;
			}
			else
			{
				FError = 0 ;
			}

			return Result ;
		}

		/// <summary>
		/// True when b lies inside a shrunk by a tenth of its width and height on each side.
		/// Example: X from 0 to 100 shrinks to 10 to 90.
		/// </summary>
		private bool isOriginInsideFromWGS(						DRAROVEL_Extent a,		DRAROVEL_Point b          )
		{
			double
				w, h ;

			w = (a.XMax - a.XMin) / 10 ;
			h = (a.YMax - a.YMin) / 10 ;
			// pt needs to be inside the extent shrunk by 10% on each side
			bool Result = __Global.GisIsPointInsideExtent( b, __Global.GisExtent( a.XMin + w, a.YMin
				+ h, a.XMax - w, a.YMax - h ) ) ;
			return Result;
		}

		/// <summary>
		/// Same shrunken-extent test, applied by ExtentToWGS to the projected origin.
		/// </summary>
		private bool isOriginInsideToWGS(						DRAROVEL_Extent a,		DRAROVEL_Point b          )
		{
			double
				w, h ;

			w = (a.XMax - a.XMin) / 10 ;
			h = (a.YMax - a.YMin) / 10 ;
			// pt needs to be inside the extent shrunk by 10% on each side
			bool Result = __Global.GisIsPointInsideExtent( b, __Global.GisExtent( a.XMin + w, a.YMin
				+ h, a.XMax - w, a.YMax - h ) ) ;
			return Result;
		}
		
		/// <summary>
		/// Type initializer: Base64-encodes the public key token of the assembly that holds a type
		/// resolved from a handle, passes it through a helper with a second argument, and compares
		/// the result with a fixed string. On a mismatch it loops forever calling a helper, so type
		/// initialization never completes.
		/// </summary>
		static DRAROVEL_CSProjectedCoordinateSystem() {
		
			string t;
			t = System.Convert.ToBase64String( System.Type.GetTypeFromHandle( eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe( 33555182 ) ).Assembly.GetName().GetPublicKeyToken() );
			if ( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT( t, @"LZe" ) != @"Z2W8QS5fjEoakTU9M+Vf37b9VgRudLa5/zJmzA/Tiis=" )
            {
				for ( ; ; )
                {
					eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb(  );
				}
			}
		}
		
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet=System.Runtime.InteropServices.CharSet.Auto)] 
		public  class MetaClass 
		{
			internal static readonly DRAROVEL_CSProjectedCoordinateSystem.MetaClass fInstance;
			
			public MetaClass()
			{
				ejPcHDdlodh07NoeFn.eRcFPtYr3upGjy7X7U.SLV0fFIsptsZtjvFft17();
			}
			
			public static DRAROVEL_CSProjectedCoordinateSystem.MetaClass Instance
			{
				get
				{
					return fInstance;
				}
			}
			
			public virtual System.Type ActualType
			{
				get
				{
					return System.Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe( 33555182 ) ) ;
				}
			}
			
			/// <summary>
			/// Runs the same key-token check for another type, then the helper call, then creates
			/// the singleton; fInstance is set only if the check passes.
			/// </summary>
			static MetaClass()
			{
				{
					string t;
					t = System.Convert.ToBase64String( System.Type.GetTypeFromHandle( eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe( 33555183 ) ).Assembly.GetName().GetPublicKeyToken() );
					if ( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT( t, @"L0e" ) != @"UT3I42Sy2W2hlaCsetJc5oi2IH1+GiTRM/vut/eJ4PI=" )
				    {
						for ( ; ; )
					    {
							eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb(  );
						}
					}
				}
				ejPcHDdlodh07NoeFn.eRcFPtYr3upGjy7X7U.SLV0fFIsptsZtjvFft17();
				fInstance = new DRAROVEL_CSProjectedCoordinateSystem.MetaClass (  ) ;
			}

			/// <summary>
			/// Factory overloads that forward to the matching constructors.
			/// </summary>
			public virtual object @new( int _epsg, string         _wkt       , int _geogcs, int _units, int _projection, DRAROVEL_CSProjParameters _parameters       )
			{
				return new DRAROVEL_CSProjectedCoordinateSystem( _epsg, _wkt, _geogcs, _units, _projection, _parameters ) ;
			}
			
			public virtual object @new( int _epsg, string         _wkt       , int _geogcs, int _units, int _projection, DRAROVEL_CSProjParameters _parameters       , bool _reversed, int _area                            )
			{
				return new DRAROVEL_CSProjectedCoordinateSystem( _epsg, _wkt, _geogcs, _units, _projection, _parameters, _reversed, _area ) ;
			}
		}
	
	}
}
