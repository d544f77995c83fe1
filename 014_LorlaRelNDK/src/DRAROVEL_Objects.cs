/*
 * Decodes two kinds of DWG drawing records from a bit stream: block insert entities and layout
 * objects. Each ReadObject override starts with readObjectHeader on the shared T_DWG_Bits cursor.
 * It then pulls its fields in a fixed sequence, so each read advances the position the next one
 * depends on. Each class has a nested MetaClass singleton that reports the concrete type and
 * builds fresh instances through @new. Every static constructor checks the assembly's public key
 * token against ProductInfo before the type can be used, and the insert class also supports
 * cloning and repositioning by extrusion and enclosing-block transforms.
 */
using System;
using GisInternals;

namespace LorlaRel.NDK
{
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
  internal class T_DWG_Object_Insert : T_DWG_Object
  {
    #region Init section
      /// <summary>
      /// Runs once before first use. On a token mismatch the license exception leaves a static
      /// constructor, so the runtime wraps it in a TypeInitializationException and the type stays
      /// unusable for the rest of the app domain.
      /// </summary>
      static T_DWG_Object_Insert()
      {
          var _pt=Convert.ToBase64String(typeof(T_DWG_Object_Insert).Assembly.GetName().GetPublicKeyToken());
          if (string.Compare(_pt,ProductInfo.publicKeyToken)!=0) throw new GisExceptionLicense(1);
      }
    #endregion

    #region Variables
    internal DRAROVEL_Point3D insertionPoint;
    internal DRAROVEL_Point3D scale;
    internal int flags;
    internal double rotation;
    internal DRAROVEL_Point3D extrusion;
    /// <summary>
    /// Handles are stored as int, cast from the handler value in ReadObject. The three attribute
    /// handles are set only when the data flag is nonzero; otherwise they keep 0 from construction
    /// or whatever an earlier read left.
    /// </summary>
    internal int blockHeaderHandle;
    internal int firstAttribHandle;
    internal int lastAttribHandle;
    internal int seqendHandle;
    #endregion

    #region Virtual

    public override void ReadObject ( ref T_DWG_Bits _data)
    {
      byte dataFlags;
      T_DWG_Handler h = new T_DWG_Handler();

      // The order is fixed: header, insertion point, scale, rotation, extrusion, data flag, tail,
      // then handles. Moving any read shifts the cursor and corrupts every later field.
      readObjectHeader ( ref _data) ;
      insertionPoint.X = bit_read_BD ( ref _data) ;
      insertionPoint.Y = bit_read_BD ( ref _data) ;
      insertionPoint.Z = bit_read_BD ( ref _data) ;

      // The flags value decides how many scale values follow in the stream, so it must be read
      // before any of them.
      flags = bit_read_BB ( ref _data) ;
      if ( flags == 0 )
      {
        // With flags 0, X is a raw double and Y and Z are read with X passed as their reference
        // value.
        scale.X = bit_read_RD ( ref _data) ;
        scale.Y = bit_read_DD ( ref _data,  scale.X) ;
        scale.Z = bit_read_DD ( ref _data,  scale.X) ;
      }
      else if ( flags == 2 )
      {
        // With flags 2, one raw double serves all axes; for example a stored 2.5 gives scale (2.5,
        // 2.5, 2.5).
        scale.X = bit_read_RD ( ref _data) ;
        scale.Y = scale.X ;
        scale.Z = scale.X ;
      }
      else if ( flags == 1 )
      {
        // With flags 1, X is fixed at 1.0 without consuming bits, and Y and Z are read against
        // that 1.0.
        scale.X = 1.0 ;
        scale.Y = bit_read_DD ( ref _data,  scale.X) ;
        scale.Z = bit_read_DD ( ref _data,  scale.X) ;
      }
      else
      {
        // Any other flags value reads nothing for scale and yields unit scale (1, 1, 1).
        scale.X = 1.0 ;
        scale.Y = 1.0 ;
        scale.Z = 1.0 ;
      }

      rotation = bit_read_BD ( ref _data) ;
      extrusion.X = bit_read_BD ( ref _data) ;
      extrusion.Y = bit_read_BD ( ref _data) ;
      extrusion.Z = bit_read_BD ( ref _data) ;

      // dataFlags is read before the tail but is only consulted after the block header handle, to
      // decide whether attribute handles follow.
      dataFlags = bit_read_B ( ref _data) ;
      readObjectTail ( ref _data) ;

      // h is reused for every handle, so its value is copied out at once before the next
      // bit_read_H overwrites it.
      bit_read_H ( ref _data, ref h) ;
      blockHeaderHandle = (int)h.value ;

      if ( dataFlags>0 )
      {
        bit_read_H ( ref _data, ref h) ;
        firstAttribHandle = (int)h.value ;
        bit_read_H ( ref _data, ref h) ;
        lastAttribHandle = (int)h.value ;
        bit_read_H ( ref _data, ref h) ;
        seqendHandle = (int)h.value ;
      }
    }

