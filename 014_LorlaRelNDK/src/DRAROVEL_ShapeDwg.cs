/*
 * Reads several table-control objects and a line-type object from a binary object stream. Each
 * class derives from TDWG_Object and pairs with a nested MetaClass singleton, which reports the
 * concrete type and creates instances through @new. Every ReadObject runs in the same order:
 * readObjectHeader, then data fields through rdr, then seekToHandles, then handle references. The
 * stream is consumed in sequence, so reordering any read shifts every later field. The control
 * classes read an entry count first and use it to size their handle vector. TDWG_LineType also
 * reads dash records and a strings area, whose size depends on reader version checks and on the
 * dash flags.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
    /// <summary>
    ///   Block control class.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class TDWG_BlockControl : TDWG_Object
    {
        /// <summary>
        ///   Metaclass for TDWG_Object.
        /// </summary>
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        public new class MetaClass : TDWG_Object.MetaClass
        {
            /// <summary>
            /// One shared metaclass for every TDWG_BlockControl. The new modifier hides the base
            /// field, so lookups through this nested class get this instance and not the base one.
            /// </summary>
            internal new static readonly LorlaRel.NDK.TDWG_BlockControl.MetaClass fInstance;
            /// <summary>
            ///   MetaClass constructor.
            /// </summary>
            public MetaClass()
            {
            }
            /// <summary>
            ///   MetaClass singleton instance.
            /// </summary>
            public static LorlaRel.NDK.TDWG_BlockControl.MetaClass Instance
            {
                get
                {
                    return fInstance;
                }
            }

            /// <inheritdoc/>
            public override Type ActualType
            {
                get
                {
                    return typeof(TDWG_BlockControl);
                }
            }

            /// <summary>
            /// The static constructor runs before any static member of this class is first used, so
            /// Instance and GetMetaClass never see fInstance unassigned.
            /// </summary>
            static MetaClass()
            {
                fInstance = new LorlaRel.NDK.TDWG_BlockControl.MetaClass();
            }

            /// <inheritdoc/>
            public override object @new(LorlaRel.NDK.TDWG_ObjectSuperType _superType)
            { 
                // This factory lets code that holds only the metaclass build the matching
                // subclass. _superType is forwarded unchanged to the constructor and then to the
                // base class.
                return new TDWG_BlockControl(_superType);
            }
        }
        /// <summary>
        /// The entry count comes from the data section as a bit-short and later sets how many block
        /// handles the vector read consumes.
        /// </summary>
        private uint numBlockTableEntries;
        private TDWG_ObjectRef modelSpaceHandle;
        /// <summary>
        /// Filled by readVectorHandle with numBlockTableEntries references, so its length follows
        /// the count read earlier.
        /// </summary>
        private TDWG_ObjectRef[] blockHandles;
        private TDWG_ObjectRef paperSpaceHandle;
        private TDWG_ObjectRef bylayerHandle;
        /// <inheritdoc/>
        public override void ReadObject()
        {
            // d is just another name for this; the helper calls below act on this same instance.
            TDWG_BlockControl d = this;
            d.readObjectHeader();
            // The count must be read before seekToHandles, because it sits in the data section
            // that the seek moves past.
            rdr.fldBS(ref numBlockTableEntries);
            // From here on, every read comes from the handle section, in the exact order the
            // fields were written.
            d.seekToHandles();
            rdr.fldH(ref modelSpaceHandle, 4);
            d.readXDicObjHandle(3);
            // For example, with numBlockTableEntries = 3, three references are read here, and the
            // paper-space and bylayer handles come right after those three.
            d.readVectorHandle(ref blockHandles, numBlockTableEntries, 2);
            rdr.fldH(ref paperSpaceHandle, 3);
            rdr.fldH(ref bylayerHandle, 3);
        }
        /// <inheritdoc/>
        public override TDWG_Object.MetaClass GetMetaClass()
        {
            // Returns the same object as MetaClass.Instance, so every instance of this class
            // reports one metaclass.
            return MetaClass.fInstance;
        }
        /// <inheritdoc/>
        public TDWG_BlockControl(LorlaRel.NDK.TDWG_ObjectSuperType _superType)
            : base(_superType)
        {
        }
    }
    /// <summary>
    ///   Layer control class.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class TDWG_LayerControl : TDWG_Object
    {
        /// <summary>
        ///   Metaclass for TDWG_Object.
        /// </summary>
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        public new class MetaClass : TDWG_Object.MetaClass
        {
            /// <summary>
            /// The layer-control metaclass singleton. It follows the same pattern as the
            /// block-control one, created once in the static constructor below.
            /// </summary>
            internal new static readonly LorlaRel.NDK.TDWG_LayerControl.MetaClass fInstance;
            /// <summary>
            ///   MetaClass constructor 
            /// </summary>
            public MetaClass()
            {
            }
            /// <summary>
            ///   MetaClass singleton instance.
            /// </summary>
            public static LorlaRel.NDK.TDWG_LayerControl.MetaClass Instance
            {
                get
                {
                    return fInstance;
                }
            }

            /// <inheritdoc/>
            public override Type ActualType
            {
                get
                {
                    return typeof(TDWG_LayerControl);
                }
            }

            static MetaClass()
            {
                fInstance = new LorlaRel.NDK.TDWG_LayerControl.MetaClass();
            }

            /// <inheritdoc/>
            public override object @new(LorlaRel.NDK.TDWG_ObjectSuperType _superType)
            { 
                // Creates a TDWG_LayerControl carrying the given _superType, so callers holding
                // only the metaclass get the right subclass.
                return new TDWG_LayerControl(_superType);
            }
        }
        /// <summary>
        /// Read before seekToHandles, then passed to readVectorHandle as the number of layer
        /// references to read.
        /// </summary>
        private uint numLayerTableEntries;
        private TDWG_ObjectRef[] layerZeroEtc;
        private TDWG_ObjectRef nullHandle;
        /// <inheritdoc/>
        public override void ReadObject()
        {
            TDWG_LayerControl d = this;
            d.readObjectHeader();
            rdr.fldBS(ref numLayerTableEntries);
            d.seekToHandles();
            // Unlike the block control, the first handle goes into nullHandle, and no handles are
            // read after the vector.
            rdr.fldH(ref nullHandle, 4);
            d.readXDicObjHandle(3);
            // The vector read is the last step; with a count of 0, this call is asked for zero
            // references.
            d.readVectorHandle(ref layerZeroEtc, numLayerTableEntries, 2);
        }
        /// <inheritdoc/>
        public override LorlaRel.NDK.TDWG_Object.MetaClass GetMetaClass()
        {
            return MetaClass.fInstance;
        }
        /// <inheritdoc/>
        public TDWG_LayerControl(LorlaRel.NDK.TDWG_ObjectSuperType _superType)
            : base(_superType)
        {
        }

    }
    /// <summary>
    ///   TDWG shape file control class
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class TDWG_ShapeFileControl : TDWG_Object
    {
        /// <summary>
        ///   Metaclass for TDWG_Object.
        /// </summary>
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        public new class MetaClass : TDWG_Object.MetaClass
        {
            /// <summary>
            /// The shape-file-control metaclass singleton, assigned once in the static constructor
            /// and returned by Instance and GetMetaClass.
            /// </summary>
            internal new static readonly LorlaRel.NDK.TDWG_ShapeFileControl.MetaClass fInstance;
            /// <summary>
            ///   MetaClass constructor 
            /// </summary>
            public MetaClass()
            {
            }
            /// <summary>
            ///   MetaClass singleton instance.
            /// </summary>
            public static LorlaRel.NDK.TDWG_ShapeFileControl.MetaClass Instance
            {
                get
                {
                    return fInstance;
                }
            }

            /// <inheritdoc/>
            public override Type ActualType
            {
                get
                {
                    return typeof(TDWG_ShapeFileControl);
                }
            }

            static MetaClass()
            {
                fInstance = new LorlaRel.NDK.TDWG_ShapeFileControl.MetaClass();
            }

            /// <inheritdoc/>
            public override object @new(LorlaRel.NDK.TDWG_ObjectSuperType _superType)
            { 
                return new TDWG_ShapeFileControl(_superType);
            }
        }
        private uint numShapeFileTableEntries;
        private TDWG_ObjectRef[] shapefileRefs;
        private TDWG_ObjectRef nullHandle;
        /// <inheritdoc/>
        public override void ReadObject()
        {
            TDWG_ShapeFileControl d = this;
            d.readObjectHeader();
            // The shape-file count is read from the data section and must come before
            // seekToHandles.
            rdr.fldBS(ref numShapeFileTableEntries);
            d.seekToHandles();
            // The handle order matches the layer control: the null handle, then the
            // extension-dictionary handle, then the entry vector.
            rdr.fldH(ref nullHandle, 4);
            d.readXDicObjHandle(3);
            d.readVectorHandle(ref shapefileRefs, numShapeFileTableEntries, 2);
        }
        /// <inheritdoc/>
        public override LorlaRel.NDK.TDWG_Object.MetaClass GetMetaClass()
        {
            return MetaClass.fInstance;
        }
        /// <inheritdoc/>
        public TDWG_ShapeFileControl(LorlaRel.NDK.TDWG_ObjectSuperType _superType)
            : base(_superType)
        {
        }
    }
    /// <summary>
    ///   Line type control class.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class TDWG_LineTypeControl : TDWG_Object
    {
        /// <summary>
        ///   Metaclass for TDWG_Object.
        /// </summary>
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        public new class MetaClass : TDWG_Object.MetaClass
        {
            /// <summary>
            /// The line-type-control metaclass singleton, shared by all TDWG_LineTypeControl
            /// instances.
            /// </summary>
            internal new static readonly LorlaRel.NDK.TDWG_LineTypeControl.MetaClass fInstance;
            /// <summary>
            ///   MetaClass constructor.
            /// </summary>
            public MetaClass()
            {
            }
            /// <summary>
            ///   MetaClass singleton instance.
            /// </summary>
            public static LorlaRel.NDK.TDWG_LineTypeControl.MetaClass Instance
            {
                get
                {
                    return fInstance;
                }
            }

            /// <inheritdoc/>
            public override Type ActualType
            {
                get
                {
                    return typeof(TDWG_LineTypeControl);
                }
            }

            static MetaClass()
            {
                fInstance = new LorlaRel.NDK.TDWG_LineTypeControl.MetaClass();
            }

            /// <inheritdoc/>
            public override object @new(LorlaRel.NDK.TDWG_ObjectSuperType _superType)
            { 
                return new TDWG_LineTypeControl(_superType);
            }
        }
        /// <summary>
        /// The count read from the data section; it sizes linetypeAndByLayerEtc.
        /// </summary>
        private uint numLineTableEntries;
        private TDWG_ObjectRef[] linetypeAndByLayerEtc;
        private TDWG_ObjectRef nullHandle;
        private TDWG_ObjectRef bylayerLineTypeHandle;
        private TDWG_ObjectRef byblockLineTypeHandle;
        /// <inheritdoc/>
        public override void ReadObject()
        {
            TDWG_LineTypeControl d = this;
            d.readObjectHeader();
            rdr.fldBS(ref numLineTableEntries);
            d.seekToHandles();
            rdr.fldH(ref nullHandle, 4);
            d.readXDicObjHandle(3);
            // The two handles after this vector are read only after all numLineTableEntries
            // references have been taken from the stream.
            d.readVectorHandle(ref linetypeAndByLayerEtc, numLineTableEntries, 2);
            rdr.fldH(ref bylayerLineTypeHandle, 3);
            rdr.fldH(ref byblockLineTypeHandle, 3);
        }
        /// <inheritdoc/>
        public override LorlaRel.NDK.TDWG_Object.MetaClass GetMetaClass()
        {
            return MetaClass.fInstance;
        }
        /// <inheritdoc/>
        public TDWG_LineTypeControl(LorlaRel.NDK.TDWG_ObjectSuperType _superType)
            : base(_superType)
        {
        }
    }
    /// <summary>
    ///   Line type dash record.
    /// </summary>
    internal struct TDWG_LTypeDash
    {
        /// <summary>
        /// One dash record. TDWG_LineType.ReadObject fills its fields in declaration order, each
        /// with the reader call matching that field.
        /// </summary>
        internal double length;
        internal uint cShapeCode;
        internal double xOffset;
        internal double yOffset;
        internal double scale;
        internal double rotation;
        /// <summary>
        /// Bit value 2 of this flag is tested while reading. When it is set on any dash, the larger
        /// strings area is read in newer streams.
        /// </summary>
        internal uint shapeFlag;
    }
    /// <summary>
    ///   Line type class.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class TDWG_LineType : TDWG_Object
    {
        /// <summary>
        ///   Metaclass for TDWG_Object.
        /// </summary>
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        public new class MetaClass : TDWG_Object.MetaClass
        {
            /// <summary>
            /// The line-type metaclass singleton; GetMetaClass returns this same object.
            /// </summary>
            internal new static readonly LorlaRel.NDK.TDWG_LineType.MetaClass fInstance;
            /// <summary>
            ///   MetaClass constructor 
            /// </summary>
            public MetaClass()
            {
            }
            /// <summary>
            ///   MetaClass singleton instance.
            /// </summary>
            public static LorlaRel.NDK.TDWG_LineType.MetaClass Instance
            {
                get
                {
                    return fInstance;
                }
            }

            /// <inheritdoc/>
            public override Type ActualType
            {
                get
                {
                    return typeof(TDWG_LineType);
                }
            }

            static MetaClass()
            {
                fInstance = new LorlaRel.NDK.TDWG_LineType.MetaClass();
            }

            /// <inheritdoc/>
            public override object @new(LorlaRel.NDK.TDWG_ObjectSuperType _superType)
            { 
                return new TDWG_LineType(_superType);
            }
        }
        internal string entryName;
        internal byte _64Flag;
        internal uint xrefindexPlus1;
        internal byte xrefdep;
        internal string description;
        internal double patternLen;
        internal sbyte alignment;
        internal sbyte numDashes;
        internal LorlaRel.NDK.TDWG_LTypeDash[] dash;
        internal sbyte[] stringsArea;
        internal TDWG_ObjectRef linetypeControl;
        internal TDWG_ObjectRef nullHandle;
        /// <summary>
        /// Read only when numDashes is positive, with one reference per dash.
        /// </summary>
        internal TDWG_ObjectRef[] shapefiles;
        /// <inheritdoc/>
        public override void ReadObject()
        {
            LorlaRel.NDK.TDWG_LineType d = this;
            d.readObjectHeader();
            // Starts at 0 and is set to 1 once any dash has bit 2 of shapeFlag set. It stays 1
            // even if later dashes lack the bit.
            sbyte hasSpecialDashes = 0;
            rdr.fldTV(ref entryName);
            rdr.fldB(ref _64Flag);
            // xrefindexPlus1 is read only when rdr.pre(1021) holds. Otherwise no bits are consumed
            // for it and the field keeps its current value, zero on a new instance.
            if( rdr.pre(1021) )
            {
                rdr.fldBS(ref xrefindexPlus1);
            }
            rdr.fldB(ref xrefdep);
            rdr.fldTV(ref description);
            rdr.fldBD(ref patternLen);
            rdr.fldRC(ref alignment);
            // numDashes is a signed byte, so any value of zero or below skips both the dash loop
            // and the shapefile handle vector.
            rdr.fldRC(ref numDashes);
            int i, ii;
            if( numDashes > 0 )
            {
                // For example, numDashes = 3 sizes dash to 3, and the loop reads dash[0] through
                // dash[2]. Each fld call writes through a ref to the array element, so the struct
                // fields are set in place.
                __Global.SetLength(ref dash, numDashes );
                for( i = 0, ii = numDashes - 1; i<=ii; i++ )
                {
                    rdr.fldBD(ref dash[i].length);
                    rdr.fldBS(ref dash[i].cShapeCode);
                    rdr.fldRD(ref dash[i].xOffset);
                    rdr.fldRD(ref dash[i].yOffset);
                    rdr.fldBD(ref dash[i].scale);
                    rdr.fldBD(ref dash[i].rotation);
                    rdr.fldBS(ref dash[i].shapeFlag);
                    if( ( dash[i].shapeFlag & 2 ) != 0 )
                        hasSpecialDashes = 1;
                }
            }
            // When rdr.untilv(1018) holds, 256 bytes are always read, whatever the dashes.
            // Otherwise, 512 bytes are read only when a special dash was seen. With neither, no
            // bytes are read and stringsArea is left as it was.
            if( rdr.untilv(1018))
            {
                __Global.SetLength(ref stringsArea, 256 );
                for( i = 0, ii = 255; i<=ii; i++ )
                {
                    rdr.fldRC(ref stringsArea[i]);
                }
            }
            else if( hasSpecialDashes == 1 )
            {
                __Global.SetLength(ref stringsArea, 512 );
                for( i = 0, ii = 511; i<=ii; i++ )
                {
                    rdr.fldRC(ref stringsArea[i]);
                }
            }
            // All remaining reads come from the handle section. Dash and strings data must be
            // fully consumed first, or the seek is not reached in the right place.
            d.seekToHandles();
            rdr.fldH(ref linetypeControl, 4);
            // Reactors are read between the control handle and the extension dictionary, and this
            // order has to match the stream.
            d.readReactors(4);
            d.readXDicObjHandle(3);
            rdr.fldH(ref nullHandle, 5);
            if( numDashes > 0 )
            {
                // The cast to uint is only reached after the numDashes > 0 check, so the count
                // passed is positive; for example, 2 dashes read 2 shapefile references.
                d.readVectorHandle(ref shapefiles, (uint)( numDashes ), 5);
            }
        }
        /// <inheritdoc/>
        public override LorlaRel.NDK.TDWG_Object.MetaClass GetMetaClass()
        {
            return MetaClass.fInstance;
        }
        /// <inheritdoc/>
        public TDWG_LineType(LorlaRel.NDK.TDWG_ObjectSuperType _superType)
            : base(_superType)
        {
        }
    }
    /// <summary>
    ///  MLINESTYLE element.
    /// </summary>
    internal struct TDWG_MLineStyleLine
    {
        /// <summary>
        /// One line of a multiline style: its offset, a TDWG_Color and ltindex, held as plain
        /// fields.
        /// </summary>
        internal double offset;
        internal TDWG_Color color;
        internal uint ltindex;
    }
}
