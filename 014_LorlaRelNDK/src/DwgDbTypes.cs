/*
 * Decodes four DWG block-table object kinds from a bit stream: a block begin marker with its name,
 * an end-block marker, the block control table with its list of header handles, and a block header
 * with flags, base point, entity links and insert handles. Each ReadObject pulls fields in a fixed
 * order from the shared `_data` cursor, passed by reference, between `readObjectHeader` and, for
 * some kinds, `readObjectTail`, so the call order must match the stream layout exactly. Each class
 * has a nested MetaClass singleton, built once in its static constructor. The singleton reports
 * the concrete type and makes new instances through `@new`, and `GetMetaClass` hands it back.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
    [ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
    /// <summary>
    /// DWG Block class.
    /// </summary>
    internal unsafe class T_DWG_Object_Block : T_DWG_Object
    {
        /// <summary>
        /// Block name decoded from the text field that follows the common header; it is only set by
        /// ReadObject.
        /// </summary>
        private String blockName ;

        /// <inheritdoc/>
        public override void ReadObject(
            ref T_DWG_Bits _data
        )
        {
            // The header has to be consumed first, so that the following text read starts at the
            // block name.
            readObjectHeader( ref _data  ) ;
            blockName = bit_read_T( ref _data  ) ;
            // The tail is read after the name, so any data after the name is consumed here rather
            // than left for the next object.
            readObjectTail( ref _data  ) ;
        }

        /// <inheritdoc/>
        public override T_DWG_Object.MetaClass GetMetaClass(
        )
        {
            // Returns the shared singleton, not a new object, so every Block instance reports the
            // same meta object.
            return T_DWG_Object_Block.MetaClass.Instance ;
        }


        /// <inheritdoc/>
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_isGraphic">if true than contain a graphic
        /// object, otherwise false</param>
        public T_DWG_Object_Block(
            bool _isGraphic
        )
            :base( _isGraphic )
        {}

    #region MetaClass

        [ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
        /// <summary>
        /// Meta object for T_DWG_Object_Block.
        /// </summary>
        public new class MetaClass : T_DWG_Object.MetaClass
        {
            /// <summary>
            /// Single shared meta object, assigned only in the static constructor and readonly
            /// afterwards.
            /// </summary>
            internal static readonly MetaClass fInstance ;
            
            /// <inheritdoc/>
            public MetaClass(
            )
            {}

            /// <summary>
            /// Instance.
            /// </summary>
            public static new MetaClass Instance
            {
                get
                {
                    return fInstance ;
                }
            }

            /// <inheritdoc/>
            public override Type ActualType
            {
                get
                {
                    return typeof( T_DWG_Object_Block ) ;
                }
            }
            /// <inheritdoc/>
            public override Object @new(
                bool _isGraphic
            )
            {
                // Factory used through the meta object; each call builds a fresh, unread Block
                // whose graphic flag comes from the caller.
                return new T_DWG_Object_Block( _isGraphic ) ;
            }
            /// <summary>
            /// The runtime runs this once, before first use of the class, so `Instance` never
            /// returns an unset value after the first access.
            /// </summary>
            static MetaClass(
            )
            {
                
                fInstance = new MetaClass() ;
            }
        }

    #endregion MetaClass
    }

    [ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
    /// <summary>
    /// DWG EndBlk class.
    /// </summary>
    internal unsafe class T_DWG_Object_EndBlk : T_DWG_Object
    {
        /// <inheritdoc/>
        public override void ReadObject(
            ref T_DWG_Bits _data
        )
        {
            // An end-block marker carries no fields of its own, only the common header and tail.
            readObjectHeader( ref _data  ) ;
            readObjectTail( ref _data  ) ;
        }

        /// <inheritdoc/>
        public override T_DWG_Object.MetaClass GetMetaClass(
        )
        {
            return T_DWG_Object_EndBlk.MetaClass.Instance ;
        }


        /// <inheritdoc/>
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_isGraphic">if true than contain a graphic
        /// object, otherwise false</param>
        public T_DWG_Object_EndBlk(
            bool _isGraphic
        )
            :base( _isGraphic )
        {}

    #region MetaClass

        [ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
        /// <summary>
        /// Meta object for T_DWG_Object_EndBlk.
        /// </summary>
        public new class MetaClass : T_DWG_Object.MetaClass
        {
            internal static readonly MetaClass fInstance ;
            
            /// <inheritdoc/>
            public MetaClass(
            )
            {}

            /// <summary>
            /// Instance.
            /// </summary>
            public static new MetaClass Instance
            {
                get
                {
                    return fInstance ;
                }
            }

            /// <inheritdoc/>
            public override Type ActualType
            {
                get
                {
                    return typeof( T_DWG_Object_EndBlk ) ;
                }
            }
            /// <inheritdoc/>
            public override Object @new(
                bool _isGraphic
            )
            {
                return new T_DWG_Object_EndBlk( _isGraphic ) ;
            }
            static MetaClass(
            )
            {
                
                fInstance = new MetaClass() ;
            }
        }

    #endregion MetaClass
    }

    [ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
    /// <summary>
    /// DWG BlockControl class.
    /// </summary>
    internal unsafe class T_DWG_Object_BlockControl : T_DWG_Object
    {
        /// <summary>
        /// Set from a handle value, not from a counter, even though it holds a count by name.
        /// </summary>
        private uint numEntries ;
        /// <summary>
        /// Handles of the block headers in the table, with one entry per item counted by the BS
        /// size read earlier.
        /// </summary>
        private uint [] headers ;
        private uint nullBlkCtrl ;
        private uint paperSpaceBlkCtrl;

        /// <inheritdoc/>
        public override void ReadObject(
             ref T_DWG_Bits _data
        )
        {
            // Reusable handle buffer; each `bit_read_H` overwrites `handler.value`, so a value
            // must be copied out before the next read.
            uint size;
            T_DWG_Handler handler = new T_DWG_Handler() ;
            readObjectHeader( ref _data  ) ;
            // Stored in the base-class field, so the reactor loop below knows how many handles to
            // skip.
            numReactors = ( int )bit_read_BL( ref _data ) ;
            // Number of header handles that come later in the stream; it also sets the length of
            // `headers`.
            size = bit_read_BS( ref _data ) ;
            bit_read_H( ref _data, ref handler ) ;
            numEntries = handler.value ;
            // Reactor handles are read only to move past them and are not kept; with zero reactors
            // the bound is -1 and the loop does not run.
            for ( int r = 0 ; r <= numReactors - 1 ; ++r )
            {
                bit_read_H( ref _data, ref handler ) ;
            }
            // The extension dictionary handle comes right after the reactors and is stored in the
            // base-class field.
            bit_read_H( ref _data, ref handler ) ;
            xDicObjHandle = handler.value ;

            // Resizes `headers` to exactly `size` entries before they are filled.
            __Global.SetLength( ref headers, ( int )size  ) ;

            // `size` is unsigned, so with size 0 the bound `size - 1` would wrap to 4294967295 and
            // the loop would run over an empty array; this guard stops that.
            if ( size > 0 )
            {
                for ( int i = 0 ; i <= size - 1 ; ++i )
                {
                    bit_read_H( ref _data, ref handler ) ;
                    headers[ i ] = handler.value;
                }
            }

            // The two handles after the header list are read in this order: first the null-block
            // handle, then the paper-space one.
            bit_read_H( ref _data, ref handler ) ;
            nullBlkCtrl = handler.value ;
            bit_read_H( ref _data, ref handler ) ;
            paperSpaceBlkCtrl = handler.value ;
        }

        /// <inheritdoc/>
        public override T_DWG_Object.MetaClass GetMetaClass(
        )
        {
            return T_DWG_Object_BlockControl.MetaClass.Instance ;
        }


        /// <inheritdoc/>
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_isGraphic">if true than contain a graphic
        /// object, otherwise false</param>
        public T_DWG_Object_BlockControl(
            bool _isGraphic
        )
            :base( _isGraphic )
        {}

    #region MetaClass

        [ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
        /// <summary>
        /// Meta object for T_DWG_Object_BlockControl.
        /// </summary>
        public new class MetaClass : T_DWG_Object.MetaClass
        {
            internal static readonly MetaClass fInstance ;
            
            /// <inheritdoc/>
            public MetaClass(
            )
            {}

            /// <summary>
            /// Instance.
            /// </summary>
            public static new MetaClass Instance
            {
                get
                {
                    return fInstance ;
                }
            }

            /// <inheritdoc/>
            public override Type ActualType
            {
                get
                {
                    return typeof( T_DWG_Object_BlockControl ) ;
                }
            }
            /// <inheritdoc/>
            public override Object @new(
                bool _isGraphic
            )
            {
                return new T_DWG_Object_BlockControl( _isGraphic ) ;
            }
            static MetaClass(
            )
            {
                
                fInstance = new MetaClass() ;
            }
        }

    #endregion MetaClass
    }

    [ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
    /// <summary>
    /// DWG BlockHeader class.
    /// </summary>
    internal unsafe class T_DWG_Object_BlockHeader : T_DWG_Object
    {
        /// <summary>
        /// Name.
        /// </summary>
        internal string name ;

        /// <summary>
        /// flag64.
        /// </summary>
        internal bool flag64 ;

        /// <summary>
        /// xRefPlus.
        /// </summary>
        internal int xRefPlus ;

        /// <summary>
        /// xdep.
        /// </summary>
        internal bool xdep ;

        /// <summary>
        /// anonymous.
        /// </summary>
        internal bool anonymous ;

        /// <summary>
        /// hasAttrs.
        /// </summary>
        internal bool hasAttrs ;

        /// <summary>
        /// blkIsXRef.
        /// </summary>
        internal bool blkIsXRef ;

        /// <summary>
        /// xRefOverLaid.
        /// </summary>
        internal bool xRefOverLaid ;

        /// <summary>
        /// loaded.
        /// </summary>
        internal bool loaded ;

        /// <summary>
        /// basePoint.
        /// </summary>
        internal DRAROVEL_Point3D basePoint ;

        /// <summary>
        /// xRefPName.
        /// </summary>
        internal string xRefPName ;

        /// <summary>
        /// blockDesc.
        /// </summary>
        internal string blockDesc ;

        /// <summary>
        /// previewData.
        /// </summary>
        internal int previewData ;

        /// <summary>
        /// blockControlHandle.
        /// </summary>
        internal int blockControlHandle ;

        /// <summary>
        /// nullHandle.
        /// </summary>
        internal int nullHandle ;

        /// <summary>
        /// blockEntityHandle.
        /// </summary>
        internal int blockEntityHandle ;

        /// <summary>
        /// firstEntityHandle.
        /// </summary>
        internal int firstEntityHandle ;

        /// <summary>
        /// lastEntityHandle.
        /// </summary>
        internal int lastEntityHandle ;

        /// <summary>
        /// endBlkEntityHandle.
        /// </summary>
        internal int endBlkEntityHandle ;

        /// <summary>
        /// insertCount.
        /// </summary>
        internal int insertCount ;

        /// <summary>
        /// insertHandles.
        /// </summary>
        internal uint [] insertHandles ;

        /// <summary>
        /// layoutHandle.
        /// </summary>
        internal uint layoutHandle ;

        /// <inheritdoc/>
        public override void ReadObject(
            ref T_DWG_Bits _data
        )
        {
            int i                         ;
            byte v                        ;
            T_DWG_Handler handler = new T_DWG_Handler() ;

            // Common header first; every later field sits at a fixed position after it.
            readObjectHeader( ref _data            ) ;
            // The reactor count is kept in the base-class field and used again further down to
            // skip that many handles.
            numReactors     = (int)bit_read_BL( ref _data ) ;
            name            = bit_read_T( ref _data  ) ;
            // Each flag is one bit and is true only when the read returns 1.
            flag64          = bit_read_B( ref _data  ) == 1 ;
            xRefPlus        = (int)bit_read_BS( ref _data ) ;
            xdep            = bit_read_B( ref _data  ) == 1 ;
            anonymous       = bit_read_B( ref _data  ) == 1 ;
            hasAttrs        = bit_read_B( ref _data  ) == 1 ;
            blkIsXRef       = bit_read_B( ref _data  ) == 1 ;
            xRefOverLaid    = bit_read_B( ref _data  ) == 1 ;
            loaded          = bit_read_B( ref _data  ) == 1 ;
            // The base point is read as three bit-doubles in X, Y, Z order.
            basePoint.X     = bit_read_BD( ref _data  ) ;
            basePoint.Y     = bit_read_BD( ref _data  ) ;
            basePoint.Z     = bit_read_BD( ref _data  ) ;
            xRefPName       = bit_read_T( ref _data  ) ;

            // The insert count is not stored as a number. It comes from a run of nonzero bytes
            // that ends with a zero byte, and each nonzero byte adds one. Example: bytes 1, 1, 1,
            // 0 give insertCount 3, so three insert handles are read near the end.
            insertCount = 0 ;

            while ( true )
            {
                // The terminating zero byte is consumed too, so the description text starts right
                // after it.
                v = bit_read_RC( ref _data ) ;
                if ( v == 0 )
                    break ;
                insertCount++ ;
            }

            blockDesc = bit_read_T( ref _data  ) ;
            // Byte length of the preview image that follows.
            previewData = (int)bit_read_BL( ref _data ) ;

            // Preview bytes are read only to move past them. Example: previewData 12 skips 12
            // bytes; 0 or less skips nothing.
            for( i = 0; i <= previewData - 1; i++ )
            {
                bit_read_RC( ref _data  ) ;
            }

            // Handle section: the control handle, then one handle per reactor (skipped), then the
            // extension dictionary, null and block-entity handles.
            bit_read_H( ref _data, ref handler ) ;
            blockControlHandle = (int)handler.value ;
            for( i = 0; i <= numReactors - 1; i++ )
            {
                bit_read_H( ref _data, ref handler ) ;
            }
            bit_read_H( ref _data, ref handler ) ;
            xDicObjHandle = handler.value ;
            bit_read_H( ref _data, ref handler ) ;
            nullHandle = (int)handler.value ;
            bit_read_H( ref _data, ref handler ) ;
            blockEntityHandle = (int)handler.value ;

            // First and last entity handles are present only when the block is neither an xref nor
            // an overlaid xref; otherwise both fields keep their earlier values.
            if ( !( blkIsXRef || xRefOverLaid ) )
            {
                bit_read_H( ref _data, ref handler ) ;
                firstEntityHandle = (int)handler.value ;
                bit_read_H( ref _data, ref handler ) ;
                lastEntityHandle = (int)handler.value ;
            }

            bit_read_H( ref _data, ref handler ) ;
            endBlkEntityHandle = (int)handler.value ;

            // Sized from the byte run counted above, so one handle is read for each nonzero byte
            // seen there.
            __Global.SetLength( ref insertHandles, insertCount  ) ;

            for( i = 0; i <= insertCount - 1; i++ )
            {
                bit_read_H( ref _data, ref handler ) ;
                insertHandles[i] = handler.value ;
            }

            // The layout handle is the last field read for a block header.
            bit_read_H( ref _data, ref handler ) ;
            layoutHandle = handler.value ;
        }


        /// <inheritdoc/>
        public override T_DWG_Object.MetaClass GetMetaClass(
        )
        {
            return T_DWG_Object_BlockHeader.MetaClass.Instance ;
        }


        /// <inheritdoc/>
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_isGraphic">if true than contain a graphic
        /// object, otherwise false</param>
        public T_DWG_Object_BlockHeader(
            bool _isGraphic
        )
            :base( _isGraphic )
        {}

    #region MetaClass

        [ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
        /// <summary>
        /// Meta object for T_DWG_Object_BlockHeader.
        /// </summary>
        public new class MetaClass : T_DWG_Object.MetaClass
        {
            internal static readonly MetaClass fInstance ;
            
            /// <inheritdoc/>
            public MetaClass(
            )
            {}

            /// <summary>
            /// Instance.
            /// </summary>
            public static new MetaClass Instance
            {
                get
                {
                    return fInstance ;
                }
            }

            /// <inheritdoc/>
            public override Type ActualType
            {
                get
                {
                    return typeof( T_DWG_Object_BlockHeader ) ;
                }
            }
            /// <inheritdoc/>
            public override Object @new(
                bool _isGraphic
            )
            {
                return new T_DWG_Object_BlockHeader( _isGraphic ) ;
            }
            /// <summary>
            /// Runs once per type, giving the single meta object returned by `Instance` and
            /// `GetMetaClass`.
            /// </summary>
            static MetaClass(
            )
            {
                
                fInstance = new MetaClass() ;
            }
        }

    #endregion MetaClass
    }
}
