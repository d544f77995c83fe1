/*
 * Reads several kinds of drawing object from a bit-level reader: mesh and polyface vertices,
 * polyface faces, and ordinate and linear dimensions that share a common dimension base. Each
 * ReadObject pulls its fields from rdr in a fixed stream order between readObjectHeader and
 * readObjectTail, so moving any call shifts every later field. The dimension subclasses first let
 * TDWG_DimensionCommon.ReadObject read the header and the shared fields. They then read their own
 * fields, call readObjectTail themselves, and read two object references last. Each class has a
 * nested MetaClass singleton that reports the concrete type and builds new instances from a super
 * type, so generic code can create the right reader without naming the class.
 */
using System;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Holds one mesh vertex, a one-byte flag field and a 3D point, both filled in by ReadObject.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    internal class TDWG_VertexMesh : TDWG_Object
    {
        internal sbyte flags;
        internal TDWG_3D point;


        /// <summary>
        /// The order is header, flags, point, tail, and it must match the stored layout exactly,
        /// because each reader call continues where the previous one stopped.
        /// </summary>
        public override void ReadObject()
        {

            readObjectHeader();
            rdr.fldRC( ref flags );
            rdr.fld3BD( ref point );
            readObjectTail();

        } // TDWG_VertexMesh.ReadObject()

        /// <summary>
        /// Returns the shared singleton rather than a new descriptor, so every TDWG_VertexMesh
        /// reports the same MetaClass object.
        /// </summary>
        public override TDWG_Object.MetaClass GetMetaClass()
        {
            return MetaClass.Instance;
        }


        public TDWG_VertexMesh( TDWG_ObjectSuperType _superType )
            : base( _superType )
        {
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public new class MetaClass : TDWG_Object.MetaClass
        {
            /// <summary>
            /// Created once when the type is initialised; Instance and GetMetaClass both return
            /// this same object.
            /// </summary>
            internal static readonly MetaClass fInstance = new MetaClass();
            public MetaClass() : base()
            {
            }

            new public static MetaClass Instance
            {
                get
                {
                    return fInstance;
                }
            }

            public override Type ActualType
            {
                get
                {
                    return typeof(TDWG_VertexMesh);
                }
            }

            /// <summary>
            /// Factory used by generic code in place of a constructor call; the result is typed as
            /// object, so callers must cast it.
            /// </summary>
            public override object @new(TDWG_ObjectSuperType _superType)
            {
                return new TDWG_VertexMesh(_superType);
            }

        } }
    /// <summary>
    /// Has the same layout as TDWG_VertexMesh, flags then a 3D point, but is registered as a
    /// separate type through its own MetaClass.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    internal class TDWG_VertexPFace : TDWG_Object
    {
        internal sbyte flags;
        internal TDWG_3D point;


        /// <summary>
        /// Matches TDWG_VertexMesh.ReadObject field for field; changing one without the other makes
        /// the two vertex kinds read differently.
        /// </summary>
        public override void ReadObject()
        {

            readObjectHeader();
            rdr.fldRC( ref flags );
            rdr.fld3BD( ref point );
            readObjectTail();

        } // TDWG_VertexPFace.ReadObject()

        public override TDWG_Object.MetaClass GetMetaClass()
        {
            return MetaClass.Instance;
        }


        public TDWG_VertexPFace( TDWG_ObjectSuperType _superType )
            : base( _superType )
        {
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public new class MetaClass : TDWG_Object.MetaClass
        {
            /// <summary>
            /// Single shared descriptor, returned both by Instance and by GetMetaClass.
            /// </summary>
            internal static readonly MetaClass fInstance = new MetaClass();
            public MetaClass() : base()
            {
            }

            new public static MetaClass Instance
            {
                get
                {
                    return fInstance;
                }
            }

            public override Type ActualType
            {
                get
                {
                    return typeof(TDWG_VertexPFace);
                }
            }

            public override object @new(TDWG_ObjectSuperType _superType)
            {
                return new TDWG_VertexPFace(_superType);
            }

        } }
    /// <summary>
    /// Holds one polyface face as four vertex indices.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    internal class TDWG_VertexPFaceFace : TDWG_Object
    {
        internal uint[]  vertind;


        /// <summary>
        /// Fills the four slots through ref, so vertind must already have at least four elements,
        /// which the constructor provides; a shorter array would throw IndexOutOfRangeException
        /// here.
        /// </summary>
        public override void ReadObject()
        {

            readObjectHeader();
            rdr.fldBS( ref vertind[0] );
            rdr.fldBS( ref vertind[1] );
            rdr.fldBS( ref vertind[2] );
            rdr.fldBS( ref vertind[3] );
            readObjectTail();

        } // TDWG_VertexPFaceFace.ReadObject()

        public override TDWG_Object.MetaClass GetMetaClass()
        {
            return MetaClass.Instance;
        }


        public TDWG_VertexPFaceFace( TDWG_ObjectSuperType _superType )
            : base( _superType )
        {
	        // Allocated here because fldBS only writes into existing elements through ref; all
	        // four start at zero until ReadObject runs.
	        vertind = new uint[ 4 ];
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public new class MetaClass : TDWG_Object.MetaClass
        {
            internal static readonly MetaClass fInstance = new MetaClass();
            public MetaClass() : base()
            {
            }

            new public static MetaClass Instance
            {
                get
                {
                    return fInstance;
                }
            }

            public override Type ActualType
            {
                get
                {
                    return typeof(TDWG_VertexPFaceFace);
                }
            }

            public override object @new(TDWG_ObjectSuperType _superType)
            {
                return new TDWG_VertexPFaceFace(_superType);
            }

        } }
    /// <summary>
    /// Holds the fields that all dimension kinds share; its ReadObject reads the header and these
    /// fields but never the tail, which subclasses must read after their own fields.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    internal class TDWG_DimensionCommon : TDWG_Object
    {
        TDWG_3D extrusion    ;
        TDWG_2D textMidPoint 	;
        double elevation			;
        sbyte flags1					;
        string userText			;
        double textRotation				;
        double horizontalDirection				;
        TDWG_3D insertionScale			;
        double insertionRotation				;
        uint attachmentPoint					;
        uint lineSpacingStyle					;
        double lineSpacingFactor				;
        double actualMeasurement				;
        byte unknownFlag					;
        byte flipArrow1					;
        byte flipArrow2					;


        /// <summary>
        /// Subclasses call this before reading their own fields, so their data always starts right
        /// after the last field that this method reads.
        /// </summary>
        public override void ReadObject()
        {

            readObjectHeader();
            rdr.fld3BD(ref extrusion     );
            rdr.fld2RD(ref textMidPoint     );
            rdr.fldBD(ref elevation   		);
            rdr.fldRC(ref flags1    				);
            // userText is the only string field and is read with fldTV.
            rdr.fldTV(ref userText				);
            rdr.fldBD(ref textRotation				);
            rdr.fldBD(ref horizontalDirection				);
            rdr.fld3BD(ref insertionScale 			);
            rdr.fldBD(ref insertionRotation				);
            // Four more fields are read only when rdr.since(1015u) is true; otherwise they keep
            // their defaults, for example attachmentPoint stays 0 and lineSpacingFactor stays 0.0.
            if ( rdr.since( 1015u ) )
            {
                rdr.fldBS(ref attachmentPoint    					);
                rdr.fldBS(ref lineSpacingStyle    					);
                rdr.fldBD(ref lineSpacingFactor					);
                rdr.fldBD(ref actualMeasurement					);
            } if ( rdr.since( 1021u ) )
            {
                // This check is independent of the one above; when both pass, the four fields
                // above are read before these three, so seven optional fields are read in all.
                rdr.fldB(ref unknownFlag						);
                rdr.fldB(ref flipArrow1						);
                rdr.fldB(ref flipArrow2						);
            } 
        } // TDWG_DimensionCommon.ReadObject()
        
        public override TDWG_Object.MetaClass GetMetaClass()
        {
            return MetaClass.Instance;
        }


        public TDWG_DimensionCommon( TDWG_ObjectSuperType _superType )
            : base( _superType )
        {
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public new class MetaClass : TDWG_Object.MetaClass
        {
            internal static readonly MetaClass fInstance = new MetaClass();
            public MetaClass() : base()
            {
            }

            new public static MetaClass Instance
            {
                get
                {
                    return fInstance;
                }
            }

            public override Type ActualType
            {
                get
                {
                    return typeof(TDWG_DimensionCommon);
                }
            }

            public override object @new(TDWG_ObjectSuperType _superType)
            {
                return new TDWG_DimensionCommon(_superType);
            }

        } }
    /// <summary>
    /// Ordinate dimension: the common dimension fields, followed by its own points, a flag byte and
    /// two object references.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    internal class TDWG_DimensionOrdinate : TDWG_DimensionCommon
    {
        TDWG_2D point12	;
        TDWG_3D point10	;
        TDWG_3D point13	;
        TDWG_3D point14	;
        sbyte flags2	;
        TDWG_ObjectRef dimStyle			;
        TDWG_ObjectRef anonymousBlock			;


        public override void ReadObject()
        {

            // Reads the header and the shared dimension fields, leaving the reader at the first
            // ordinate-specific field.
            base.ReadObject();
            rdr.fld2RD(ref point12  );
            rdr.fld3BD(ref point10  );
            rdr.fld3BD(ref point13  );
            rdr.fld3BD(ref point14  );
            rdr.fldRC(ref flags2  );
            // The tail is read after the ordinate fields and before the two references, which come
            // last, each read by fldH with the argument 5.
            readObjectTail();
            rdr.fldH(ref dimStyle ,  5);
            rdr.fldH(ref anonymousBlock ,  5);
        } // TDWG_DimensionOrdinate.ReadObject()
        
        public override void BuildShape()
        {
        }
        public override TDWG_Object.MetaClass GetMetaClass()
        {
            return MetaClass.Instance;
        }


        public TDWG_DimensionOrdinate( TDWG_ObjectSuperType _superType )
            : base( _superType )
        {
        }

        /// <summary>
        /// Derives from the common dimension's descriptor, so code that walks the MetaClass
        /// hierarchy sees ordinate dimensions under the common dimension type.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public new class MetaClass : TDWG_DimensionCommon.MetaClass
        {
            internal static readonly MetaClass fInstance = new MetaClass();
            public MetaClass() : base()
            {
            }

            new public static MetaClass Instance
            {
                get
                {
                    return fInstance;
                }
            }

            public override Type ActualType
            {
                get
                {
                    return typeof(TDWG_DimensionOrdinate);
                }
            }

            /// <summary>
            /// Returns a new ordinate dimension, typed as object, for the given super type.
            /// </summary>
            public override object @new(TDWG_ObjectSuperType _superType)
            {
                return new TDWG_DimensionOrdinate(_superType);
            }

        } }

    /// <summary>
    /// Linear dimension: the common dimension fields, followed by three 3D points, a 2D point, two
    /// rotations and two object references.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    internal class TDWG_DimensionLinear : TDWG_DimensionCommon
    {
        TDWG_2D point12	;
        TDWG_3D point13	;
        TDWG_3D point14	;
        TDWG_3D point10	;
        double dimensionRotation			;
        double extensionLineRotation			;
        TDWG_ObjectRef dimStyle			;
        TDWG_ObjectRef anonymousBlock			;


        public override void ReadObject()
        {

            // The shared fields come first; the linear fields below follow directly after them.
            base.ReadObject();
            rdr.fld2RD(ref point12  );
            rdr.fld3BD(ref point13  );
            rdr.fld3BD(ref point14  );
            rdr.fld3BD(ref point10  );
            // The stream holds the extension-line rotation before the dimension rotation, the
            // reverse of the field declarations, so these two reads must keep this order.
            rdr.fldBD(ref extensionLineRotation	 );
            rdr.fldBD(ref dimensionRotation	 );
            // Like the ordinate dimension, the tail comes after the own fields and the two
            // references come last, each read by fldH with the argument 5.
            readObjectTail();
            rdr.fldH(ref dimStyle , 5);
            rdr.fldH(ref anonymousBlock , 5);
        } // TDWG_DimensionLinear.ReadObject()
        
        public override void BuildShape()
        {
        }

        public override TDWG_Object.MetaClass GetMetaClass()
        {
            return MetaClass.Instance;
        }


        public TDWG_DimensionLinear( TDWG_ObjectSuperType _superType )
            : base( _superType )
        {
        }

        /// <summary>
        /// Descriptor for linear dimensions, derived from the common dimension's MetaClass like the
        /// ordinate one.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public new class MetaClass : TDWG_DimensionCommon.MetaClass
        {
            internal static readonly MetaClass fInstance = new MetaClass();
            public MetaClass() : base()
            {
            }

            new public static MetaClass Instance
            {
                get
                {
                    return fInstance;
                }
            }

            public override Type ActualType
            {
                get
                {
                    return typeof(TDWG_DimensionLinear);
                }
            }

            /// <summary>
            /// Returns a new linear dimension, typed as object, for the given super type.
            /// </summary>
            public override object @new(TDWG_ObjectSuperType _superType)
            {
                return new TDWG_DimensionLinear(_superType);
            }

        } }
}
