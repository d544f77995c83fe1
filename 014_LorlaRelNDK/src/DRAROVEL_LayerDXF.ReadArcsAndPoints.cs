/*
 * Reads single DXF entities (arcs, ellipses, circles and points) from the group stream into new
 * shapes on the DXF layer. Each reader advances with ReadNextGroup and consumes groups until end
 * of data or the next code 0 group. Along the way it fills local geometry, records handle, layer
 * and elevation fields, and applies color, line style and width. It then sets the extrusion and
 * emits geometry, either through AddArcSegments, through its own point loop or with one
 * transformed point. All of them share the reader state (currentValue, endOfData) and write into
 * the shared currentShape field between Lock and Unlock.
 */
using System.Text ;
using System.Windows.Forms ;
using LorlaRel.RTL ;
namespace LorlaRel.NDK
{
	/// <summary>
	///   Layer for DXF files.
	/// </summary>
	public partial class DRAROVEL_LayerDXF : LorlaRel.NDK.DRAROVEL_LayerVector
	{
		/// <summary>
		/// Builds an arc shape from the current entity's groups; angles come from codes 50 and 51
		/// in degrees, the radius from code 40.
		/// </summary>
		private void ReadArc (
		)
		{
			LorlaRel.NDK.DRAROVEL_LayerDXF layer = this ;
			// The whole body runs only when IsValid returns true for this argument; otherwise the
			// method returns without consuming any groups.
			if ( AliasResources.KeyVerifier.IsValid(
			10164 ) )
			{
				LorlaRel.NDK.DRAROVEL_Point3D center ,
				 extrusion ;
				double startAngle ,
				 endAngle ,
				 sweepAngle ,
				 radius ;
				string layerName = null ;
				// Extrusion defaults to (0,0,1) and is replaced component by component only if
				// groups 210, 220 or 230 appear.
				extrusion = LorlaRel.NDK.__Global.GisPoint3D (
				0d ,
				0d ,
				1d ) ;
				layer.ReadNextGroup (
				) ;
				// Returns early only when the first group after the entity start is code 8 and its
				// layer is not accepted; if the first group has any other code, the entity is read
				// regardless of layer.
				if ( ! layer.IsGroupCodeValue (
				8 ,
				"" ) ? false : ! layer
				.IsLayerAccepted (
				currentValue ) )
				{
					return ;
				}
				startAngle = 0 ;
				endAngle = 0 ;
				radius = 0 ;
				center = LorlaRel.NDK.__Global.GisPoint3D (
				0 ,
				0 ,
				0 ,
				0 ) ;
				// currentShape is a shared field, so whatever shape a previous reader left there
				// is replaced; it stays locked while groups are read and geometry is added, until
				// Unlock below.
				currentShape =
				layer.CreateShape (
				LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc ,
				LorlaRel.NDK.DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
				currentShape.Lock (
				LorlaRel.NDK.DRAROVEL_Lock.gisLockProjection ) ;
				currentShape.AddPart (
				) ;
				currentShape.SetField (
				AliasResources.KeyVerifier.GetString(
				306458 ) ,
				AliasResources.KeyVerifier.GetString(
				306478 ) ) ;
				while ( true )
				{
					// Stops at end of data or when the current group has code 0, which leaves that
					// group current for the caller; every other group falls through to
					// ReadNextGroup at the bottom.
					if ( ! ( endOfData ? false : !
					layer.IsGroupCodeValue (
					0 ,
					"" ) ) )
					{
						break ;
					}
					if ( layer.IsGroupCodeValue (
					5 ,
					"" ) )
					{
						currentShape.SetField (
						AliasResources.KeyVerifier.GetString(
						306488 ) ,
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						8 ,
						"" ) )
					{
						// When this name matches the keyed string, defaultLayerName is used
						// instead; the final name is stored as a field, drives the layer color and
						// picks the sublayer at the end.
						layerName =
						currentValue ;
						if ( layerName ==
						AliasResources.KeyVerifier.GetString(
						306512 ) )
						{
							layerName =
							defaultLayerName ;
						}
						currentShape.SetField (
						AliasResources.KeyVerifier.GetString(
						306518 ) ,
						layerName ) ;
						layer.ApplyLayerColor (
						layerName ,
						0 ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						62 ,
						"" ) )
					{
						// Code 62 applies a numeric color with an empty layer name, while code 8
						// passes the layer name with color 0.
						layer.ApplyLayerColor (
						"" ,
						LorlaRel.RTL.__Global.StrToInt (
						currentValue ) ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						6 ,
						"" ) )
					{
						layer.ApplyLineStyle (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						370 ,
						"" ) )
					{
						layer.ApplyLineWidth (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						10 ,
						"" ) )
					{
						center.X = LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						20 ,
						"" ) )
					{
						center.Y = LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						30 ,
						"" ) )
					{
						center.Z = LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
						// Besides setting the center's Z, the elevation is also written to the
						// shape as a field value.
						currentShape.SetField (
						AliasResources.KeyVerifier.GetString(
						306540 ) ,
						center.Z ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						40 ,
						"" ) )
					{
						radius =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						50 ,
						"" ) )
					{
						startAngle =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						51 ,
						"" ) )
					{
						endAngle =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						210 ,
						"" ) )
					{
						extrusion.X =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						220 ,
						"" ) )
					{
						extrusion.Y =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						230 ,
						"" ) )
					{
						extrusion.Z =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					layer.ReadNextGroup (
					) ;
				}
				// Called once after the loop, when every extrusion component that the entity
				// supplies has been read, and before the geometry is added.
				layer.SetExtrusion (
				extrusion ) ;
				// Wraps across zero: start 350 and end 10 give 10 - 350 + 360 = 20 degrees; equal
				// angles give a sweep of 0.
				if ( startAngle > endAngle )
				{
					sweepAngle =
					endAngle - startAngle + 360 ;
				}
				else
				{
					sweepAngle =
					endAngle - startAngle ;
				}
				// The same radius is passed for both axes, giving a circular arc; both angles are
				// converted from degrees to radians here.
				layer.AddArcSegments (
				center ,
				radius ,
				radius ,
				LorlaRel.RTL.__Global.DegToRad (
				startAngle ) ,
				LorlaRel.RTL.__Global.DegToRad (
				sweepAngle ) ) ;
				currentShape.Unlock (
				) ;
				// layerName stays null if no code 8 group appeared, and GetSubLayer receives that
				// null.
				currentShape.Layer =
				layer.GetSubLayer (
				layerName ) ;
			}
		}
		/// <summary>
		/// Builds an elliptical arc; the major axis endpoint comes from codes 11, 21 and 31 as an
		/// offset from the center, the axis ratio from code 40 and the parameters from 41 and 42.
		/// </summary>
		private void ReadEllipse (
		)
		{
			LorlaRel.NDK.DRAROVEL_LayerDXF layer = this ;
			if ( AliasResources.KeyVerifier.IsValid(
			10168 ) )
			{
				LorlaRel.NDK.DRAROVEL_Point3D center ,
				 majorAxisEnd ,
				 extrusion ,
				 emptyPoint = default (
				LorlaRel.NDK.DRAROVEL_Point3D ) ;
				majorAxisEnd = emptyPoint ;
				double endAngle ,
				 startAngle ,
				 axisRatio ,
				 minorRadius ,
				 majorRadius ,
				 sweepAngle ;
				string layerName = null ;
				extrusion = LorlaRel.NDK.__Global.GisPoint3D (
				0d ,
				0d ,
				1d ) ;
				layer.ReadNextGroup (
				) ;
				if ( ! layer.IsGroupCodeValue (
				8 ,
				"" ) ? false : ! layer
				.IsLayerAccepted (
				currentValue ) )
				{
					return ;
				}
				startAngle = 0 ;
				endAngle = 0 ;
				axisRatio = 0 ;
				center = LorlaRel.NDK.__Global.GisPoint3D (
				0 ,
				0 ,
				0 ,
				0 ) ;
				currentShape =
				layer.CreateShape (
				LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc ,
				LorlaRel.NDK.DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
				currentShape.Lock (
				LorlaRel.NDK.DRAROVEL_Lock.gisLockProjection ) ;
				currentShape.AddPart (
				) ;
				currentShape.SetField (
				AliasResources.KeyVerifier.GetString(
				306570 ) ,
				AliasResources.KeyVerifier.GetString(
				306590 ) ) ;
				while ( true )
				{
					if ( ! ( endOfData ? false : !
					layer.IsGroupCodeValue (
					0 ,
					"" ) ) )
					{
						break ;
					}
					if ( layer.IsGroupCodeValue (
					5 ,
					"" ) )
					{
						currentShape.SetField (
						AliasResources.KeyVerifier.GetString(
						306600 ) ,
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						8 ,
						"" ) )
					{
						layerName =
						currentValue ;
						if ( layerName ==
						AliasResources.KeyVerifier.GetString(
						306624 ) )
						{
							layerName =
							defaultLayerName ;
						}
						currentShape.SetField (
						AliasResources.KeyVerifier.GetString(
						306630 ) ,
						layerName ) ;
						layer.ApplyLayerColor (
						layerName ,
						0 ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						62 ,
						"" ) )
					{
						layer.ApplyLayerColor (
						"" ,
						LorlaRel.RTL.__Global.StrToInt (
						currentValue ) ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						6 ,
						"" ) )
					{
						layer.ApplyLineStyle (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						370 ,
						"" ) )
					{
						layer.ApplyLineWidth (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						10 ,
						"" ) )
					{
						center.X =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						11 ,
						"" ) )
					{
						// The offset is added to the center value read so far, so the result is an
						// absolute endpoint only if the matching center group came first;
						// otherwise the center component is still 0.
						majorAxisEnd.X =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) + center
						.X ;
					}
					else
						if ( layer.IsGroupCodeValue (
						20 ,
						"" ) )
					{
						center.Y =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) + center
						.Y ;
					}
					else
						if ( layer.IsGroupCodeValue (
						21 ,
						"" ) )
					{
						majorAxisEnd.Y =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) + center
						.Y ;
					}
					else
						if ( layer.IsGroupCodeValue (
						30 ,
						"" ) )
					{
						center.Z =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
						currentShape.SetField (
						AliasResources.KeyVerifier.GetString(
						306652 ) ,
						center.Z ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						31 ,
						"" ) )
					{
						majorAxisEnd.Z =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) + center
						.Z ;
					}
					else
						if ( layer.IsGroupCodeValue (
						40 ,
						"" ) )
					{
						// axisRatio starts at 0, so an entity with no code 40 gets a minor radius
						// of 0.
						axisRatio =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						41 ,
						"" ) )
					{
						startAngle =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						42 ,
						"" ) )
					{
						endAngle =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						210 ,
						"" ) )
					{
						extrusion.X =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						220 ,
						"" ) )
					{
						extrusion.Y =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						230 ,
						"" ) )
					{
						extrusion.Z =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					layer.ReadNextGroup (
					) ;
				}
				layer.SetExtrusion (
				extrusion ) ;
				// The major radius is the planar distance from center to endpoint, ignoring Z:
				// center (0,0) and endpoint (3,4) give 5, and ratio 0.5 then gives a minor radius
				// of 2.5.
				majorRadius = LorlaRel.NDK.__Global.GisPoint2Point (
				LorlaRel.NDK.__Global.GisPoint (
				center.X ,
				center.Y ) ,
				LorlaRel.NDK.__Global.GisPoint (
				majorAxisEnd.X ,
				majorAxisEnd.Y ) ) ;
				minorRadius =
				majorRadius *
				axisRatio ;
				// These angles are in radians, so the wrap adds 2π: start 5.5 and end 0.5 give 0.5
				// - 5.5 + 6.283 ≈ 1.283.
				if ( startAngle > endAngle )
				{
					sweepAngle =
					endAngle - startAngle +
					6.283185307179586 ;
				}
				else
				{
					sweepAngle =
					endAngle - startAngle ;
				}
				// Unlike ReadArc, the angles are passed without conversion because they are
				// already radians.
				layer.AddArcSegments (
				center ,
				majorRadius ,
				minorRadius ,
				startAngle ,
				sweepAngle ) ;
				currentShape.Unlock (
				) ;
				currentShape.Layer =
				layer.GetSubLayer (
				layerName ) ;
			}
		}
		/// <summary>
		/// Builds a full circle as a closed ring of explicit 3D points rather than through
		/// AddArcSegments.
		/// </summary>
		private void ReadCircle (
		)
		{
			LorlaRel.NDK.DRAROVEL_LayerDXF layer = this ;
			if ( AliasResources.KeyVerifier.IsValid(
			10172 ) )
			{
				int index ;
				LorlaRel.NDK.DRAROVEL_Point3D center ,
				 upperCorner ,
				 lowerCorner ,
				 extrusion ;
				double radius ,
				 angle ;
				int segmentCount ;
				double angleStep ,
				 fullAngle ,
				 offsetX ,
				 offsetY ;
				string layerName = null ;
				extrusion = LorlaRel.NDK.__Global.GisPoint3D (
				0d ,
				0d ,
				1d ) ;
				layer.ReadNextGroup (
				) ;
				if ( ! layer.IsGroupCodeValue (
				8 ,
				"" ) ? false : ! layer
				.IsLayerAccepted (
				currentValue ) )
				{
					return ;
				}
				radius = 0 ;
				angle = 0 ;
				center = LorlaRel.NDK.__Global.GisPoint3D (
				0 ,
				0 ,
				0 ,
				0 ) ;
				currentShape =
				layer.CreateShape (
				LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc ,
				LorlaRel.NDK.DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
				currentShape.Lock (
				LorlaRel.NDK.DRAROVEL_Lock.gisLockProjection ) ;
				currentShape.AddPart (
				) ;
				currentShape.SetField (
				AliasResources.KeyVerifier.GetString(
				306682 ) ,
				AliasResources.KeyVerifier.GetString(
				306702 ) ) ;
				while ( true )
				{
					if ( ! ( endOfData ? false : !
					layer.IsGroupCodeValue (
					0 ,
					"" ) ) )
					{
						break ;
					}
					if ( layer.IsGroupCodeValue (
					5 ,
					"" ) )
					{
						currentShape.SetField (
						AliasResources.KeyVerifier.GetString(
						306718 ) ,
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						8 ,
						"" ) )
					{
						layerName =
						currentValue ;
						if ( layerName ==
						AliasResources.KeyVerifier.GetString(
						306742 ) )
						{
							layerName =
							defaultLayerName ;
						}
						currentShape.SetField (
						AliasResources.KeyVerifier.GetString(
						306748 ) ,
						layerName ) ;
						layer.ApplyLayerColor (
						layerName ,
						0 ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						62 ,
						"" ) )
					{
						layer.ApplyLayerColor (
						"" ,
						LorlaRel.RTL.__Global.StrToInt (
						currentValue ) ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						6 ,
						"" ) )
					{
						layer.ApplyLineStyle (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						10 ,
						"" ) )
					{
						center.X =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						20 ,
						"" ) )
					{
						center.Y =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						30 ,
						"" ) )
					{
						center.Z =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
						currentShape.SetField (
						AliasResources.KeyVerifier.GetString(
						306770 ) ,
						center.Z ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						40 ,
						"" ) )
					{
						radius =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						210 ,
						"" ) )
					{
						extrusion.X =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						220 ,
						"" ) )
					{
						extrusion.Y =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						230 ,
						"" ) )
					{
						extrusion.Z =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					layer.ReadNextGroup (
					) ;
				}
				layer.SetExtrusion (
				extrusion ) ;
				// Both opposite corners of the center ± radius box are passed through
				// TransformOcsPoint, and the center and radius are rebuilt from them.
				lowerCorner = layer
				.TransformOcsPoint (
				LorlaRel.NDK.__Global.GisPoint3D (
				center.X - radius ,
				center.Y - radius ,
				center.Z - radius ) ) ;
				upperCorner = layer
				.TransformOcsPoint (
				LorlaRel.NDK.__Global.GisPoint3D (
				center.X + radius ,
				center.Y + radius ,
				center.Z + radius ) ) ;
				center = layer
				.TransformOcsPoint (
				center ) ;
				// The center becomes the midpoint of the transformed corners, and the radius
				// becomes half their X span. With an identity transform, center (10,20) and radius
				// 5 give corners (5,15) and (15,25), which yield center (10,20) and radius 5
				// again.
				center = LorlaRel.NDK.__Global.GisPoint3D (
				lowerCorner.X + ( upperCorner.X - lowerCorner
				.X ) / 2 ,
				lowerCorner.Y + ( upperCorner.Y - lowerCorner
				.Y ) / 2 ,
				lowerCorner.Z + ( upperCorner.Z - lowerCorner
				.Z ) / 2 ) ;
				radius = LorlaRel.RTL.__Global.Abs (
				upperCorner.X - lowerCorner.X ) / 2 ;
				fullAngle = 6.283185307179586 ;
				// With 89 steps of 2π/89, the loop below emits 90 points, and the last one lands
				// at the same angle as the first, which closes the ring.
				segmentCount = 89 ;
				angleStep = LorlaRel.RTL.__Global.Abs (
				fullAngle ) /
				segmentCount ;
				// Starting at π/2 makes the first point (center.X + radius, center.Y), because sin
				// gives +radius on X and cos gives about 0 on Y.
				angle += 1.5707963267948966 ;
				index = 0 ;
				int loopEnd = segmentCount ;
				// loopEnd is raised to 90 so that index runs from 0 to 89 inclusive; the check is
				// always true here, since index is 0 and loopEnd is 89.
				if ( index <= loopEnd )
				{
					loopEnd ++ ;
					do
					{
						offsetY = radius *
						LorlaRel.RTL.__Global.Cos (
						angle ) ;
						offsetX = radius *
						LorlaRel.RTL.__Global.Sin (
						angle ) ;
						// Y subtracts radius·cos, so as the angle grows from π/2 to π the point
						// moves from the east side to the north side, counterclockwise; all points
						// share the transformed center's Z.
						currentShape.AddPoint3D (
						LorlaRel.NDK.__Global.GisPoint3D (
						center.X + offsetX ,
						center.Y - offsetY ,
						center.Z ) ) ;
						angle += angleStep ;
						index++ ;
					}
					while ( index != loopEnd ) ;
				}
				currentShape.Unlock (
				) ;
				currentShape.Layer =
				layer.GetSubLayer (
				layerName ) ;
			}
		}
		/// <summary>
		/// Builds a single point shape at the position from codes 10, 20 and 30, passed through the
		/// OCS transform.
		/// </summary>
		private void ReadPoint (
		)
		{
			LorlaRel.NDK.DRAROVEL_LayerDXF layer = this ;
			if ( AliasResources.KeyVerifier.IsValid(
			10176 ) )
			{
				LorlaRel.NDK.DRAROVEL_Point3D position ,
				 extrusion ;
				string layerName = null ;
				extrusion = LorlaRel.NDK.__Global.GisPoint3D (
				0d ,
				0d ,
				1d ) ;
				layer.ReadNextGroup (
				) ;
				if ( ! layer.IsGroupCodeValue (
				8 ,
				"" ) ? false : ! layer
				.IsLayerAccepted (
				currentValue ) )
				{
					return ;
				}
				position = LorlaRel.NDK.__Global.GisPoint3D (
				0 ,
				0 ,
				0 ,
				0 ) ;
				currentShape =
				layer.CreateShape (
				LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint ,
				LorlaRel.NDK.DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
				currentShape.Lock (
				LorlaRel.NDK.DRAROVEL_Lock.gisLockProjection ) ;
				currentShape.AddPart (
				) ;
				currentShape.SetField (
				AliasResources.KeyVerifier.GetString(
				306800 ) ,
				AliasResources.KeyVerifier.GetString(
				306820 ) ) ;
				while ( true )
				{
					if ( ! ( endOfData ? false : !
					layer.IsGroupCodeValue (
					0 ,
					"" ) ) )
					{
						break ;
					}
					if ( layer.IsGroupCodeValue (
					5 ,
					"" ) )
					{
						currentShape.SetField (
						AliasResources.KeyVerifier.GetString(
						306834 ) ,
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						8 ,
						"" ) )
					{
						layerName =
						currentValue ;
						if ( layerName ==
						AliasResources.KeyVerifier.GetString(
						306858 ) )
						{
							layerName =
							defaultLayerName ;
						}
						currentShape.SetField (
						AliasResources.KeyVerifier.GetString(
						306864 ) ,
						layerName ) ;
						layer.ApplyLayerColor (
						layerName ,
						0 ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						62 ,
						"" ) )
					{
						layer.ApplyLayerColor (
						"" ,
						LorlaRel.RTL.__Global.StrToInt (
						currentValue ) ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						10 ,
						"" ) )
					{
						position.X =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						20 ,
						"" ) )
					{
						position.Y =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						30 ,
						"" ) )
					{
						position.Z =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
						currentShape.SetField (
						AliasResources.KeyVerifier.GetString(
						306886 ) ,
						position.Z ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						210 ,
						"" ) )
					{
						extrusion.X =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						220 ,
						"" ) )
					{
						extrusion.Y =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						230 ,
						"" ) )
					{
						extrusion.Z =
						LorlaRel.NDK.__Global.DotStrToFloat (
						currentValue ) ;
					}
					else
						if ( layer.IsGroupCodeValue (
						1001 ,
						AliasResources.KeyVerifier.GetString(
						306916 ) ) )
					{
						// For a 1001 group with the keyed application name, ReadXDataFields takes
						// over the input; continue skips the ReadNextGroup at the bottom, so the
						// loop resumes on whatever group that call leaves current.
						layer.ReadXDataFields (
						) ;
						continue ;
					}
					layer.ReadNextGroup (
					) ;
				}
				layer.SetExtrusion (
				extrusion ) ;
				// The point is added only after the loop, once all coordinates and the extrusion
				// are known, so an entity without coordinate groups still yields a point at the
				// transformed origin.
				currentShape.AddPoint3D (
				layer.TransformOcsPoint (
				position ) ) ;
				currentShape.Unlock (
				) ;
				currentShape.Layer =
				layer.GetSubLayer (
				layerName ) ;
			}
		}
	}
}