    /// <summary>
    /// Builds a new insert with the same graphicsFlag, copies the shared header through
    /// assignHeader, then copies each field. A field added to this class must also be added here or
    /// clones will lack it.
    /// </summary>
    public override T_DWG_Object Clone ()
    {
      T_DWG_Object _result;
      _result = new T_DWG_Object_Insert ( graphicsFlag) ;
      _result.assignHeader (this) ;
      (_result as T_DWG_Object_Insert).insertionPoint = this.insertionPoint ;
      (_result as T_DWG_Object_Insert).scale = this.scale ;
      (_result as T_DWG_Object_Insert).flags = this.flags ;
      (_result as T_DWG_Object_Insert).rotation = this.rotation ;
      (_result as T_DWG_Object_Insert).extrusion = this.extrusion ;
      (_result as T_DWG_Object_Insert).blockHeaderHandle = this.blockHeaderHandle ;
      (_result as T_DWG_Object_Insert).firstAttribHandle = this.firstAttribHandle ;
      (_result as T_DWG_Object_Insert).lastAttribHandle = this.lastAttribHandle ;
      (_result as T_DWG_Object_Insert).seqendHandle = this.seqendHandle ;

      return _result ;
    }

    /// <summary>
    /// Only the insertion point is mapped through the extrusion vector; scale and rotation stay as
    /// read.
    /// </summary>
    public override void ApplyExtrusion ()
    {
      insertionPoint = CalculateExtrusion ( insertionPoint, extrusion) ;
    }

    /// <summary>
    /// Folds an enclosing block reference into this insert. The point goes through CalculateBlock
    /// with the block's base point, insertion point, scale and rotation. Scale multiplies per axis,
    /// so (2, 2, 1) times (0.5, 3, 1) gives (1, 6, 1). Rotations add before NormalizeAngle.
    /// </summary>
    public override void ApplyBlock (
       DRAROVEL_Point3D _bPoint,
       DRAROVEL_Point3D _iPoint,
       DRAROVEL_Point3D _scale,
       double _rotation
     )
    {
      insertionPoint = CalculateBlock ( insertionPoint, _bPoint, _iPoint, _scale, _rotation ) ;
      scale.X = scale.X * _scale.X ;
      scale.Y = scale.Y * _scale.Y ;
      scale.Z = scale.Z * _scale.Z ;
      rotation = NormalizeAngle ( rotation + _rotation ) ;
    }
    #endregion

    #region Metaclass
    /// <summary>
    /// Returns the shared singleton, so all inserts report the same MetaClass object.
    /// </summary>
    public override T_DWG_Object.MetaClass GetMetaClass()
    {
      return MetaClass.fInstance ;
    }
    #endregion

    #region Constructor
    public T_DWG_Object_Insert(bool _isGraphic) : base(_isGraphic) {}
    #endregion

    #region Nested classes
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public class MetaClass : T_DWG_Object.MetaClass
    {
      internal static readonly MetaClass fInstance;
      public static MetaClass Instance { get { return fInstance;}}

      public override System.Type ActualType
      {
        get {return typeof(T_DWG_Object_Insert ) ; }
      }

      /// <summary>
      /// fInstance is assigned only after the token check succeeds; a failed check throws before it
      /// is set.
      /// </summary>
      static MetaClass()
      {
          var _pt=Convert.ToBase64String(typeof(MetaClass).Assembly.GetName().GetPublicKeyToken());
          if (string.Compare(_pt,ProductInfo.publicKeyToken)!=0) throw new GisExceptionLicense(1);
          fInstance = new MetaClass();
      }

      public override object @new( bool _isGraphic)
      {
        return new T_DWG_Object_Insert (_isGraphic) ;
      }
    }
    #endregion
  }

