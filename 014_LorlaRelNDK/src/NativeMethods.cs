/*
 * Holds DWG reading support: a section record, a class-entry record, manager classes that own
 * lists of layers, layouts, blocks and vertices, and point and line entity classes. Each manager
 * creates its list in the constructor and releases it in doDestroy before the base teardown runs.
 * Lookups scan the list from the start and return the first match. Each entity's ReadObject fills
 * the fields that ApplyExtrusion, ApplyBlock and BuildShape later use. A nested MetaClass
 * singleton per entity type reports that type and creates new instances of it.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Section info.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct T_DWG_Section
    {
        /// <summary>
        /// Sequential layout keeps the three fields in declared order: number, then address, then
        /// size.
        /// </summary>
        internal Int32 number;
        internal UInt32 address;
        internal UInt32 size;
    }

    /// <summary>
    /// Layer Manager
    /// </summary>
    [StructLayout (LayoutKind .Auto ,CharSet =CharSet .Auto )]
    class T_DWG_Layer_Manager : DRAROVEL_ObjectDisposable
    {
	    /// <summary>
	    /// Owned list of layer objects, created in the constructor and released in doDestroy.
	    /// </summary>
	    private DRAROVEL_List fLayerList;

	    /// <summary>
	    /// FreeObject takes a ref object, so the typed field cannot be passed directly. It travels
	    /// through a local, and whatever value FreeObject leaves there is written back before
	    /// base.doDestroy runs.
	    /// </summary>
	    protected override void doDestroy()
	    {
            object obj = fLayerList;
            __Global.FreeObject(ref obj);
            fLayerList = (DRAROVEL_List)obj;
		    base.doDestroy();
	    }

        /// <summary>
        /// Create layer manager class.
        /// </summary>
	    public T_DWG_Layer_Manager()
        {

            fLayerList = new DRAROVEL_List();
        }

        /// <summary>
        /// Add layer to list.
        /// </summary>
        /// <param name="_layer">Adding layer.</param>
        public void AddLayer(T_DWG_Object _layer)
        {
            fLayerList.Add(_layer);
        }

	    /// <summary>
	    /// Returns the color of the first layer whose handle matches, or 0 when none matches. Every
	    /// entry must be a T_DWG_Object_Layer; for any other type the as cast yields null and
	    /// reading handle throws NullReferenceException.
	    /// </summary>
	    public Int32 GetColorByLayer(UInt32 _handle)
	    {
		    Int32 i;
		    Int32 result = 0;

		    for (i = 0; i < fLayerList.Count; i++)
        	{
			    if ((fLayerList [i] as T_DWG_Object_Layer ).handle == _handle)
			    {
				    result = (fLayerList [i] as T_DWG_Object_Layer ).color;
				    return result;
			    }
        	}
		    return result;
	    }

        /// <summary>
        /// Same linear scan as GetColorByLayer, with the same need for every entry to be a layer.
        /// It returns the first matching layer's name, or an empty string when no handle matches.
        /// </summary>
        public string GetLayerName(UInt32 _handle)
        {
		    Int32 i;
		    string result = "";

		    for (i = 0; i < fLayerList.Count; i++)
		    {
			    if ((fLayerList [i] as T_DWG_Object_Layer ).handle == _handle)
			    {
				    result = (fLayerList [i] as T_DWG_Object_Layer ).name;
				    return result;
			    }
		    }
		    return result;
        }
    }

    /// <summary>
    /// Layouts, or paper spaces manager.
    /// </summary>
    [StructLayout (LayoutKind .Auto ,CharSet =CharSet .Auto )]
    class T_DWG_Layout_Manager : DRAROVEL_ObjectDisposable
    {
	    /// <summary>
	    /// Owned layout list. Indexes returned by GetLayoutByName are positions in this list and
	    /// stay valid for GetLayoutByIndex while no entries are removed.
	    /// </summary>
	    private DRAROVEL_List fLayoutList;//Layouts list

	    protected Int32 getLayoutsCount()
	    {
		    Int32 result;

		    result = fLayoutList.Count;

		    return result;
	    }

	    /// <summary>
	    /// Same ref-through-local release as the other managers, with list teardown before base
	    /// teardown.
	    /// </summary>
	    protected override void doDestroy()
	    {
            object obj = fLayoutList;
            __Global.FreeObject(ref obj);
            fLayoutList = (DRAROVEL_List)obj;
		    base.doDestroy();
	    }

	    /// <summary>
	    /// Create layout manager class.
	    /// </summary>
	    public T_DWG_Layout_Manager()
	    {

            fLayoutList = new DRAROVEL_List();
	    }

	    /// <summary>
	    /// Add layout to list.
	    /// </summary>
	    /// <param name="_layout">Adding layout.</param>
	    public void AddLayout(T_DWG_Object _layout)
	    {
		    fLayoutList.Add(_layout);
	    }

	    /// <summary>
	    /// Sets _idx to -1 before scanning, so a miss returns null with _idx -1. Names are compared
	    /// with string ==, which is exact and case-sensitive. If two layouts share a name, the
	    /// first added wins.
	    /// </summary>
	    public T_DWG_Object GetLayoutByName(string _name, ref Int32 _idx)
	    {
		    Int32 i;
		    T_DWG_Object result = null ;

		    _idx = -1;
		    for (i = 0; i < fLayoutList.Count; i++)
		    {
			    if ((fLayoutList [i] as T_DWG_Object_Layout ).Layoutname == _name)
			    {
				    result = fLayoutList [i] as T_DWG_Object_Layout ;
				    _idx = i;
				    break;
			    }
		    }
		    return result;
	    }

	    /// <summary>
	    /// Both bounds are checked. With three layouts, index 2 returns the third entry, while 3 or
	    /// -1 return null instead of reaching the list indexer.
	    /// </summary>
	    public T_DWG_Object GetLayoutByIndex(Int32 _idx)
	    {
		    T_DWG_Object result;

		    if ((_idx >= 0) && (_idx < fLayoutList.Count))
		    {
			    result = fLayoutList [_idx] as T_DWG_Object_Layout ;
		    }
		    else
		    {
			    result = null ;
		    }
		    return result;
	    }

        public Int32 LayoutsCount
        {
            get { return getLayoutsCount(); }
        }

    }

    /// <summary>
    /// Blocks manager.
    /// </summary>
    [StructLayout (LayoutKind .Auto ,CharSet =CharSet .Auto )]
    class T_DWG_Block_Manager : DRAROVEL_ObjectDisposable
    {
	    /// <summary>
	    /// Owned list of block headers, searched by name or read by position.
	    /// </summary>
	    private DRAROVEL_List fBlockList;//Blocks list

	    protected Int32 getBlocksCount()
	    {
		    Int32 result;

		    result = fBlockList.Count;

		    return result;
	    }

	    /// <summary>
	    /// Releases the block list through a local because FreeObject needs a ref object, then runs
	    /// the base teardown.
	    /// </summary>
	    protected override void doDestroy()
	    {
            object obj = fBlockList;
            __Global.FreeObject(ref obj);
            fBlockList = (DRAROVEL_List)obj;
		    base.doDestroy();
	    }

	    /// <summary>
	    /// Create block manager class.
	    /// </summary>
	    public T_DWG_Block_Manager()
	    {

            fBlockList = new DRAROVEL_List();
	    }

	    /// <summary>
	    /// Add block to list.
	    /// </summary>
	    /// <param name="_block">Adding block.</param>
	    public void AddBlock(T_DWG_Object _block)
	    {
		    fBlockList.Add(_block);
	    }

	    /// <summary>
	    /// Exact, case-sensitive name match that returns the first hit or null. Every entry must be
	    /// a T_DWG_Object_BlockHeader, or the cast yields null and reading name throws.
	    /// </summary>
	    public T_DWG_Object GetBlockByName(string _name)
	    {
		    Int32 i;
		    T_DWG_Object result = null ;

		    for (i = 0; i < fBlockList.Count; i++)
		    {
			    if ((fBlockList [i] as T_DWG_Object_BlockHeader ).name == _name)
			    {
				    result = fBlockList [i] as T_DWG_Object_BlockHeader ;
				    break;
			    }
		    }
		    return result;
	    }

	    /// <summary>
	    /// No range check is done here, unlike GetLayoutByIndex. Callers must keep _idx between 0
	    /// and BlocksCount - 1.
	    /// </summary>
	    public T_DWG_Object GetBlockByIndex(Int32 _idx)
	    {
		    T_DWG_Object result;

		    result = fBlockList [_idx] as T_DWG_Object_BlockHeader ;

		    return result;
	    }

        public Int32 BlocksCount
        {
            get { return getBlocksCount(); }
        }

    }


    [StructLayout (LayoutKind .Auto ,CharSet =CharSet .Auto )]
    class T_DWG_Vertex_Manager : DRAROVEL_ObjectDisposable
    {
	    /// <summary>
	    /// Owned list of vertex objects. Lookup needs only T_DWG_Object, so any object with a
	    /// handle can be stored.
	    /// </summary>
	    private DRAROVEL_List fVertexList;//Vertices list

	    protected override void doDestroy()
	    {
            object obj = fVertexList;
            __Global.FreeObject(ref obj);
            fVertexList = (DRAROVEL_List)obj;
		    base.doDestroy();
	    }

	    /// <summary>
	    /// Create vertex manager class.
	    /// </summary>
	    public T_DWG_Vertex_Manager()
	    {

            fVertexList = new DRAROVEL_List();
	    }

	    /// <summary>
	    /// Add vertex to list.
	    /// </summary>
	    /// <param name="_vertex">Adding vertex.</param>
	    public void AddVertex(T_DWG_Object _vertex)
	    {
		    fVertexList.Add(_vertex);
	    }

	    /// <summary>
	    /// _index is 0 both on a miss and when the match is the first entry, so callers must test
	    /// the returned object for null. For example, with handles 7 and 9 stored, handle 7 returns
	    /// the first object with _index 0, and handle 5 returns null with _index 0 too.
	    /// </summary>
	    public T_DWG_Object GetVertexByHandle(UInt32 _handle, ref UInt32 _index)
	    {
		    Int32 i;
		    T_DWG_Object result = null ;

		    _index = 0;
		    for (i = 0; i < fVertexList.Count; i++)
		    {
			    if ((fVertexList [i] as T_DWG_Object ).handle == _handle)
			    {
				    result = fVertexList [i] as T_DWG_Object ;
				    _index = (uint )i;
				    break;
			    }
		    }
		    return result;
	    }

	    /// <summary>
	    /// Only the upper bound is checked, so a negative _index reaches the list indexer. Callers
	    /// must pass a value of 0 or more.
	    /// </summary>
	    public T_DWG_Object GetVertexByIndex(Int32 _index)
	    {
		    T_DWG_Object result;

		    if (_index < fVertexList.Count )
		    {
                result = fVertexList[_index] as T_DWG_Object; 
		    }
		    else
		    {
			    result = null ;
		    }
		    return result;
	    }

    }

    /// <summary>
    /// class entry info.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct T_DWG_Classes
    {
        /// <summary>
        /// Sequential layout keeps the declared field order. The three strings are managed
        /// references, not inline character data.
        /// </summary>
        internal UInt32 classNum;
        internal UInt32 version;
        internal string appName;
        internal string cppClassName;
        internal string dxfClassName;
        internal byte isdummy;
        internal UInt32 itemClassId;
    }

    /// <summary>
    /// Point entities.
    /// </summary>
    [StructLayout (LayoutKind .Auto ,CharSet =CharSet .Auto )]
    class T_DWG_Object_Point : T_DWG_Object
    {
	    private DRAROVEL_Point3D fPoint0;
	    private double fThickness;
	    private DRAROVEL_Point3D fExtrusion;
	    private double fFiwAngle;

	    /// <summary>
	    /// The reads must follow this exact order because each call consumes the next bits of
	    /// _data: header, the three point coordinates, thickness, extrusion, angle, then tail.
	    /// </summary>
	    public override void ReadObject(ref T_DWG_Bits _data)
	    {
		    T_DWG_Object_Point self = this;

		    self.readObjectHeader(ref _data);
		    fPoint0.X = self.bit_read_BD(ref _data);
		    fPoint0.Y = self.bit_read_BD(ref _data);;
		    fPoint0.Z = self.bit_read_BD(ref _data);;
		    fThickness = self.bit_read_BT(ref _data);;
		    // Reads all three extrusion components in one call through ref arguments.
		    self.bit_read_BE(ref _data, ref fExtrusion.X, ref fExtrusion.Y, ref fExtrusion.Z);
		    fFiwAngle = self.bit_read_BD(ref _data);;
		    self.readObjectTail(ref _data);
	    }

	    /// <summary>
	    /// Overwrites fPoint0 with the transformed point. fExtrusion is unchanged, so a second call
	    /// would transform the point again.
	    /// </summary>
	    public override void ApplyExtrusion()
	    {
		    T_DWG_Object_Point self = this;
		    fPoint0 = self.CalculateExtrusion(fPoint0, fExtrusion);
	    }

	    public override DRAROVEL_ShapeType GetShapeType()
	    {
		    DRAROVEL_ShapeType result = DRAROVEL_ShapeType.gisShapeTypePoint ;
		    return result;
	    }

	    /// <summary>
	    /// Lock comes before Reset and Unlock comes last, so the reset, the added point, the colour
	    /// and the base-class changes are all made under one lock. _sender must be a DRAROVEL_DWGFile,
	    /// or the as cast yields null and getColor throws.
	    /// </summary>
	    public override void BuildShape(System.Object _sender, DRAROVEL_Shape _shp)
	    {
		    _shp.Lock(DRAROVEL_Lock.gisLockInternal);
		    _shp.Reset();
		    _shp.AddPart();
		    _shp.AddPoint3D(fPoint0);
		    _shp.Params.Marker.Color = __Global.ConvertColor((_sender as DRAROVEL_DWGFile).getColor(_shp, color, layerHandle));
		    // Stores the literal text Point in the Handle field, so every shape built here carries
		    // the same value there.
		    _shp.SetField(@"Handle", @"Point");
            // The base class gets the entity itself as sender, not the original _sender.
            base.BuildShape(this, _shp);
		    _shp.Unlock();
	    }

	    public override T_DWG_Object.MetaClass GetMetaClass()
	    {
		    return MetaClass.Instance;
	    }

	    public T_DWG_Object_Point(bool _isGraphic) : base(_isGraphic )
	    {
	    }

        /// <summary>
        /// MetaClass class.
        /// </summary>
        [StructLayout (LayoutKind .Auto ,CharSet =CharSet .Auto )]
        public new class MetaClass : T_DWG_Object.MetaClass
        {
            /// <summary>
            /// Created once when the class initializes and shared by every point; Instance hides
            /// the base member of the same name.
            /// </summary>
            internal static readonly MetaClass fInstance = new MetaClass();

            public MetaClass() { }

            public new static MetaClass Instance { get { return fInstance; } }

            public override Type ActualType { get { return typeof(T_DWG_Object_Point); } }

            public override object @new(bool _isGraphic)
            {
                return new T_DWG_Object_Point(_isGraphic);
            }
        }
    }

    /// <summary>
    /// Line entities.
    /// </summary>
    [StructLayout (LayoutKind .Auto ,CharSet =CharSet .Auto )]
    class T_DWG_Object_Line : T_DWG_Object
	{
		/// <summary>
		/// True when the flag bit read in ReadObject is 0; only then does the stream carry Z values
		/// for the two endpoints.
		/// </summary>
		private bool fZ_Is_Zero;
		private DRAROVEL_Point3D fStart_Point;
		private DRAROVEL_Point3D fEnd_Point;
		private double fThickness;
		private DRAROVEL_Point3D fExtrusion;

		/// <summary>
		/// Each end coordinate is read with its start coordinate passed in, so every start value
		/// must be read before its end counterpart. When the flag is nonzero, no Z bits are read
		/// and both Z fields keep their prior values.
		/// </summary>
		public override void ReadObject(ref T_DWG_Bits _data)
		{
			T_DWG_Object_Line self = this;
            self.readObjectHeader(ref _data);
            fZ_Is_Zero = self.bit_read_B(ref _data) == 0;
            fStart_Point.X = self.bit_read_RD(ref _data);
            fEnd_Point.X = self.bit_read_DD(ref _data, fStart_Point.X);
            fStart_Point.Y = self.bit_read_RD(ref _data);
            fEnd_Point.Y = self.bit_read_DD(ref _data, fStart_Point.Y);
            if (fZ_Is_Zero)
            {
                fStart_Point.Z = self.bit_read_RD(ref _data);
                fEnd_Point.Z = self.bit_read_DD(ref _data, fStart_Point.Z);
            }
            fThickness = self.bit_read_BT(ref _data);
            self.bit_read_BE(ref _data, ref fExtrusion.X, ref fExtrusion.Y, ref fExtrusion.Z);
            self.readObjectTail(ref _data);
		}

		public override void ApplyExtrusion()
		{
			T_DWG_Object_Line self = this;
			fStart_Point = self.CalculateExtrusion(fStart_Point, fExtrusion);
			fEnd_Point = self.CalculateExtrusion(fEnd_Point, fExtrusion);
		}

		/// <summary>
		/// Passes both endpoints through CalculateBlock with the same base point, insert point,
		/// scale and rotation, so they move together.
		/// </summary>
		public override void ApplyBlock(DRAROVEL_Point3D _bPoint, DRAROVEL_Point3D _iPoint, DRAROVEL_Point3D _scale, double  _rotation)
		{
			T_DWG_Object_Line self = this;
			fStart_Point = self.CalculateBlock(fStart_Point, _bPoint, _iPoint, _scale, _rotation);
			fEnd_Point = self.CalculateBlock(fEnd_Point, _bPoint, _iPoint, _scale, _rotation);
		}

		/// <summary>
		/// A line reports the arc shape type, matching the one part with two points that BuildShape
		/// adds.
		/// </summary>
		public override DRAROVEL_ShapeType GetShapeType()
		{
			DRAROVEL_ShapeType result = DRAROVEL_ShapeType.gisShapeTypeArc ;
			return result;
		}

		/// <summary>
		/// Mirrors Point.BuildShape: every change is made under one internal lock, _sender must be
		/// a DRAROVEL_DWGFile for getColor, and the color goes to the line parameters instead of
		/// the marker.
		/// </summary>
		public override void BuildShape(System.Object _sender, DRAROVEL_Shape _shp)
		{
			_shp.Lock(DRAROVEL_Lock.gisLockInternal);
			_shp.Reset();
			_shp.AddPart();
			_shp.AddPoint3D(fStart_Point);
			_shp.AddPoint3D(fEnd_Point);
			_shp.Params.Line.Color = __Global.ConvertColor((_sender as DRAROVEL_DWGFile).getColor(_shp, color, layerHandle));
			_shp.SetField(@"Handle", @"Line");
            base.BuildShape(this, _shp);
			_shp.Unlock();
		}

		/// <summary>
		/// Copies the header through assignHeader, then copies every field this class declares.
		/// This gives a separate line that ApplyBlock can transform without changing the source
		/// entity.
		/// </summary>
		public override T_DWG_Object Clone()
		{
			T_DWG_Object result = new T_DWG_Object_Line(graphicsFlag );
			result.assignHeader(this);
			(result as T_DWG_Object_Line ).fZ_Is_Zero = fZ_Is_Zero;
			(result as T_DWG_Object_Line ).fStart_Point = fStart_Point;
			(result as T_DWG_Object_Line ).fEnd_Point = fEnd_Point;
			(result as T_DWG_Object_Line ).fThickness = fThickness;
			(result as T_DWG_Object_Line ).fExtrusion = fExtrusion;
			return result;
		}

		/// <summary>
		/// Returns the Line MetaClass singleton so callers can create new lines of this concrete
		/// type.
		/// </summary>
		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return MetaClass.Instance;
		}

        public T_DWG_Object_Line(bool _isGraphic) : base(_isGraphic)
		{
		}

        /// <summary>
        /// MetaClass class.
        /// </summary>
        [StructLayout (LayoutKind .Auto ,CharSet =CharSet .Auto )]
        public new class MetaClass : T_DWG_Object.MetaClass
        {
            internal static readonly MetaClass fInstance = new MetaClass();

            public MetaClass() { }

            public new static MetaClass Instance { get { return fInstance; } }

            public override Type ActualType { get { return typeof(T_DWG_Object_Line); } }

            public override object @new(bool _isGraphic)
            {
                return new T_DWG_Object_Line(_isGraphic);
            }
        }
    }
}
