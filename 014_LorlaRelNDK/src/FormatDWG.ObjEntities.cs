/*
 * Reads a multi-line text entity from a DWG object stream and turns it into a labelled 3D point
 * shape. ReadObject must run before BuildShape, because BuildShape uses the insertion point,
 * extrusion, direction and text that ReadObject fills in. One shared MetaClass instance gives the
 * concrete type and a factory that builds a TDWG_MText from a super type.
 */
using System;
using System.Runtime.InteropServices;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class TDWG_MText : TDWG_Object
    {

        /// <summary>
        /// Filled by ReadObject in stream order; any field behind a failed rdr.since check keeps
        /// its default value.
        /// </summary>
        private TDWG_3D insertionPoint;
        private TDWG_3D extrusion;
        private TDWG_3D drawingDir;
        private double rectangleHeight;
        private double horizontalWidth;
        private double height;
        private uint attachment;
        private uint drawingDirection;
        private double extentsHeight;
        private double extentsWidth;
        private string text;
        private uint lineSpacingStyle;
        private double lineSpacingFactor;
        private byte unknownFlag;
        private uint backgroundFlags;
        private TDWG_ObjectRef style;

        public override void ReadObject()
        {
            TDWG_MText cl = this ;
            // The common header comes first in the stream, so it must be read before any of the
            // fields below.
            cl.readObjectHeader() ;
            rdr.fld3BD( ref insertionPoint ) ;
            rdr.fld3BD( ref extrusion ) ;
            rdr.fld3BD( ref drawingDir ) ;
            // rectangleHeight is read only when rdr.since(1021u) holds; otherwise it stays 0.
            if( rdr.since( 1021u ) )
                rdr.fldBD( ref rectangleHeight ) ;
            // The stream stores the rectangle width before the text height. The reads must follow
            // the stream order.
            rdr.fldBD( ref horizontalWidth ) ;
            rdr.fldBD( ref height ) ;
            rdr.fldBS( ref attachment ) ;
            rdr.fldBS( ref drawingDirection ) ;
            rdr.fldBD( ref extentsHeight ) ;
            rdr.fldBD( ref extentsWidth ) ;
            rdr.fldTV( ref text ) ;
            // These three fields are present only when rdr.since(1015u) holds, and they must be
            // read together in this order.
            if( rdr.since( 1015u ) ) {
                rdr.fldBS( ref lineSpacingStyle ) ;
                rdr.fldBD( ref lineSpacingFactor ) ;
                rdr.fldB( ref unknownFlag ) ;
            }
            if( rdr.since( 1018u ) )
                rdr.fldBL( ref backgroundFlags ) ;
            // The tail sits between the data fields and the handles. The style handle is read
            // after it with code 5.
            cl.readObjectTail() ;
            rdr.fldH( ref style, 5 ) ;
        }

        public override void BuildShape()
        {
            TDWG_MText cl = this ;
            cl.createShape( DRAROVEL_ShapeType.gisShapeTypePoint, DRAROVEL_DimensionType.gisDimensionTypeZ );
            // The transform is set before transformPtg converts the insertion point, so the point
            // is placed with the extrusion applied.
            cl.setTransform( extrusion );
            // The Lock and Unlock calls bracket all the parameter changes below.
            shp.Lock( DRAROVEL_Lock.gisLockProjection );
            shp.AddPart();
            shp.AddPoint3D( cl.transformPtg( insertionPoint ) );
            shp.SetField(StringConsts.ATTRIBUTE_TEXT, cl.parseText(text ));
            shp.Params.Marker.Size = 1;
            shp.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentCenter;
            shp.Params.Labels.Field = StringConsts.ATTRIBUTE_TEXT;
            // A nearly vertical direction is handled apart. Like the general branch, the angle is
            // negated: direction (0, 1) gives 3π/2 and (0, -1) gives π/2.
            if( Math.Abs( drawingDir.x ) < 0.000001) {
                if( drawingDir.y > 0 )
                    shp.Params.Labels.Rotate = 3 * Math.PI / 2;
                else
                    shp.Params.Labels.Rotate = Math.PI / 2;
            }else
                shp.Params.Labels.Rotate = -LorlaRel.RTL.__Global.ArcTan2( drawingDir.y, drawingDir.x );
            // Label colour and font colour both come from the same getColor lookup on this entity.
            shp.Params.Labels.Color = __Global.ConvertColor(rdr.getColor( this) );
            shp.Params.Labels.FontColor = __Global.ConvertColor(rdr.getColor( this ));
            shp.Params.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter;
            shp.Unlock( ) ;
            // The base BuildShape runs last, after Unlock.
            base.BuildShape() ;
        }

        public override TDWG_Object.MetaClass GetMetaClass() {
            return TDWG_MText.MetaClass.fInstance;
        }

        public TDWG_MText( TDWG_ObjectSuperType _superType )
            : base(_superType) 
        { // constructor
            
        } // constructor

        //! <MetaClass>
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        public new class MetaClass : TDWG_Object.MetaClass
         {
          internal static readonly TDWG_MText.MetaClass fInstance =new TDWG_MText.MetaClass() ;
          // constructor 
          public MetaClass() 
          {
          }
          public static TDWG_MText.MetaClass Instance{ get { return fInstance ; } }
          public override Type ActualType { get { return typeof(LorlaRel.NDK.TDWG_MText) ; } }
          public override object @new( TDWG_ObjectSuperType _superType) { return new TDWG_MText(_superType) ;  } //new
         }
        //! </MetaClass>
    } // class TDWG_MText
}
