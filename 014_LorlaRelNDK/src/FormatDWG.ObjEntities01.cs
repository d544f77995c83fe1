/*
 * Reads three DWG entity kinds from an object stream: a single block insert, a repeated insert
 * with column and row counts and spacings, and an entity with no data of its own. Each ReadObject
 * reads the common header, then its own fields, then the common tail, then object handles. Every
 * read must follow the stream order, or every later field is misread. TDWG_Insert and TDWG_MInsert
 * share the same scale decoding and the same attribute rules. Each class has a singleton MetaClass
 * that gives its type and a factory building it from a super type.
 */
using System;
using System.Runtime.InteropServices;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class TDWG_Insert : TDWG_Object
    {
        /// <summary>
        /// Filled by ReadObject. The owned count and the attribute handles are set only when
        /// hasAttr is non-zero and the matching version check holds.
        /// </summary>
        internal TDWG_3D insertionPoint ;
        internal TDWG_3D scale;
        internal Byte flags; 
        internal double rotation ;
        internal TDWG_3D extrusion ;
        internal TDWG_ObjectRef blockHeaderHandle ;
        internal TDWG_ObjectRef firstAttribHandle ;
        internal TDWG_ObjectRef lastAttribHandle ;
        internal TDWG_ObjectRef seqendHandle ;
        internal UInt32 owned_obj_count;
        internal TDWG_ObjectRef[] attrib_handles;
        internal Byte hasAttr ;

        public override void ReadObject()
        {
            TDWG_Insert cl = this;
            cl.readObjectHeader() ;

            rdr.fld3BD( ref insertionPoint);

            // When rdr.versions(1012u, 1014u) holds, the scale is three plain 3BD values. When
            // rdr.since(1015u) holds, it uses the flag-driven encoding below instead.
            if( rdr.versions(1012u, 1014u)) {
             
                rdr.fld3BD( ref scale );
            }
            if (rdr.since(1015u))
            {
                rdr.fldBB(ref flags);
                // With flags 3 no scale data is stored, giving 1, 1, 1. With flags 1, x is fixed
                // at 1 and y and z are read with 1.0 as the default argument.
                if (flags == 3) {
                    scale.x = 1.0;
                    scale.y = 1.0;
                    scale.z = 1.0;
                } else if (flags == 1) { 
                    
                    scale.x = 1.0;
                    rdr.fldDD( ref scale.y, 1.0 ) ;
                    rdr.fldDD( ref scale.z, 1.0 ) ;
                } else if (flags == 2) {
                    // With flags 2 one value is read and copied to all three axes; for example, a
                    // read of 2.5 gives 2.5, 2.5, 2.5.
                    rdr.fldRD(ref scale.x);
                    scale.y = scale.x ;
                    scale.z = scale.x;
                } else {
                    // Any other flag value, including 0, reads x and then reads y and z with
                    // scale.x as their default argument.
                    rdr.fldRD( ref scale.x ) ;
                    rdr.fldDD( ref scale.y, scale.x ) ;
                    rdr.fldDD( ref scale.z, scale.x ) ;
                }

            }
            rdr.fldBD(ref rotation ) ; 
            rdr.fld3BD( ref extrusion ) ;
            // A zero hasAttr skips the owned count and every attribute and closing handle read
            // below.
            rdr.fldB(ref hasAttr) ;             
           
            if (rdr.since( 1018u )) {

                if (hasAttr != 0) { 
                
                    // owned_obj_count later sets the element count for readVectorHandle. That call
                    // runs under the same two conditions, so the count is always read before it is
                    // used.
                    rdr.fldBL(ref owned_obj_count );
                }
            }
            cl.readObjectTail();
            // The block header handle is read for every version, with code 5, straight after the
            // tail.
            rdr.fldH( ref blockHeaderHandle, 5 );

            // When rdr.versions(1012u, 1015u) holds and attributes exist, only the first and last
            // attribute handles are stored. When rdr.since(1018u) holds, the full list of owned
            // handles is read instead.
            if (rdr.versions( 1012u, 1015u )) {
                if (hasAttr != 0) { 
                    
                    rdr.fldH(ref firstAttribHandle, 4);
                    rdr.fldH(ref lastAttribHandle, 4);
                }
            }

            if (rdr.since( 1018u )) { 
              
                if( hasAttr != 0) 
                  cl.readVectorHandle(ref attrib_handles, owned_obj_count, 4);
            }
            // The closing handle, code 3, is read for any version whenever hasAttr is non-zero,
            // and it comes after the attribute handles.
            if (hasAttr != 0) { 
                
                rdr.fldH(ref seqendHandle, 3);
            }
        }


        public override TDWG_Object.MetaClass GetMetaClass() {
            return TDWG_Insert.MetaClass.fInstance;
        }

        public TDWG_Insert( TDWG_ObjectSuperType _superType ) : base(_superType) {
           
        }


        //! <MetaClass>
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        public new class MetaClass : TDWG_Object.MetaClass
        {
            internal static readonly TDWG_Insert.MetaClass fInstance =new TDWG_Insert.MetaClass() ;
            // constructor 
            public MetaClass() {}
            public static TDWG_Insert.MetaClass Instance{ get { return fInstance ; } }
            public override Type ActualType { get { return typeof(LorlaRel.NDK.TDWG_Insert) ; } }
            public override object @new( TDWG_ObjectSuperType _superType) { return new TDWG_Insert(_superType) ;  } //new
        }
 
        //! </MetaClass>
    }

    /// <summary>
    /// Reads the same fields as TDWG_Insert, in the same order and under the same version and
    /// hasAttr rules, plus four grid fields.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class TDWG_MInsert : TDWG_Object
    {

        internal TDWG_3D insertionPoint;
        internal TDWG_3D scale;
        internal Byte flags;
        internal double rotation;
        internal TDWG_3D extrusion;
        internal TDWG_ObjectRef blockHeaderHandle;
        internal TDWG_ObjectRef firstAttribHandle;
        internal TDWG_ObjectRef lastAttribHandle;
        internal TDWG_ObjectRef seqendHandle;
        internal UInt32 owned_obj_count;
        internal TDWG_ObjectRef[] attrib_handles;
        internal byte hasAttr ;
        /// <summary>
        /// The column and row counts are read as BS values into uint fields, and the spacings as BD
        /// values.
        /// </summary>
        internal UInt32 numcols ;
        internal UInt32 numrows ;
        internal double col_spacing ;
        internal double row_spacing ;

        public override void ReadObject()
        {
            TDWG_MInsert cl = this;
            cl.readObjectHeader();

            rdr.fld3BD(ref insertionPoint);

            if (rdr.versions(1012u, 1014u))
            {
                rdr.fld3BD( ref scale );
            }
            if (rdr.since(1015u))
            {
                rdr.fldBB(ref flags);
                // Same scale decoding as TDWG_Insert: 3 gives 1, 1, 1 with no read, 1 keeps x at
                // 1, and 2 copies one read value. Any other value reads x, then y and z with x as
                // their default.
                if (flags == 3)
                {
                    scale.x = 1.0;
                    scale.y = 1.0;
                    scale.z = 1.0;
                }
                else if (flags == 1)
                {

                    scale.x = 1.0;
                    rdr.fldDD( ref scale.y, 1.0 ) ;
                    rdr.fldDD(ref scale.z, 1.0);
                }
                else if (flags == 2)
                {
                    rdr.fldRD(ref scale.x);
                    scale.y = scale.x ;
                    scale.z = scale.x;
                }
                else
                {
                    rdr.fldRD( ref scale.x ) ;
                    rdr.fldDD( ref scale.y, scale.x ) ;
                    rdr.fldDD( ref scale.z, scale.x ) ;
                }

            }
            rdr.fldBD(ref rotation);
            rdr.fld3BD(ref extrusion);
            rdr.fldB(ref hasAttr);

            if (rdr.since( 1018u ))
            {

                if (hasAttr != 0)
                {

                    rdr.fldBL(ref owned_obj_count);
                }
            }
            // These four reads sit after the optional owned count and before the tail; moving them
            // would shift every later read.
            rdr.fldBS( ref numcols ) ;
            rdr.fldBS( ref numrows ) ; 
            rdr.fldBD( ref col_spacing ) ;
            rdr.fldBD( ref row_spacing ) ;
            cl.readObjectTail();
            rdr.fldH( ref blockHeaderHandle, 5 );

            if (rdr.versions( 1012u, 1015u ))
            {
                if (hasAttr != 0)
                {

                    rdr.fldH(ref firstAttribHandle, 4);
                    rdr.fldH(ref lastAttribHandle, 4);
                }
            }

            if (rdr.since( 1018u ))
            {

                if (hasAttr != 0)
                    cl.readVectorHandle( ref attrib_handles, owned_obj_count, 4 ) ;
            }
            if (hasAttr != 0)
            {

                rdr.fldH( ref seqendHandle, 3);
            }
        }


        public override TDWG_Object.MetaClass GetMetaClass() {
            return TDWG_MInsert.MetaClass.fInstance;
        }

        public TDWG_MInsert( TDWG_ObjectSuperType _superType ) : base(_superType) {
        }

        //! <MetaClass>
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        public new class MetaClass : TDWG_Object.MetaClass
        {
            internal static readonly TDWG_MInsert.MetaClass fInstance =new TDWG_MInsert.MetaClass() ;
            // constructor 
            public MetaClass() {}
            public static TDWG_MInsert.MetaClass Instance{ get { return fInstance ; } }
            public override Type ActualType { get { return typeof(LorlaRel.NDK.TDWG_MInsert) ; } }
            public override object @new( TDWG_ObjectSuperType _superType) { return new TDWG_MInsert( _superType ) ;  } //new
        }
 
        //! </MetaClass>
    }
    
    
    /// <summary>
    /// Carries no data of its own. ReadObject reads only the common header and tail, so nothing may
    /// lie between them in the stream.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class TDWG_Seqend : TDWG_Object
    {
        public override void ReadObject()
        {
            TDWG_Seqend cl = this;
            cl.readObjectHeader() ;
                  
            cl.readObjectTail() ;                
        }
        public override TDWG_Object.MetaClass GetMetaClass() {
            return TDWG_Seqend.MetaClass.fInstance;
        }
        public TDWG_Seqend( TDWG_ObjectSuperType _superType ) : base(_superType) {
            
        }
        //! <MetaClass>
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        public new class MetaClass : TDWG_Object.MetaClass
        {
            internal static readonly TDWG_Seqend.MetaClass fInstance =new TDWG_Seqend.MetaClass() ;
            // constructor 
            public MetaClass() {}
            public static TDWG_Seqend.MetaClass Instance{ get { return fInstance ; } }
            public override Type ActualType { get { return typeof(LorlaRel.NDK.TDWG_Seqend) ; } }
            public override object @new( TDWG_ObjectSuperType _superType) { return new TDWG_Seqend(_superType) ;  } //new
        }
        //! </MetaClass>
    }
}
