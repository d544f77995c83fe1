/*
 * Defines three drawing entities (arc, circle and ellipse) that are read from a bit stream, moved
 * into place and then turned into shapes. ReadObject reads the object header, then the geometry
 * fields in a fixed order, then the tail; all reads advance the same T_DWG_Bits passed by ref.
 * ApplyExtrusion and ApplyBlock then rewrite the stored geometry, and BuildShape draws it into a
 * locked shape, sets its line colour through the sending DRAROVEL_DWGFile, tags a type field and
 * hands over to the base class. Each entity has a nested MetaClass singleton whose @new lets
 * callers create an entity from its meta class alone.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

using LorlaRel.RTL;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
  /// <summary>
  ///   ARC entity
  /// </summary>
  [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
  internal class T_DWG_Object_Arc : T_DWG_Object
  {
    /// <summary>
    /// Holds the centre as read, replaced in place by ApplyExtrusion and ApplyBlock, so its meaning
    /// depends on which of them have run.
    /// </summary>
    private DRAROVEL_Point3D fCenter;
    private double fRadius;
    private double fThickness;
    /// <summary>
    /// Both angles are in radians: BuildShape passes them through RadToDeg, so π/2 reaches the arc
    /// builder as 90.
    /// </summary>
    private double fStartAngle;
    private double fEndAngle;
    private DRAROVEL_Point3D fExtrusion;

    /// <inheritdoc/>
    public override void ReadObject( ref T_DWG_Bits _data )
    {
      // Under any other release the method returns at once, reading neither header nor tail, so
      // every field keeps its default value.
      if ( __Global.GetRelease != DRAROVEL_BuildRelease.FullSource ) return;

      // The header is read first because every read consumes the shared stream; the reads that
      // follow must keep this exact order or each value would land in the wrong field.
      readObjectHeader( ref _data ) ;

      fCenter=new DRAROVEL_Point3D(
        bit_read_BD( ref _data ),
        bit_read_BD( ref _data ),
        bit_read_BD( ref _data )
      ) ;

      fRadius     = bit_read_BD( ref _data );
      fThickness  = bit_read_BT( ref _data ); 
      // bit_read_BE writes the three extrusion components straight into the struct field through
      // ref.
      bit_read_BE( ref _data, ref fExtrusion.X, ref fExtrusion.Y, ref fExtrusion.Z );

      fStartAngle = bit_read_BD( ref _data );
      fEndAngle   = bit_read_BD( ref _data );  

      // The tail is read only after all geometry fields, matching the order in which they sit in
      // the stream.
      readObjectTail( ref _data );
    }

    /// <inheritdoc/>
    public override void ApplyExtrusion()
    {
      // Only the centre is transformed; radius and angles stay as read.
      fCenter = CalculateExtrusion(
        fCenter,
        fExtrusion
      );
    }

    /// <inheritdoc/>
    public override void ApplyBlock(
      DRAROVEL_Point3D _bPoint,
      DRAROVEL_Point3D _iPoint,
      DRAROVEL_Point3D _scale,
      double _rotation
    )
    {
      fCenter = CalculateBlock(
        fCenter,     
        _bPoint,
        _iPoint,
        _scale, 
        _rotation
      );
      // The radius is scaled by the X factor alone, so radius 2 with scale (3, 5, 1) becomes 6.
      fRadius *= _scale.X;
      // The block rotation is added to both angles before NormalizeAngle, so a start of 1.0 with
      // rotation 0.5 is normalised from 1.5.
      fStartAngle = NormalizeAngle(fStartAngle + _rotation);
      fEndAngle   = NormalizeAngle(fEndAngle + _rotation);      
    }

    /// <inheritdoc/>
    public override T_DWG_Object Clone() 
    {
      T_DWG_Object dobj;
      // The copy keeps this entity's graphic flag, takes the header through assignHeader, then
      // receives centre, radius, both angles and extrusion.
      dobj = new T_DWG_Object_Arc( graphicsFlag );
      dobj.assignHeader( this );
      ( dobj as T_DWG_Object_Arc ).fCenter = fCenter;
      ( dobj as T_DWG_Object_Arc ).fRadius = fRadius;
      ( dobj as T_DWG_Object_Arc ).fStartAngle = fStartAngle;
      ( dobj as T_DWG_Object_Arc ).fEndAngle = fEndAngle;
      ( dobj as T_DWG_Object_Arc ).fExtrusion = fExtrusion;
      return dobj;
    }

    /// <inheritdoc/>
    public override DRAROVEL_ShapeType GetShapeType()
    {
      return DRAROVEL_ShapeType.gisShapeTypeArc;
    }

    /// <inheritdoc/>
    public override void BuildShape( object _sender, DRAROVEL_Shape _shp )
    {
      // Lock and the final Unlock bracket every edit, including the base call, and Reset plus
      // AddPart give the arc one fresh empty part to fill.
      _shp.Lock( DRAROVEL_Lock.gisLockInternal );
      _shp.Reset();
      _shp.AddPart();

      // The builder receives degrees, while the stored angles stay in radians.
      CalculateGisModelArc(
        fCenter,
        fRadius,
        RTL.__Global.RadToDeg(fStartAngle),
        RTL.__Global.RadToDeg(fEndAngle),
        _shp
      );

      // The sender is cast with as, so it is expected to be the DRAROVEL_DWGFile that owns this
      // entity. Its colour lookup takes the shape, the entity colour and the layer handle.
      _shp.Params.Line.Color = 
        __Global.ConvertColor( ( _sender as DRAROVEL_DWGFile ).getColor( _shp, color, layerHandle ) );

      _shp.SetField( __Global.PROP_TYPE, "ARC" );

      // The base call receives this entity, not the original sender.
      base.BuildShape( this, _shp );

      _shp.Unlock();
    }

    /// <inheritdoc/>
    public override T_DWG_Object.MetaClass GetMetaClass()
    {
      // Every arc returns the same shared meta class object.
      return MetaClass.fInstance;
    }

    /// <summary>
    ///   Create an ARC entity.
    /// </summary>
    /// <param name="_isGraphic">true for a graphic entity</param>
    public T_DWG_Object_Arc( bool _isGraphic ) : base( _isGraphic )
    {
    }
   
    #region MetaClass
    /// <inheritdoc/>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    public new class MetaClass : T_DWG_Object.MetaClass
    {
      /// <summary>
      /// Set once by the static constructor and never reassigned, being readonly.
      /// </summary>
      internal static readonly MetaClass fInstance;

      /// <inheritdoc/>
      public MetaClass()
      {
      }

      /// <inheritdoc/>
      public static new MetaClass Instance
      {
        get { return fInstance; }
      }

      /// <inheritdoc/>
      public override Type ActualType
      {
        // Names the concrete entity type that @new produces.
        get { return typeof(T_DWG_Object_Arc); }
      }

      /// <summary>
      /// The runtime runs this before any static member is used, so Instance and GetMetaClass see
      /// the created object.
      /// </summary>
      static MetaClass()
      {
        fInstance = new MetaClass();
      }

      /// <inheritdoc/>
      public override object @new( bool _isGraphic )
      {
        // Factory used through the meta class; the graphic flag is passed straight to the
        // constructor.
        return new T_DWG_Object_Arc( _isGraphic );
      }
    }
    #endregion
  }

  /// <summary>
  ///  Circle entity
  /// </summary>
  [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
  internal class T_DWG_Object_Circle : T_DWG_Object
  {
    private DRAROVEL_Point3D fCenter;
    private double fRadius;
    private double fThickness;
    private DRAROVEL_Point3D fExtrusion;

    /// <inheritdoc/>
    public override void ReadObject( ref T_DWG_Bits _data )
    {
      // No release check here, so a circle is always read; the layout is header, centre, radius,
      // thickness, extrusion, tail, with no angles.
      readObjectHeader( ref _data ) ; 

      fCenter = new DRAROVEL_Point3D(
        bit_read_BD( ref _data ),
        bit_read_BD( ref _data ),
        bit_read_BD( ref _data )
      );

      fRadius     = bit_read_BD( ref _data );
      fThickness  = bit_read_BT( ref _data); 
      bit_read_BE( ref _data, ref fExtrusion.X, ref fExtrusion.Y, ref fExtrusion.Z );

      readObjectTail( ref _data );
    }

    /// <inheritdoc/>
    public override void ApplyExtrusion()
    {
      // As with the arc, only the centre changes under extrusion.
      fCenter = CalculateExtrusion(
        fCenter,
        fExtrusion
      );
    }

    /// <inheritdoc/>
    public override void ApplyBlock(
      DRAROVEL_Point3D _bPoint,
      DRAROVEL_Point3D _iPoint,
      DRAROVEL_Point3D _scale,
      double _rotation
    )
    {
      fCenter = CalculateBlock(
        fCenter,     
        _bPoint,
        _iPoint,
        _scale, 
        _rotation
      );
      // Only the X scale factor is applied, so radius 1 with scale (4, 2, 1) becomes 4.
      fRadius *= _scale.X;
    }

    /// <inheritdoc/>
    public override T_DWG_Object Clone() 
    {
      T_DWG_Object dobj;
      // The copy keeps the graphic flag and receives centre, radius and extrusion after the
      // header.
      dobj = new T_DWG_Object_Circle( graphicsFlag );
      dobj.assignHeader( this );
      ( dobj as T_DWG_Object_Circle ).fCenter = fCenter;
      ( dobj as T_DWG_Object_Circle ).fRadius = fRadius;
      ( dobj as T_DWG_Object_Circle ).fExtrusion = fExtrusion;
      return dobj;
    }

    /// <inheritdoc/>
    public override DRAROVEL_ShapeType GetShapeType()
    {
      // A circle is reported with the arc shape type and drawn as a full sweep.
      return DRAROVEL_ShapeType.gisShapeTypeArc;
    }

    /// <inheritdoc/>
    public override void BuildShape( object _sender, DRAROVEL_Shape _shp )
    {
      _shp.Lock( DRAROVEL_Lock.gisLockInternal );
      _shp.Reset();
      _shp.AddPart();

      // Equal radii make the stroke circular; 0 to Math.PI*2 covers the whole turn in radians,
      // unlike the arc path, which hands degrees to its builder.
      _shp.StrokeArc(
        fCenter,
        fRadius,
        fRadius,
        0,
        Math.PI*2,
        0
      );
      
      _shp.Params.Line.Color = 
        __Global.ConvertColor( ( _sender as DRAROVEL_DWGFile ).getColor( _shp, color, layerHandle ) );

      // Tags the shape so its type field reads "CIRCLE".
      _shp.SetField( __Global.PROP_TYPE, "CIRCLE" );

      base.BuildShape( this, _shp );

      _shp.Unlock();
    }

    /// <inheritdoc/>
    public override T_DWG_Object.MetaClass GetMetaClass()
    {
      // Every circle shares this single meta class instance.
      return MetaClass.fInstance;
    }

    /// <summary>
    ///   Create a CIRCLE entity.
    /// </summary>
    /// <param name="_isGraphic">true for a graphic entity</param>
    public T_DWG_Object_Circle( bool _isGraphic ) : base( _isGraphic )
    {
    }

    #region MetaClass
    /// <inheritdoc/>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    public new class MetaClass : T_DWG_Object.MetaClass
    {
        internal static readonly MetaClass fInstance;

        /// <inheritdoc/>
        public MetaClass()
        {
        }

        /// <inheritdoc/>
        public static new MetaClass Instance
        {
            get { return fInstance; }
        }

        /// <inheritdoc/>
        public override Type ActualType
        {
            get { return typeof(T_DWG_Object_Circle); }
        }

        static MetaClass()
        {
            // Created once before first static access, as for the arc meta class.
            fInstance = new MetaClass();
        }

        /// <inheritdoc/>
        public override object @new( bool _isGraphic )
        {
            // Creates a circle with the requested graphic flag.
            return new T_DWG_Object_Circle( _isGraphic );
        }
    }
    #endregion
  }

  /// <summary>
  ///   ELLIPSE entity
  /// </summary>
  [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
  internal class T_DWG_Object_Ellipse : T_DWG_Object
  {
    private DRAROVEL_Point3D fCenter;
    /// <summary>
    /// Stored as a vector from the centre; BuildShape uses its length as the first radius.
    /// </summary>
    private DRAROVEL_Point3D fSAxisEndPoint;
    /// <summary>
    /// Multiplies the axis length to give the second radius.
    /// </summary>
    private double       fRatio;
    private double       fStartAngle;
    private double       fEndAngle;
    private DRAROVEL_Point3D fExtrusion;

    /// <inheritdoc/>
    public override void ReadObject( ref T_DWG_Bits _data )
    {
      // Any other release leaves the ellipse unread, with default fields.
      if ( __Global.GetRelease != DRAROVEL_BuildRelease.FullSource ) return;

      readObjectHeader( ref _data ) ; 

      fCenter= new DRAROVEL_Point3D(
        bit_read_BD( ref _data ),
        bit_read_BD( ref _data ),
        bit_read_BD( ref _data )
      );

      fSAxisEndPoint = new DRAROVEL_Point3D(
        bit_read_BD( ref _data ),
        bit_read_BD( ref _data ),
        bit_read_BD( ref _data )
      );

      // Here the extrusion is read as three values with bit_read_BD, and it comes before the ratio
      // and the two angles.
      fExtrusion = new DRAROVEL_Point3D(
        bit_read_BD( ref _data ),
        bit_read_BD( ref _data ),
        bit_read_BD( ref _data )
      );
      
      fRatio        = bit_read_BD( ref _data );
      fStartAngle   = bit_read_BD( ref _data );      
      fEndAngle     = bit_read_BD( ref _data );      

      readObjectTail( ref _data );
    }

    /// <inheritdoc/>
    public override void ApplyExtrusion()
    {
    }

    /// <inheritdoc/>
    public override void ApplyBlock(
      DRAROVEL_Point3D _bPoint,
      DRAROVEL_Point3D _iPoint,
      DRAROVEL_Point3D _scale,
      double _rotation
    )
    {
      // Under any other release the block transform leaves all geometry untouched.
      if ( __Global.GetRelease != DRAROVEL_BuildRelease.FullSource ) return;

      fCenter = CalculateBlock(
        fCenter,     
        _bPoint,
        _iPoint,
        _scale, 
        _rotation
      );

      // Each axis component is multiplied by its own scale factor: (4, 0, 0) with scale (2, 3, 1)
      // becomes (8, 0, 0), length 8. The axis vector is only scaled; the rotation goes into the
      // angles below.
      fSAxisEndPoint.X = fSAxisEndPoint.X * _scale.X;      
      fSAxisEndPoint.Y = fSAxisEndPoint.Y * _scale.Y;
      fSAxisEndPoint.Z = fSAxisEndPoint.Z * _scale.Z;

      // The rotation is added to both angles, then each is normalised.
      fStartAngle = NormalizeAngle(fStartAngle + _rotation);
      fEndAngle   = NormalizeAngle(fEndAngle + _rotation);      
    }

    /// <inheritdoc/>
    public override T_DWG_Object Clone() 
    {
      T_DWG_Object dobj;
      // The copy is created with true as its graphic flag, not this entity's flag, then takes the
      // header and all six geometry fields.
      dobj = new T_DWG_Object_Ellipse( true );
      dobj.assignHeader( this );
      ( dobj as T_DWG_Object_Ellipse  ).fCenter        = fCenter;
      ( dobj as T_DWG_Object_Ellipse  ).fSAxisEndPoint = fSAxisEndPoint;
      ( dobj as T_DWG_Object_Ellipse  ).fRatio         = fRatio;
      ( dobj as T_DWG_Object_Ellipse  ).fStartAngle    = fStartAngle;
      ( dobj as T_DWG_Object_Ellipse  ).fEndAngle      = fEndAngle;
      ( dobj as T_DWG_Object_Ellipse  ).fExtrusion     = fExtrusion;
      return dobj;
    }

    /// <inheritdoc/>
    public override DRAROVEL_ShapeType GetShapeType()
    {
      // Ellipses also report the arc shape type.
      return DRAROVEL_ShapeType.gisShapeTypeArc;
    }

    /// <inheritdoc/>
    public override void BuildShape( object _sender, DRAROVEL_Shape _shp )
    {
      if ( __Global.GetRelease == DRAROVEL_BuildRelease.FullSource ) return;

      _shp.Lock( DRAROVEL_Lock.gisLockInternal );
      _shp.Reset();
      _shp.AddPart();

      // The two radii passed here are the axis end point's length and that length multiplied by
      // the ratio. For example, an end point of (4, 0) with ratio 0.5 gives radii 4 and 2.
      _shp.StrokeArc(
        fCenter,
        Math.Sqrt( fSAxisEndPoint.X*fSAxisEndPoint.X + fSAxisEndPoint.Y*fSAxisEndPoint.Y + fSAxisEndPoint.Z*fSAxisEndPoint.Z ),
        Math.Sqrt( fSAxisEndPoint.X*fSAxisEndPoint.X + fSAxisEndPoint.Y*fSAxisEndPoint.Y + fSAxisEndPoint.Z*fSAxisEndPoint.Z )*fRatio,
        fStartAngle, 
        fEndAngle,               
        0
      );

      _shp.Params.Line.Color = 
        __Global.ConvertColor( ( _sender as DRAROVEL_DWGFile ).getColor( _shp, color, layerHandle ) );

      // Tags the shape so its type field reads "ELLIPSE".
      _shp.SetField( __Global.PROP_TYPE, "ELLIPSE" );

      base.BuildShape( this, _shp );

      _shp.Unlock();
    }

    /// <inheritdoc/>
    public override T_DWG_Object.MetaClass GetMetaClass()
    {
      // Returns the shared ellipse meta class object.
      return MetaClass.fInstance;
    }

    /// <summary>
    ///   Create an ELLIPSE entity.
    /// </summary>
    /// <param name="_isGraphic">true for a graphic entity</param>
    public T_DWG_Object_Ellipse( bool _isGraphic ) : base( _isGraphic )
    {
    }

    #region MetaClass
    /// <inheritdoc/>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    public new class MetaClass : T_DWG_Object.MetaClass
    {
        internal static readonly MetaClass fInstance;

        /// <inheritdoc/>
        public MetaClass()
        {
        }

        /// <inheritdoc/>
        public static new MetaClass Instance
        {
            get { return fInstance; }
        }

        /// <inheritdoc/>
        public override Type ActualType
        {
            // Reports the ellipse type produced by @new.
            get { return typeof(T_DWG_Object_Ellipse); }
        }

        static MetaClass()
        {
            // Runs once, before first static access.
            fInstance = new MetaClass();
        }

        /// <inheritdoc/>
        public override object @new( bool _isGraphic )
        {
            // Creates an ellipse with the given graphic flag.
            return new T_DWG_Object_Ellipse( _isGraphic );
        }
    }
    #endregion
  }
}
