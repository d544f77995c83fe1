/*
 * Reads four kinds of DWG objects from a shared bit-stream reader: dictionaries, layer table
 * records, layouts and TDWG_ShapeFile records. Each class overrides ReadObject. It pulls its data
 * fields from rdr in a fixed order, skipping some of them by file-version checks. It then calls
 * seekToHandles and reads its handle references, reactors and extension dictionary handle. Every
 * read advances rdr, so the order of reads in each ReadObject must match the stream exactly. Each
 * type has a nested MetaClass singleton that reports the concrete Type and builds new instances
 * from a TDWG_ObjectSuperType, and GetMetaClass hands that singleton out.
 */
using System;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
    // AcDbDictionary
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    internal class TDWG_Dictionary : TDWG_Object
    {
        /// <summary>
        /// Entry count, read right after the header; it sizes both the text and itemHandles
        /// vectors.
        /// </summary>
        internal UInt32 numItems; 
        internal SByte unknownR14; 
        internal UInt32 cloning; 
        internal SByte hardOwner;
        internal String[] text;
        internal TDWG_ObjectRef parentHandle;
        internal TDWG_ObjectRef[] itemHandles;

       /// <summary>
       /// Reads the header, the entry count, the version-dependent bytes and the entry names, then
       /// jumps to the handle section for parent, reactors, extension dictionary and the per-entry
       /// handles.
       /// </summary>
       public override void ReadObject()
        {
            TDWG_Dictionary THIS = this;
            THIS.readObjectHeader();
            rdr.fldBL(ref numItems); 
            // unknownR14 is read only when rdr.version(1014u) holds, and cloning and hardOwner
            // only when rdr.since(1015u) holds; otherwise they keep their default 0.
            if (rdr.version(1014u))
                rdr.fldRC(ref unknownR14);
            if (rdr.since(1015u))
            { 
                rdr.fldBS(ref cloning);
                rdr.fldRC(ref hardOwner);
            }
            // Names are read with the same numItems that later sizes itemHandles, so a count of 3
            // yields three names and three handles that line up by index.
            THIS.readVectorTV(ref text, numItems);
            // Every handle read below must come after this jump and in this order, or later
            // handles are taken from the wrong bits.
            THIS.seekToHandles();
            rdr.fldH(ref parentHandle, 4);
            THIS.readReactors(4);
            THIS.readXDicObjHandle(3);
            THIS.readVectorHandle(ref itemHandles, numItems, 2);
        }

        public override TDWG_Object.MetaClass GetMetaClass()
        {
            return TDWG_Dictionary.MetaClass.fInstance;
        }

        public TDWG_Dictionary( TDWG_ObjectSuperType _superType ) : base(_superType)
        {
        }
        // MetaClass
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
        public class MetaClass : TDWG_Object.MetaClass
        {
            /// <summary>
            /// Created once when the type is initialised; Instance and GetMetaClass both return
            /// this same object.
            /// </summary>
            internal static readonly TDWG_Dictionary.MetaClass fInstance = new TDWG_Dictionary.MetaClass();

            public MetaClass() { } 

            public static TDWG_Dictionary.MetaClass Instance {
                get { return fInstance; } 
            }
            public override Type ActualType {
                get { return typeof(TDWG_Dictionary); }
            }
            /// <summary>
            /// Factory that lets a caller holding only the MetaClass create a TDWG_Dictionary for
            /// the given super type.
            /// </summary>
            public override Object @new( TDWG_ObjectSuperType _superType )
            {
                return new TDWG_Dictionary(_superType);
            }
        }
    }

    // AcDbLayerTableRecord
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    internal class TDWG_Layer : TDWG_Object
    {
        internal String name;
        internal byte flag64; 
        internal UInt32 xRefPlus; 
        internal byte xdep; 
        internal byte frozen; 
        internal byte on_; 
        internal byte frozenInNew; 
        internal byte locked; 
        /// <summary>
        /// Combined state bits, read only when rdr.since(1015u) holds; the four bytes below are
        /// derived from it.
        /// </summary>
        internal UInt32 flags;
        internal TDWG_ObjectRef controlHandle; 
        internal TDWG_ObjectRef nullHandle; 
        internal TDWG_ObjectRef plotStyleHandle; 
        internal TDWG_ObjectRef lineTypeHandle;

       /// <summary>
       /// Reads name and flags, then version-specific state, then color, then handles: control,
       /// reactors, extension dictionary, null, plot style, material and line type.
       /// </summary>
       public override void ReadObject()
        {
            TDWG_Layer THIS = this;
            THIS.readObjectHeader();
            rdr.fldTV(ref name);
            rdr.fldB(ref flag64);
            // xRefPlus is present only while rdr.pre(1021u) holds; later streams go straight to
            // xdep.
            if (rdr.pre(1021u))
                rdr.fldBS(ref xRefPlus);
            rdr.fldB(ref xdep);
            // When rdr.versions(1012u, 1014u) holds, the four states come as separate bits; when
            // rdr.since(1015u) holds, they come from flags instead.
            if (rdr.versions(1012u, 1014u))
            {
                rdr.fldB(ref frozen); 
                rdr.fldB(ref on_);
                rdr.fldB(ref frozenInNew);
                rdr.fldB(ref locked); 
            }
            if (rdr.since(1015u))
            {
                rdr.fldBS(ref flags); 
                // Each mask keeps its bit value rather than 1, so only zero versus nonzero is
                // meaningful. For example, flags = 10 gives frozen 0, on_ 2, frozenInNew 0 and
                // locked 8.
                frozen = (byte)(flags & 1);
                on_ = (byte)(flags & 2);
                frozenInNew = (byte)(flags & 4);
                locked = (byte)(flags & 8); 
            }
            // Stored in the inherited color field and read before the jump to the handle section.
            rdr.fldCMC(ref color);
            THIS.seekToHandles();
            rdr.fldH(ref controlHandle, 4);
            THIS.readReactors(4);
            THIS.readXDicObjHandle(3);
            rdr.fldH(ref nullHandle, 5);
            // plotStyleHandle is read only when rdr.since(1015u) holds and material only when
            // rdr.since(1021u) holds; lineTypeHandle is always the last handle.
            if (rdr.since(1015u))
                rdr.fldH(ref plotStyleHandle, 5);
            if (rdr.since(1021u))
                rdr.fldH(ref material, -1);
            rdr.fldH(ref lineTypeHandle, 5);
        }

        public override TDWG_Object.MetaClass GetMetaClass()
        {
            return TDWG_Layer.MetaClass.fInstance;
        }

        public TDWG_Layer( TDWG_ObjectSuperType _superType ) : base(_superType)
        {
        }
        // MetaClass
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
        public class MetaClass : TDWG_Object.MetaClass
        {
            internal static readonly TDWG_Layer.MetaClass fInstance = new TDWG_Layer.MetaClass();

            public MetaClass() { } 

            public static TDWG_Layer.MetaClass Instance {
                get { return fInstance; } 
            }
            public override Type ActualType {
                get { return typeof(TDWG_Layer); }
            }
            public override Object @new( TDWG_ObjectSuperType _superType )
            {
                return new TDWG_Layer(_superType);
            }
        }
    }

    // AcDbLayout            
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    internal class TDWG_Layout : TDWG_Object
    {
#pragma warning disable 169
        internal String page_setup_name;
        internal String printer_or_config;
        internal UInt32 plot_layout_flags;
        internal double left_margin;
        internal double bottom_margin;
        internal double right_margin;
        internal double top_margin;
        internal double paper_width;
        internal double paper_height;
        internal String paper_size;
        internal TDWG_2D plot_origin;
        internal UInt32 paper_units;
        internal UInt32 plot_rotation;
        internal UInt32 plot_type;
        internal TDWG_2D window_min;
        internal TDWG_2D window_max;
        internal String plot_view_name;
        internal double real_world_units;
        internal double drawing_units;
        internal String current_style_sheet;
        internal UInt32 scale_type;
        internal double scale_factor;
        internal TDWG_2D paper_image_origin;
        internal UInt32 shade_plot_mode;
        internal UInt32 shade_plot_res_level;
        internal UInt32 shade_plot_custom_dpi;
        internal String layout_name;
        internal UInt32 tab_order;
        internal UInt32 flags;
        internal TDWG_3D ucs_origin;
        internal TDWG_2D minimum_limits;
        internal TDWG_2D maximum_limits;
        internal TDWG_3D ins_point;
        internal TDWG_3D ucs_x_axis;
        internal TDWG_3D ucs_y_axis;
        internal double elevation;
        internal UInt32 orthoview_type;
        internal TDWG_3D extent_min;
        internal TDWG_3D extent_max;
        internal UInt32 viewport_count;

        internal TDWG_ObjectRef plot_view_handle;
        internal TDWG_ObjectRef visual_style_handle;
        internal TDWG_ObjectRef assoc_paperspace_block_hdl;
        internal TDWG_ObjectRef last_active_viewport_handle;
        internal TDWG_ObjectRef base_ucs_handle;
        internal TDWG_ObjectRef named_ucs_handle;
        internal TDWG_ObjectRef[] viewport_handles;
#pragma warning restore 169

       /// <summary>
       /// Reads the page setup and plot settings, then the layout name, UCS, limits and extents,
       /// then the handles; several fields are present only from certain versions.
       /// </summary>
       public override void ReadObject()
        { 
            TDWG_Layout THIS = this;
            THIS.readObjectHeader();
            rdr.fldTV(ref page_setup_name);
            rdr.fldTV(ref printer_or_config);
            rdr.fldBS(ref plot_layout_flags);
            rdr.fldBD(ref left_margin);
            rdr.fldBD(ref bottom_margin); 
            rdr.fldBD(ref right_margin);
            rdr.fldBD(ref top_margin);
            rdr.fldBD(ref paper_width);
            rdr.fldBD(ref paper_height);
            rdr.fldTV(ref paper_size);
            rdr.fld2BD(ref plot_origin);
            rdr.fldBS(ref paper_units);
            rdr.fldBS(ref plot_rotation);
            rdr.fldBS(ref plot_type);
            rdr.fld2BD(ref window_min);
            rdr.fld2BD(ref window_max);
            // plot_view_name is read only when rdr.versions(1012u, 1015u) holds; newer streams
            // skip it here and, once rdr.since(1018u) holds, carry plot_view_handle in the handle
            // section.
            if (rdr.versions(1012u, 1015u))
                rdr.fldTV(ref plot_view_name);
            rdr.fldBD(ref real_world_units);
            rdr.fldBD(ref drawing_units);
            rdr.fldTV(ref current_style_sheet);
            rdr.fldBS(ref scale_type);
            rdr.fldBD(ref scale_factor);
            rdr.fld2BD(ref paper_image_origin);
            // The three shade plot values exist only when rdr.since(1018u) holds; before that they
            // stay 0.
            if (rdr.since(1018u))
            {
                rdr.fldBS(ref shade_plot_mode);
                rdr.fldBS(ref shade_plot_res_level);
                rdr.fldBS(ref shade_plot_custom_dpi); 
            }
            rdr.fldTV(ref layout_name);
            rdr.fldBS(ref tab_order);
            rdr.fldBS(ref flags);
            rdr.fld3BD(ref ucs_origin);
            // The limits use fld2RD while the other 2D points use fld2BD; each call must match how
            // the field is encoded, or the following reads go off track.
            rdr.fld2RD(ref minimum_limits);
            rdr.fld2RD(ref maximum_limits);
            rdr.fld3BD(ref ins_point);
            rdr.fld3BD(ref ucs_x_axis);
            rdr.fld3BD(ref ucs_y_axis);
            rdr.fldBD(ref elevation);
            rdr.fldBS(ref orthoview_type);
            rdr.fld3BD(ref extent_min);
            rdr.fld3BD(ref extent_max);
            // viewport_count is gated by the same rdr.since(1018u) check as the viewport_handles
            // read, so the count and the vector are always both present or both absent.
            if (rdr.since(1018u))
                rdr.fldBL(ref viewport_count);
            THIS.seekToHandles();
            // The first handle is stored in the inherited subEntityHandle rather than a field of
            // this class.
            rdr.fldH(ref subEntityHandle, 4);
            THIS.readReactors(4);
            THIS.readXDicObjHandle(3);
            if (rdr.since(1018u))
                rdr.fldH(ref plot_view_handle, -1);

            if (rdr.since(1021u))
                rdr.fldH(ref visual_style_handle, -1);
            // These four handles are read in every version, in this fixed order, with code -1.
            rdr.fldH(ref assoc_paperspace_block_hdl, -1);
            rdr.fldH(ref last_active_viewport_handle, -1);
            rdr.fldH(ref base_ucs_handle, -1);
            rdr.fldH(ref named_ucs_handle, -1);
            if (rdr.since(1018u))
                THIS.readVectorHandle(ref viewport_handles, viewport_count, -1);
        }

        public override TDWG_Object.MetaClass GetMetaClass()
        {
            return TDWG_Layout.MetaClass.fInstance;
        }

        public TDWG_Layout( TDWG_ObjectSuperType _superType ) : base(_superType)
        {
        }
        // MetaClass
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
        public class MetaClass : TDWG_Object.MetaClass
        {
            internal static readonly TDWG_Layout.MetaClass fInstance = new TDWG_Layout.MetaClass();

            public MetaClass() { } 
            public static TDWG_Layout.MetaClass Instance {
                get { return fInstance; } 
            }
            public override Type ActualType {
                get { return typeof(TDWG_Layout); }
            }
            public override Object @new( TDWG_ObjectSuperType _superType )
            {
                return new TDWG_Layout(_superType);
            }
        }
    } 

