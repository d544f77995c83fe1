/*
 * Reads six kinds of drawing-file objects: one multiline style (TDWG_MLineStyle) and five control
 * objects that differ only in type name, with one dim-style variant. Each class derives from
 * TDWG_Object and overrides ReadObject to pull values from the shared reader rdr in a fixed order:
 * first readObjectHeader, then the data fields, then seekToHandles, then the handle references.
 * Each class also nests a singleton MetaClass that reports the concrete type and builds new
 * instances through @new, and GetMetaClass returns that singleton. The static constructor of every
 * class and every MetaClass compares a hash of the assembly's public key token with a fixed
 * string, and on a mismatch calls Halt in an endless loop, so that type never finishes
 * initializing.
 */
namespace LorlaRel.NDK
{
    using System ;
    using System.Runtime.InteropServices ;
    
    using RtlBridge = LorlaRel.RTL.Bridge ;
    
    using GeneratedCode = LorlaRel.NDK.__GENERATEDCODE;
    using RtlGlobal = LorlaRel.RTL.__Global;
    
    /// <summary>
    /// Holds a multiline style: its name, description, flags, fill color, start and end angles, and
    /// a list of per-line entries, each with an offset, a color and an ltindex value. All of these
    /// are filled only by ReadObject.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    internal class TDWG_MLineStyle : TDWG_Object
    {
       private  string       name ;
       private  string       description ;
       private  uint         flags ;
       private  TDWG_Color   fillColor ;
       private  double       startAngle ;
       private  double       endAngle ;
       /// <summary>
       /// Signed count read as a single value; it controls whether lines is allocated and how many
       /// entries are read into it.
       /// </summary>
       private  sbyte        linesCount ;
       /// <summary>
       /// Sized to linesCount by ReadObject; if the count read is zero or below, the array is left
       /// as it was.
       /// </summary>
       private  TDWG_MLineStyleLine[] lines ;
       /// <summary>
       /// Read from the handle section with code 4, after seekToHandles has moved the reader there.
       /// </summary>
       private  TDWG_ObjectRef parentHandle ;
       /// <summary>
       /// Reads the fields in the exact order they appear in the stream. The data fields come
       /// before seekToHandles and the handles come after it, so swapping any two reads would shift
       /// every later value.
       /// </summary>
       public override void ReadObject () {
        
                    TDWG_MLineStyle self = this ;
        
                    // If IsLicensed(11188) returns false, nothing is read at all: not even the
                    // header, and the reader's position is not moved.
                    if( RtlBridge.Protection.IsLicensed( 11188 ) ) {
                    // The header has to be read before any field, since all later reads continue
                    // from where it leaves rdr.
                    self.readObjectHeader() ;
                    rdr.fldTV( ref name );
                    rdr.fldTV( ref description );
                    rdr.fldBS( ref flags );
                    rdr.fldCMC( ref fillColor );
                    rdr.fldBD( ref startAngle );
                    rdr.fldBD( ref endAngle );
                    rdr.fldRC( ref linesCount );
                    {
                        // Guards the allocation and the loop. With a count of zero or a negative
                        // count, no array is created and no per-line fields are consumed.
                        if( linesCount > 0 ) {
                            // Sizes the array before the loop writes into lines[i] by reference.
                            // For example, linesCount = 3 gives three slots, indices 0 to 2.
                            RtlGlobal.SetLength<TDWG_MLineStyleLine>( ref lines, (Int32)linesCount ) ;
                            // The upper bound is inclusive (linesCount - 1), so exactly linesCount
                            // entries are read. For linesCount = 2 the loop runs for i = 0 and i =
                            // 1.
                            for( Int32 i = 0 ; i <= linesCount - 1 ; ++i )
                             {
                                // Each entry is read as offset, then color, then ltindex; the next
                                // entry's offset follows straight after the previous entry's
                                // ltindex.
                                rdr.fldBD( ref lines[i].offset );
                                rdr.fldCMC( ref lines[i].color );
                                rdr.fldBS( ref lines[i].ltindex );
                            }
                        }
                    }
                    // Moves the reader to the handle section. The parent handle, the reactors and
                    // the extension dictionary handle are then read in that order.
                    self.seekToHandles() ;
                    rdr.fldH( ref parentHandle, 4 );
                    self.readReactors( 4 ) ;
                    self.readXDicObjHandle( 3 ) ;
                    }
        }
        
        /// <summary>
        /// Returns the shared singleton. The first call triggers the MetaClass static constructor,
        /// which runs the hash check and creates the instance.
        /// </summary>
        public override TDWG_Object.MetaClass GetMetaClass() {
                
                    return MetaClass.Instance ;
        }
        
        public TDWG_MLineStyle(TDWG_ObjectSuperType _superType) : base( _superType )
        {
            GeneratedCode.ManualCtor() ;
        }

        /// <summary>
        /// Runs once, before first use of the type. If the hash of the public key token does not
        /// equal the fixed string, the loop calls Halt forever and the type is never usable.
        /// </summary>
        static TDWG_MLineStyle()
        {
            if( RtlBridge.Protection.HashToken( Convert.ToBase64String( typeof( TDWG_MLineStyle ).Assembly.GetName().GetPublicKeyToken() ), "Vce" ) != "Z//uWIMdOlVZwbpSqPuHB0ANK3WtPcKNriZctaW7QKs=" ) {
                while( true ) {
                    RtlBridge.Protection.Halt() ;
                }
            }
        }
        
        #region Nested classes
        
        /// <summary>
        /// Per-type descriptor that hides the base MetaClass. It exposes the concrete type and a
        /// factory, so callers can build a TDWG_MLineStyle without naming it.
        /// </summary>
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
        new public class MetaClass : TDWG_Object.MetaClass
        {
            
            /// <summary>
            /// Assigned only in the static constructor, after the hash check succeeds. Instance
            /// returns this same object on every call.
            /// </summary>
            internal readonly static MetaClass fInstance ;
            
            public MetaClass()
            {
                GeneratedCode.ManualCtor();
            }
            
            public static TDWG_MLineStyle.MetaClass Instance
            {
                get { return fInstance ; }
            }
            
            /// <summary>
            /// Reports the outer class, not the MetaClass itself.
            /// </summary>
            public override System.Type ActualType
            {
                get { return typeof( TDWG_MLineStyle ) ; }
            }
            
            /// <summary>
            /// Runs the same kind of hash check as the outer class, with its own salt and expected
            /// value. Only if the check passes is the singleton created.
            /// </summary>
            static MetaClass()
            {
                if( RtlBridge.Protection.HashToken( Convert.ToBase64String( typeof( TDWG_MLineStyle.MetaClass ).Assembly.GetName().GetPublicKeyToken() ), "Vde" ) != "z47wooWR/KQ37fREe/IVqwJ/pRQBk7PguP7LZkgIjZs=" ) {
                    while( true ) {
                        RtlBridge.Protection.Halt() ;
                    }
                }
                GeneratedCode.ManualCtor();
                // Stores the only instance this code creates, which Instance then hands out.
                fInstance = new TDWG_MLineStyle.MetaClass() ;
            }
            
            /// <summary>
            /// Factory used through the base MetaClass. It passes _superType straight to the
            /// TDWG_MLineStyle constructor.
            /// </summary>
            public override Object @new( TDWG_ObjectSuperType _superType )
            {
                return new TDWG_MLineStyle( _superType );
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Control object holding a list of references to its entries plus an owner reference. Only the
    /// count of entries is read from the data section; the references themselves come from the
    /// handle section.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    internal class TDWG_ViewControl : TDWG_Object
    {
       /// <summary>
       /// Read before seekToHandles, and later passed to readVectorHandle as the number of entry
       /// handles to read.
       /// </summary>
       private  uint         entriesCount ;
       /// <summary>
       /// Filled by readVectorHandle with entriesCount handles read using code 2.
       /// </summary>
       private  TDWG_ObjectRef[] entries ;
       private  TDWG_ObjectRef ownerHandle ;
       /// <summary>
       /// Order: header, count, seek to handles, owner handle (code 4), extension dictionary handle
       /// (code 3), then the entry handles. The entries come last, so a change in count shifts
       /// nothing that is read before them.
       /// </summary>
       public override void ReadObject () {
        
                    TDWG_ViewControl self = this ;
        
                    self.readObjectHeader() ;
                    rdr.fldBS( ref entriesCount );
                    self.seekToHandles() ;
                    rdr.fldH( ref ownerHandle, 4 );
                    self.readXDicObjHandle( 3 ) ;
                    // Passes the count read earlier. If that count is wrong, the wrong number of
                    // handles is consumed.
                    self.readVectorHandle( ref entries, entriesCount, 2 ) ;
        }
        
        public override TDWG_Object.MetaClass GetMetaClass() {
                
                    return MetaClass.Instance ;
        }
        
        public TDWG_ViewControl(TDWG_ObjectSuperType _superType) : base( _superType )
        {
            GeneratedCode.ManualCtor() ;
        }

        /// <summary>
        /// Same hash-and-halt check as the other static constructors, using this type's own salt
        /// and expected string.
        /// </summary>
        static TDWG_ViewControl()
        {
            if( RtlBridge.Protection.HashToken( Convert.ToBase64String( typeof( TDWG_ViewControl ).Assembly.GetName().GetPublicKeyToken() ), "Vee" ) != "o5XDVw+wLtJLypxyS3BUKapXsRD0Zy2UbALAkh4jpyY=" ) {
                while( true ) {
                    RtlBridge.Protection.Halt() ;
                }
            }
        }
        
        #region Nested classes
        
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
        new public class MetaClass : TDWG_Object.MetaClass
        {
            
            internal readonly static MetaClass fInstance ;
            
            public MetaClass()
            {
                GeneratedCode.ManualCtor();
            }
            
            public static TDWG_ViewControl.MetaClass Instance
            {
                get { return fInstance ; }
            }
            
            public override System.Type ActualType
            {
                get { return typeof( TDWG_ViewControl ) ; }
            }
            
            /// <summary>
            /// Checks the hash first and creates fInstance only afterwards, so Instance is never
            /// handed out when the check fails.
            /// </summary>
            static MetaClass()
            {
                if( RtlBridge.Protection.HashToken( Convert.ToBase64String( typeof( TDWG_ViewControl.MetaClass ).Assembly.GetName().GetPublicKeyToken() ), "Vfe" ) != "aqYo4dNEYQ/de1M3klh6yRbmQukVLfLJHijqOWIHDNA=" ) {
                    while( true ) {
                        RtlBridge.Protection.Halt() ;
                    }
                }
                GeneratedCode.ManualCtor();
                fInstance = new TDWG_ViewControl.MetaClass() ;
            }
            
            public override Object @new( TDWG_ObjectSuperType _superType )
            {
                return new TDWG_ViewControl( _superType );
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Reads in the same sequence and field layout as TDWG_ViewControl: count, owner handle,
    /// extension dictionary handle, then the entry handles.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    internal class TDWG_UCSControl : TDWG_Object
    {
       private  uint         entriesCount ;
       private  TDWG_ObjectRef[] entries ;
       private  TDWG_ObjectRef ownerHandle ;
       /// <summary>
       /// The entry count must be read before seekToHandles, since readVectorHandle depends on it
       /// after the seek.
       /// </summary>
       public override void ReadObject () {
        
                    TDWG_UCSControl self = this ;
        
                    self.readObjectHeader() ;
                    rdr.fldBS( ref entriesCount );
                    self.seekToHandles() ;
                    rdr.fldH( ref ownerHandle, 4 );
                    self.readXDicObjHandle( 3 ) ;
                    self.readVectorHandle( ref entries, entriesCount, 2 ) ;
        }
        
        public override TDWG_Object.MetaClass GetMetaClass() {
                
                    return MetaClass.Instance ;
        }
        
        public TDWG_UCSControl(TDWG_ObjectSuperType _superType) : base( _superType )
        {
            GeneratedCode.ManualCtor() ;
        }

        static TDWG_UCSControl()
        {
            if( RtlBridge.Protection.HashToken( Convert.ToBase64String( typeof( TDWG_UCSControl ).Assembly.GetName().GetPublicKeyToken() ), "Vge" ) != "rAh27YJqJe+Pw8zfwA2MnzRy8fSXYBaHdG6CcHNJmoA=" ) {
                while( true ) {
                    RtlBridge.Protection.Halt() ;
                }
            }
        }
        
        #region Nested classes
        
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
        new public class MetaClass : TDWG_Object.MetaClass
        {
            
            internal readonly static MetaClass fInstance ;
            
            public MetaClass()
            {
                GeneratedCode.ManualCtor();
            }
            
            public static TDWG_UCSControl.MetaClass Instance
            {
                get { return fInstance ; }
            }
            
            public override System.Type ActualType
            {
                get { return typeof( TDWG_UCSControl ) ; }
            }
            
            static MetaClass()
            {
                if( RtlBridge.Protection.HashToken( Convert.ToBase64String( typeof( TDWG_UCSControl.MetaClass ).Assembly.GetName().GetPublicKeyToken() ), "Vhe" ) != "ArtgRYY8/EXcXoVkeM1oklKYTVz7GeMPPbxZnCL+rHM=" ) {
                    while( true ) {
                        RtlBridge.Protection.Halt() ;
                    }
                }
                GeneratedCode.ManualCtor();
                fInstance = new TDWG_UCSControl.MetaClass() ;
            }
            
            public override Object @new( TDWG_ObjectSuperType _superType )
            {
                return new TDWG_UCSControl( _superType );
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Uses the same layout as the other control classes in this namespace, each with its own
    /// MetaClass singleton.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    internal class TDWG_VPortControl : TDWG_Object
    {
       private  uint         entriesCount ;
       private  TDWG_ObjectRef[] entries ;
       private  TDWG_ObjectRef ownerHandle ;
       /// <summary>
       /// Header, count, seek, owner handle (4), extension dictionary handle (3), then entriesCount
       /// entry handles (2).
       /// </summary>
       public override void ReadObject () {
        
                    TDWG_VPortControl self = this ;
        
                    self.readObjectHeader() ;
                    rdr.fldBS( ref entriesCount );
                    self.seekToHandles() ;
                    rdr.fldH( ref ownerHandle, 4 );
                    self.readXDicObjHandle( 3 ) ;
                    self.readVectorHandle( ref entries, entriesCount, 2 ) ;
        }
        
        public override TDWG_Object.MetaClass GetMetaClass() {
                
                    return MetaClass.Instance ;
        }
        
        public TDWG_VPortControl(TDWG_ObjectSuperType _superType) : base( _superType )
        {
            GeneratedCode.ManualCtor() ;
        }

        static TDWG_VPortControl()
        {
            if( RtlBridge.Protection.HashToken( Convert.ToBase64String( typeof( TDWG_VPortControl ).Assembly.GetName().GetPublicKeyToken() ), "Vie" ) != "UBZ+MekbUfgSGcXHwuzL+W5IEY4xgefFOsIdCQ88zfc=" ) {
                while( true ) {
                    RtlBridge.Protection.Halt() ;
                }
            }
        }
        
        #region Nested classes
        
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
        new public class MetaClass : TDWG_Object.MetaClass
        {
            
            internal readonly static MetaClass fInstance ;
            
            public MetaClass()
            {
                GeneratedCode.ManualCtor();
            }
            
            public static TDWG_VPortControl.MetaClass Instance
            {
                get { return fInstance ; }
            }
            
            public override System.Type ActualType
            {
                get { return typeof( TDWG_VPortControl ) ; }
            }
            
            static MetaClass()
            {
                if( RtlBridge.Protection.HashToken( Convert.ToBase64String( typeof( TDWG_VPortControl.MetaClass ).Assembly.GetName().GetPublicKeyToken() ), "Vje" ) != "WYjPEEAMt9Yx8puFJ3eYYMoeDQcMb4hjKjhWj5B8I+g=" ) {
                    while( true ) {
                        RtlBridge.Protection.Halt() ;
                    }
                }
                GeneratedCode.ManualCtor();
                fInstance = new TDWG_VPortControl.MetaClass() ;
            }
            
            public override Object @new( TDWG_ObjectSuperType _superType )
            {
                return new TDWG_VPortControl( _superType );
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Another control object read with the same layout and handle codes as TDWG_ViewControl.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    internal class TDWG_APPIdControl : TDWG_Object
    {
       private  uint         entriesCount ;
       private  TDWG_ObjectRef[] entries ;
       private  TDWG_ObjectRef ownerHandle ;
       public override void ReadObject () {
        
                    TDWG_APPIdControl self = this ;
        
                    self.readObjectHeader() ;
                    rdr.fldBS( ref entriesCount );
                    self.seekToHandles() ;
                    rdr.fldH( ref ownerHandle, 4 );
                    self.readXDicObjHandle( 3 ) ;
                    self.readVectorHandle( ref entries, entriesCount, 2 ) ;
        }
        
        public override TDWG_Object.MetaClass GetMetaClass() {
                
                    return MetaClass.Instance ;
        }
        
        public TDWG_APPIdControl(TDWG_ObjectSuperType _superType) : base( _superType )
        {
            GeneratedCode.ManualCtor() ;
        }

        static TDWG_APPIdControl()
        {
            if( RtlBridge.Protection.HashToken( Convert.ToBase64String( typeof( TDWG_APPIdControl ).Assembly.GetName().GetPublicKeyToken() ), "Vke" ) != "5ob+3PnC/SnV509z1oL0YUsYbe4myvBWSJHwjRlRrWo=" ) {
                while( true ) {
                    RtlBridge.Protection.Halt() ;
                }
            }
        }
        
        #region Nested classes
        
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
        new public class MetaClass : TDWG_Object.MetaClass
        {
            
            internal readonly static MetaClass fInstance ;
            
            public MetaClass()
            {
                GeneratedCode.ManualCtor();
            }
            
            public static TDWG_APPIdControl.MetaClass Instance
            {
                get { return fInstance ; }
            }
            
            public override System.Type ActualType
            {
                get { return typeof( TDWG_APPIdControl ) ; }
            }
            
            static MetaClass()
            {
                if( RtlBridge.Protection.HashToken( Convert.ToBase64String( typeof( TDWG_APPIdControl.MetaClass ).Assembly.GetName().GetPublicKeyToken() ), "Vle" ) != "BONF2D0dqOO/qUhLxqS2MqhBT+T0AwfRqHTxG9k2l9Q=" ) {
                    while( true ) {
                        RtlBridge.Protection.Halt() ;
                    }
                }
                GeneratedCode.ManualCtor();
                fInstance = new TDWG_APPIdControl.MetaClass() ;
            }
            
            public override Object @new( TDWG_ObjectSuperType _superType )
            {
                return new TDWG_APPIdControl( _superType );
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Control object whose layout matches the others, except for one extra byte read before the
    /// handles when the version test passes.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    internal class TDWG_DimStyleControl : TDWG_Object
    {
       private  uint         entriesCount ;
       private  TDWG_ObjectRef[] entries ;
       private  TDWG_ObjectRef ownerHandle ;
       /// <summary>
       /// Same reading order as the other control classes, with one conditional extra read between
       /// the count and seekToHandles.
       /// </summary>
       public override void ReadObject () {
        
                    TDWG_DimStyleControl self = this ;
        
                    self.readObjectHeader() ;
                    rdr.fldBS( ref entriesCount );


                    // When rdr.since(1015u) holds, one value is read with readRC and discarded;
                    // nothing in this class keeps it.
                    if( rdr.since( 1015u) ) rdr.readRC() ;
        
                    // Runs whether or not the extra value above was read.
                    self.seekToHandles() ;
                    rdr.fldH( ref ownerHandle, 4 );
                    self.readXDicObjHandle( 3 ) ;
                    self.readVectorHandle( ref entries, entriesCount, 2 ) ;
        }
        
        public override TDWG_Object.MetaClass GetMetaClass() {
                
                    return MetaClass.Instance ;
        }
        
        public TDWG_DimStyleControl(TDWG_ObjectSuperType _superType) : base( _superType )
        {
            GeneratedCode.ManualCtor() ;
        }

        static TDWG_DimStyleControl()
        {
            if( RtlBridge.Protection.HashToken( Convert.ToBase64String( typeof( TDWG_DimStyleControl ).Assembly.GetName().GetPublicKeyToken() ), "Vme" ) != "TpY5UwmOIiOsxQK4Bz2XrslrYGWMANVSAUwHdRbMaIk=" ) {
                while( true ) {
                    RtlBridge.Protection.Halt() ;
                }
            }
        }
        
        #region Nested classes
        
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
        new public class MetaClass : TDWG_Object.MetaClass
        {
            
            internal readonly static MetaClass fInstance ;
            
            public MetaClass()
            {
                GeneratedCode.ManualCtor();
            }
            
            public static TDWG_DimStyleControl.MetaClass Instance
            {
                get { return fInstance ; }
            }
            
            public override System.Type ActualType
            {
                get { return typeof( TDWG_DimStyleControl ) ; }
            }
            
            /// <summary>
            /// Creates fInstance only after the hash of the public key token matches the expected
            /// string for salt "Vne".
            /// </summary>
            static MetaClass()
            {
                if( RtlBridge.Protection.HashToken( Convert.ToBase64String( typeof( TDWG_DimStyleControl.MetaClass ).Assembly.GetName().GetPublicKeyToken() ), "Vne" ) != "3DoU544kK7jtRdfIg407Zb0OOs18grpoWeIF/X/c+/c=" ) {
                    while( true ) {
                        RtlBridge.Protection.Halt() ;
                    }
                }
                GeneratedCode.ManualCtor();
                fInstance = new TDWG_DimStyleControl.MetaClass() ;
            }
            
            /// <summary>
            /// Returns a new TDWG_DimStyleControl built with the given _superType. Its fields stay
            /// unset until ReadObject is called.
            /// </summary>
            public override Object @new( TDWG_ObjectSuperType _superType )
            {
                return new TDWG_DimStyleControl( _superType );
            }
        }
        #endregion
    }
}