  /// <summary>
  /// Holds the page setup, plot, UCS and extent settings of a layout as read from the stream, plus
  /// the handles of related objects.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
  internal class T_DWG_Object_Layout : T_DWG_Object
  {
    #region Init section
      static T_DWG_Object_Layout()
      {
          var _pt=Convert.ToBase64String(typeof(T_DWG_Object_Layout).Assembly.GetName().GetPublicKeyToken());
          if (string.Compare(_pt,ProductInfo.publicKeyToken)!=0) throw new GisExceptionLicense(1);
      }
    #endregion

    #region Variables
    internal string Pagesetupname ;
    internal string PrinterConfig ;
    internal int Plotlayoutflags ;
    internal double LeftMargin ;
    internal double BottomMargin ;
    internal double RightMargin ;
    internal double TopMargin ;
    internal double PaperWidth ;
    internal double PaperHeight ;
    internal string PaperSize ;
    internal DRAROVEL_Point Plotorigin ;
    internal int Paperunits ;
    internal int Plotrotation ;
    internal int Plottype ;
    internal DRAROVEL_Point Windowmin ;
    internal DRAROVEL_Point Windowmax ;
    internal string Plotviewname ;
    internal double Realworldunits ;
    internal double Drawingunits ;
    internal string Currentstylesheet ;
    internal int Scaletype ;
    internal double Scalefactor ;
    internal DRAROVEL_Point Paperimageorigin ;
    internal string Layoutname ;
    internal int Taborder ;
    internal int Flag ;
    internal DRAROVEL_Point3D Ucsorigin ;
    internal DRAROVEL_Point Limmin ;
    internal DRAROVEL_Point Limmax ;
    internal DRAROVEL_Point3D Inspoint ;
    internal DRAROVEL_Point3D Ucsxaxis ;
    internal DRAROVEL_Point3D Ucsyaxis ;
    internal double Elevation ;
    internal int Orthoviewtype ;
    internal DRAROVEL_Point3D Extmin ;
    internal DRAROVEL_Point3D Extmax ;
    /// <summary>
    /// These handle fields are uint and take h.value without a cast, unlike the int fields of the
    /// insert class.
    /// </summary>
    internal uint parenthandle ;
    internal uint Reactors ;
    internal uint xdicobjhandle ;
    internal uint paperspaceBlock ;
    internal uint lastActiveViewport ;
    internal uint baseUcs ;
    internal uint namedUcs ;
    #endregion