#pragma warning disable 169
    /// <summary>
    /// Record holding a name, a vertical flag, a shape-file flag, text sizing values and two font
    /// names; its leading fields follow the same name, flag64, xRefPlus and xdep order as
    /// TDWG_Layer.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
    internal class TDWG_ShapeFile : TDWG_Object
    {
        String name;
        byte flag64;
        UInt32 xRefPlus;
        byte xdep;
        byte vertical;
        byte isShapeFile;
        double fixedHeight;
        double widthFactor;
        double obliqueAngle;
        sbyte generation;
        double lastHeight;
        String fontName;
        String bigFontName;
 
        TDWG_ObjectRef controlHandle;
        TDWG_ObjectRef nullHandle;
#pragma warning restore 169

       /// <summary>
       /// Reads every data field unconditionally except xRefPlus, then reads control handle,
       /// reactors, extension dictionary handle and nullHandle from the handle section.
       /// </summary>
       public override void ReadObject()
        {
            TDWG_ShapeFile THIS = this;
            THIS.readObjectHeader();
            rdr.fldTV(ref name);
            rdr.fldB(ref flag64);
            if (rdr.pre(1021u))
                rdr.fldBS(ref xRefPlus);
            rdr.fldB(ref xdep);
            rdr.fldB(ref vertical);
            rdr.fldB(ref isShapeFile);
            rdr.fldBD(ref fixedHeight);
            rdr.fldBD(ref widthFactor);
            rdr.fldBD(ref obliqueAngle);
            // generation is read with fldRC into an sbyte, the same way as unknownR14 in
            // TDWG_Dictionary.
            rdr.fldRC(ref generation);
            rdr.fldBD(ref lastHeight);
            rdr.fldTV(ref fontName);
            rdr.fldTV(ref bigFontName);
            THIS.seekToHandles();
            rdr.fldH(ref controlHandle, 4);
            THIS.readReactors(4);
            THIS.readXDicObjHandle(3);
            rdr.fldH(ref nullHandle, 5);
        }

        public override TDWG_Object.MetaClass GetMetaClass()
        {
            return TDWG_ShapeFile.MetaClass.fInstance;
        }

        public TDWG_ShapeFile( TDWG_ObjectSuperType _superType ) : base(_superType)
        {
        }
        // MetaClass
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
        public class MetaClass : TDWG_Object.MetaClass
        {
            /// <summary>
            /// Shared singleton returned by both Instance and GetMetaClass.
            /// </summary>
            internal static readonly TDWG_ShapeFile.MetaClass fInstance = new TDWG_ShapeFile.MetaClass();

            public MetaClass() { } 
            public static TDWG_ShapeFile.MetaClass Instance {
                get { return fInstance; } 
            }
            public override Type ActualType {
                get { return typeof(TDWG_ShapeFile); }
            }
            /// <summary>
            /// Factory that builds a TDWG_ShapeFile for the given super type without the caller
            /// naming the class.
            /// </summary>
            public override Object @new( TDWG_ObjectSuperType _superType )
            {
                return new TDWG_ShapeFile(_superType);
            }
        }
    }
}