    #region Virtual
    public override void ReadObject ( ref T_DWG_Bits _data)
    {
      T_DWG_Handler h = new T_DWG_Handler();

      readObjectHeader ( ref _data) ;
      // The reactor count goes into the inherited numReactors field right after the header, before
      // any layout-specific data.
      numReactors = (int)bit_read_BL ( ref _data) ;
     // Strings, shorts and doubles are interleaved in a fixed sequence. Each call advances the
     // shared cursor, so this order must match the stream exactly.
     Pagesetupname = bit_read_T ( ref _data) ;
     PrinterConfig = bit_read_T ( ref _data) ;
      Plotlayoutflags = (int)bit_read_BS ( ref _data) ;
      LeftMargin = bit_read_BD ( ref _data) ;
      BottomMargin = bit_read_BD ( ref _data) ;
      RightMargin = bit_read_BD ( ref _data) ;
      TopMargin = bit_read_BD ( ref _data) ;
      PaperWidth = bit_read_BD ( ref _data) ;
      PaperHeight = bit_read_BD ( ref _data) ;
     PaperSize = bit_read_T ( ref _data) ;
      Plotorigin.X = bit_read_BD ( ref _data) ;
      Plotorigin.Y = bit_read_BD ( ref _data) ;
      Paperunits = (int)bit_read_BS ( ref _data) ;
      Plotrotation = (int)bit_read_BS ( ref _data) ;
      Plottype = (int)bit_read_BS ( ref _data) ;
      Windowmin.X = bit_read_BD ( ref _data) ;
      Windowmin.Y = bit_read_BD ( ref _data) ;
      Windowmax.X = bit_read_BD ( ref _data) ;
      Windowmax.Y = bit_read_BD ( ref _data) ;
     Plotviewname = bit_read_T ( ref _data) ;
      Realworldunits = bit_read_BD ( ref _data) ;
      Drawingunits = bit_read_BD ( ref _data) ;
     Currentstylesheet = bit_read_T ( ref _data) ;
      Scaletype = (int)bit_read_BS ( ref _data) ;
      Scalefactor = bit_read_BD ( ref _data) ;
      Paperimageorigin.X = bit_read_BD ( ref _data) ;
      Paperimageorigin.Y = bit_read_BD ( ref _data) ;
     Layoutname = bit_read_T ( ref _data) ;
      Taborder = (int)bit_read_BS ( ref _data) ;
      Flag = (int)bit_read_BS ( ref _data) ;
      Ucsorigin.X = bit_read_BD ( ref _data) ;
      Ucsorigin.Y = bit_read_BD ( ref _data) ;
      Ucsorigin.Z = bit_read_BD ( ref _data) ;
      // The limits are read as raw doubles, unlike the bit-coded doubles used for the neighbouring
      // points.
      Limmin.X = bit_read_RD ( ref _data) ;
      Limmin.Y = bit_read_RD ( ref _data) ;
      Limmax.X = bit_read_RD ( ref _data) ;
      Limmax.Y = bit_read_RD ( ref _data) ;
      Inspoint.X = bit_read_BD ( ref _data) ;
      Inspoint.Y = bit_read_BD ( ref _data) ;
      Inspoint.Z = bit_read_BD ( ref _data) ;
      Ucsxaxis.X = bit_read_BD ( ref _data) ;
      Ucsxaxis.Y = bit_read_BD ( ref _data) ;
      Ucsxaxis.Z = bit_read_BD ( ref _data) ;
      Ucsyaxis.X = bit_read_BD ( ref _data) ;
      Ucsyaxis.Y = bit_read_BD ( ref _data) ;
      Ucsyaxis.Z = bit_read_BD ( ref _data) ;
      Elevation = bit_read_BD ( ref _data) ;
      Orthoviewtype = (int)bit_read_BS ( ref _data) ;
      Extmin.X = bit_read_BD ( ref _data) ;
      Extmin.Y = bit_read_BD ( ref _data) ;
      Extmin.Z = bit_read_BD ( ref _data) ;
      Extmax.X = bit_read_BD ( ref _data) ;
      Extmax.Y = bit_read_BD ( ref _data) ;
      Extmax.Z = bit_read_BD ( ref _data) ;
      // Seven handles follow the data, read in order into parenthandle, Reactors, xdicobjhandle,
      // paperspaceBlock, lastActiveViewport, baseUcs and namedUcs, reusing h each time.
      bit_read_H ( ref _data, ref h) ;
      parenthandle = h.value ;
      bit_read_H ( ref _data, ref h);
      Reactors = h.value ;
      bit_read_H ( ref _data, ref h) ;
      xdicobjhandle = h.value ;
      bit_read_H ( ref _data, ref h) ;
      paperspaceBlock = h.value ;
      bit_read_H ( ref _data, ref h) ;
      lastActiveViewport = h.value ;
      bit_read_H ( ref _data, ref h) ;
      baseUcs = h.value ;
      bit_read_H ( ref _data, ref h) ;
      namedUcs = h.value ;
    }
    #endregion

    #region Metaclass
    /// <summary>
    /// Returns the layout singleton, shared by every layout instance.
    /// </summary>
    public override T_DWG_Object.MetaClass GetMetaClass()
    {
      return T_DWG_Object_Layout.MetaClass.fInstance;
    }
    #endregion

    #region Constructor
    public T_DWG_Object_Layout(bool _isGraphic) : base(_isGraphic) {}
    #endregion

    #region Nested classes
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public class MetaClass : T_DWG_Object.MetaClass
    {
      internal static readonly MetaClass fInstance;
      public static MetaClass Instance { get { return fInstance;}}
      public override System.Type ActualType
      {
        get {return typeof(T_DWG_Object_Layout) ;}
      }

      /// <summary>
      /// As with the insert metaclass, the token check runs before fInstance is created, so a
      /// mismatch leaves no instance.
      /// </summary>
      static MetaClass()
      {
          var _pt=Convert.ToBase64String(typeof(MetaClass).Assembly.GetName().GetPublicKeyToken());
          if (string.Compare(_pt,ProductInfo.publicKeyToken)!=0) throw new GisExceptionLicense(1);
          fInstance = new MetaClass();
      }

      public override object @new( bool _isGraphic)
      {
        // The new layout has default field values until ReadObject fills them from a stream.
        return new T_DWG_Object_Layout (_isGraphic ) ;
      }
    }
    #endregion
  }
}
