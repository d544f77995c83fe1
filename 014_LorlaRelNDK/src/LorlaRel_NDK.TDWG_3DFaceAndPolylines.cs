/*
 * Reads three kinds of DWG drawing entity from the shared reader rdr: a four-corner 3D face, a 2D
 * polyline and a 3D polyline. Each then becomes a shape with Z coordinates. ReadObject fills
 * private fields between readObjectHeader and readObjectTail, picking field layouts by format
 * version. BuildShape later turns those fields into points added to shp between Lock and Unlock,
 * then calls the base BuildShape. Polylines hold only references to vertex objects, so building
 * their shapes needs those vertices to resolve through .obj or rdr.getNextObject. Each class has a
 * nested MetaClass singleton whose @new constructs an instance for a given super type.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.Common;
using System.Threading;
using System.Xml.Serialization;

#pragma warning disable 10169,162,1591,1718,219,3021,414,649,692,168

namespace LorlaRel.NDK
{
		/// <summary>
		/// Face with four corners and a bit mask that hides individual edges; drawn as an outlined
		/// polygon.
		/// </summary>
		[StructLayout( LayoutKind.Auto, CharSet=CharSet.Auto )]
	internal class TDWG_3DFace : TDWG_Object {
		 override public  void ReadObject(){

				if ( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm( 11304 ) ) { return ; }
				readObjectHeader();
				// For versions 1012 to 1014 all four corners are stored as full 3D values, and the
				// edge mask always follows them.
				if( rdr.versions( 1012   , 1014   ) ){
				rdr.fld3BD( ref  corner1 ) ;
				rdr.fld3BD( ref  corner2 ) ;
				rdr.fld3BD( ref  corner3 ) ;
				rdr.fld3BD( ref  corner4 ) ;
				rdr.fldBS( ref invisFlags ) ;
				}
				// From version 1015 on, corner1 is stored raw and every later coordinate is read
				// with the previous corner's matching coordinate as the second argument. For
				// example, corner3.y is read against corner2.y, so the reads must stay in this
				// corner order.
				if( rdr.since( 1015   ) ){
				rdr.fldB( ref noFlagInd ) ;
				rdr.fldB( ref zIsZero ) ;
				rdr.fldRD( ref corner1.x ) ;
				rdr.fldRD( ref corner1.y ) ;
				// A nonzero zIsZero means no z is stored. corner1.z becomes 0, and that 0 then
				// serves as the reference for corner2.z.
				if ( zIsZero != 0 )
						corner1.z = 0   ;
				    else
						rdr.fldRD( ref corner1.z ) ;
				rdr.fldDD( ref corner2.x , corner1.x ) ;
				rdr.fldDD( ref corner2.y , corner1.y ) ;
				rdr.fldDD( ref corner2.z , corner1.z ) ;
				rdr.fldDD( ref corner3.x , corner2.x ) ;
				rdr.fldDD( ref corner3.y , corner2.y ) ;
				rdr.fldDD( ref corner3.z , corner2.z ) ;
				rdr.fldDD( ref corner4.x , corner3.x ) ;
				rdr.fldDD( ref corner4.y , corner3.y ) ;
				rdr.fldDD( ref corner4.z , corner3.z ) ;
				// The edge mask is read only when noFlagInd is 0. Otherwise invisFlags keeps its
				// current value, which is 0 on a fresh instance, so all edges are visible.
				if ( noFlagInd == 0 )
				rdr.fldBS( ref invisFlags ) ;
				}
				readObjectTail();

		}

		 /// <summary>
		 /// Builds one polygon part from the visible edges, adding both endpoints of each visible
		 /// edge in order.
		 /// </summary>
		 override public  void BuildShape(){

				if ( !eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm( 11308 ) ) { return ; }

				createShape(DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_DimensionType.gisDimensionTypeZ);
				// The face has no stored extrusion, so the transform always uses the direction
				// (0,0,1).
				setTransform( __Global.DWG3D(0,0,1)) ;
				shp.Lock(DRAROVEL_Lock.gisLockProjection);
				shp.AddPart() ;
				// Bits 0x01, 0x02, 0x04 and 0x08 hide edges 1–2, 2–3, 3–4 and 4–1. With invisFlags
				// 0x02 the points are c1,c2,c3,c4,c4,c1. With invisFlags 0 all eight endpoints are
				// added, so shared corners repeat.
				if ( ( invisFlags & 0x01) == 0 ) {
					shp.AddPoint3D( transformPtg( corner1 ) ) ;
					shp.AddPoint3D( transformPtg(  corner2 ) ) ;
				}
				if ( ( invisFlags & 0x02) == 0 ) {
					shp.AddPoint3D( transformPtg( corner2 ) ) ;
					shp.AddPoint3D( transformPtg(  corner3 ) ) ;
				}
				if ( ( invisFlags & 0x04) == 0 ) {
					shp.AddPoint3D( transformPtg( corner3 ) ) ;
					shp.AddPoint3D( transformPtg(  corner4 ) ) ;
				}
				if ( ( invisFlags & 0x08) == 0 ) {
					shp.AddPoint3D( transformPtg( corner4 ) ) ;
					shp.AddPoint3D( transformPtg(  corner1 ) ) ;
				}
				shp.Unlock();
				// A clear brush leaves only the outline visible.
				shp.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsClear ;
				base.BuildShape( );
		}

		 override public  TDWG_Object.MetaClass GetMetaClass() {
				 return MetaClass.fInstance ;
		}
		public TDWG_3DFace(TDWG_ObjectSuperType _superType):base(_superType){ 	
		} //ctor
		static TDWG_3DFace() {
if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(System.Convert.ToBase64String(System.Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe(33555913)).Assembly.GetName().GetPublicKeyToken()), "Wle") != "qnEhtKCA4c77VRQrC9aHoZwzAN/UOZJYTSxNV+cypxM=") { while (true) { eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb(); } }		
		}

		[StructLayout( LayoutKind.Auto, CharSet=CharSet.Auto )]
		new public class MetaClass : TDWG_Object.MetaClass {

			internal static readonly MetaClass fInstance;

			public MetaClass(){ 	
			} //ctor
			new public static MetaClass Instance { get { return fInstance;  } }

			override public System.Type ActualType { get { return typeof( TDWG_3DFace ); } }
			static MetaClass() {
if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(System.Convert.ToBase64String(System.Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe(33555914)).Assembly.GetName().GetPublicKeyToken()), "Wme") != "FGJnd6LjYGN1ssVT8aFr/mg9zVp4Q4lMC6Td86emIdI=") { while (true) { eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb(); } }				
				fInstance = new MetaClass();
			}
			public override object @new(  TDWG_ObjectSuperType _superType) { return new TDWG_3DFace(_superType); }
		};

#region private routines

		/// <summary>
		/// noFlagInd and zIsZero are filled only by the version 1015+ layout.
		/// </summary>
		private Byte           noFlagInd ;
		private Byte           zIsZero ;
		private TDWG_3D       corner1 ;
		private TDWG_3D        corner2 ;
		private TDWG_3D        corner3 ;
		private TDWG_3D       corner4 ;
		private UInt32         invisFlags ;


#endregion

   } // TDWG_3DFace 
		/// <summary>
		/// Flat polyline whose vertices are separate objects; elevation supplies z in the
		/// linked-vertex paths.
		/// </summary>
		[StructLayout( LayoutKind.Auto, CharSet=CharSet.Auto )]
	internal class TDWG_Polyline2D : TDWG_Object {
		 override public  void ReadObject(){

				if ( !eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm( 11312 ) ) { return ; }
				readObjectHeader();
				rdr.fldBS( ref polyFlags ) ;
				rdr.fldBS( ref curveType ) ;
				rdr.fldBD( ref startWidth ) ;
				rdr.fldBD( ref endWidth ) ;
				rdr.fldBT( ref polyThickness ) ;
				rdr.fldBD( ref polyElevation ) ;
				rdr.fldBE( ref polyExtrusion ) ;
				// ownedCount exists only from version 1018. Before that it stays 0, which makes
				// BuildShape walk the linked vertices instead.
				if( rdr.since( 1018   ) ){
				rdr.fldBL( ref ownedCount ) ;
				}
				// Vertex and end-of-sequence handles come after the object tail.
				readObjectTail();
				// Versions 1012 to 1015 store only the first and last vertex handles. Version 1018
				// and later store the full list of ownedCount handles.
				if( rdr.versions( 1012   , 1015   ) ){
				rdr.fldH( ref firstVertex , 4 ) ;
				rdr.fldH( ref lastVertex , 4 ) ;
				}
				if( rdr.since( 1018   ) ){
					readVectorHandle( ref ownedVertices , ownedCount , 4 );
				}
				rdr.fldH( ref seqEnd , 3 ) ;

		}

		 /// <summary>
		 /// Chooses among three ways of collecting vertices, then closes the outline when bit 0x01
		 /// of polyFlags is set.
		 /// </summary>
		 override public  void BuildShape(){

				if ( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm( 11316 ) ) { return ; }

				createShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionTypeZ);
				// Unlike the face and the 3D polyline, this transform uses the stored extrusion.
				setTransform( polyExtrusion ) ;
				shp.Lock(DRAROVEL_Lock.gisLockProjection);
				shp.AddPart();
				// When owned handles exist, each is cast to TDWG_Vertex2D and its point is used as
				// stored.
				if ( ownedCount != 0) {
					for ( int i =0 ; i< ownedCount ; i++ )  {
							{ var _a1 = (TDWG_Vertex2D)ownedVertices[i].obj;
							shp.AddPoint3D(transformPtg(_a1.point));
						}

					}
					// Closing repeats vertex 0, so n owned vertices give n+1 points.
					if ( (polyFlags & 0x01) == 1 ) {
							{ var _a1 = (TDWG_Vertex2D)ownedVertices[0].obj;
							shp.AddPoint3D(transformPtg(_a1.point));
						}

					}
				} else  if (  curveType == 0) {
					// With no owned list and curveType 0, vertices are found by walking forward
					// from firstVertex. Objects that are not TDWG_Vertex2D are skipped, and each
					// point takes polyElevation as its z.
					TDWG_Object _obj = (TDWG_Object)firstVertex.obj;
					while ( _obj !=null) {
						if( _obj is TDWG_Vertex2D) {
							TDWG_Vertex2D _obj_vrt = (TDWG_Vertex2D)_obj;
							shp.AddPoint3D( transformPtg( __Global.DWG3D( _obj_vrt.point.x, _obj_vrt.point.y, polyElevation ) ) ) ;
						}
						_obj = rdr.getNextObject( _obj );
						// The bound is checked after advancing, so the last vertex is still added.
						// The walk stops at the first object whose handle is past lastVertex.
						if ( _obj.handle.value > lastVertex.absoluteRef )
							break;
					}
					if ( (polyFlags & 0x01) == 1 ) {
							{ var _a1 = (TDWG_Vertex2D)firstVertex.obj;
							shp.AddPoint3D(transformPtg(_a1.point));
						}

					}
				} else {
					// With a nonzero curveType, every object in the range is cast to
					// TDWG_Vertex2D. Only those whose flags equal exactly 8 are added.
					TDWG_Object _obj = (TDWG_Object)firstVertex.obj;
					while ( _obj !=null) {
							TDWG_Vertex2D _obj_vrt = (TDWG_Vertex2D)_obj;
						if ( _obj_vrt.flags == 8 )
							shp.AddPoint3D( transformPtg( __Global.DWG3D( _obj_vrt.point.x, _obj_vrt.point.y, polyElevation ) ) ) ;
						_obj = rdr.getNextObject( _obj );
						if ( _obj.handle.value > lastVertex.absoluteRef )
							break;
					}
					// Closing copies the first point already in the shape, so it works even when
					// the first vertex object was filtered out.
					if ( (polyFlags & 0x01) == 1 )
						shp.AddPoint3D( shp.GetFirstPoint3D() ) ;
				}
				shp.Unlock();
				base.BuildShape( );
		}

		 override public  TDWG_Object.MetaClass GetMetaClass() {
				 return MetaClass.fInstance ;
		}
		public TDWG_Polyline2D(TDWG_ObjectSuperType _superType):base(_superType){ 	
		} //ctor
		static TDWG_Polyline2D() {
if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(System.Convert.ToBase64String(System.Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe(33555915)).Assembly.GetName().GetPublicKeyToken()), "Wne") != "Dgx7MaTgxdzcS6QTkAoLRUKRt/cCH2RmXahQCG2j1zc=") { while (true) { eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb(); } }		
		}

		[StructLayout( LayoutKind.Auto, CharSet=CharSet.Auto )]
		new public class MetaClass : TDWG_Object.MetaClass {

			internal static readonly MetaClass fInstance;

			public MetaClass(){ 	
			} //ctor
			new public static MetaClass Instance { get { return fInstance;  } }

			override public System.Type ActualType { get { return typeof( TDWG_Polyline2D ); } }
			static MetaClass() {
if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(System.Convert.ToBase64String(System.Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe(33555916)).Assembly.GetName().GetPublicKeyToken()), "Woe") != "w+6zrjjCX5jmP40adQ1Nwz7VEHGKW6w/8PBXRFwMLSA=") { while (true) { eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb(); } }				
				fInstance = new MetaClass();
			}
			public override object @new(  TDWG_ObjectSuperType _superType) { return new TDWG_Polyline2D(_superType); }
		};

#region private routines

		private UInt32         polyFlags ;
		private UInt32         curveType ;
		private Double       startWidth ;
		private Double       endWidth ;
		private Double       polyThickness ;
		private Double       polyElevation ;
		private TDWG_3D       polyExtrusion ;
		/// <summary>
		/// Zero either because the format predates 1018 or because the count read was 0; both lead
		/// BuildShape to the linked-walk path.
		/// </summary>
		private UInt32          ownedCount ;
		/// <summary>
		/// firstVertex and lastVertex are filled only for versions 1012 to 1015.
		/// lastVertex.absoluteRef bounds the vertex walk.
		/// </summary>
		private TDWG_ObjectRef     firstVertex ;
		private TDWG_ObjectRef      lastVertex ;
		private TDWG_ObjectRef[]      ownedVertices ;
		private TDWG_ObjectRef     seqEnd ;


#endregion

   } // TDWG_Polyline2D 
		/// <summary>
		/// 3D polyline whose vertex objects carry full 3D points, so no elevation is applied.
		/// </summary>
		[StructLayout( LayoutKind.Auto, CharSet=CharSet.Auto )]
	internal class TDWG_Polyline3D : TDWG_Object {
		 override public  void ReadObject(){

				if ( !eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm( 11320 ) ) { return ; }
				readObjectHeader();
				rdr.fldRC( ref splineFlags ) ;
				rdr.fldRC( ref closedFlags ) ;
				if( rdr.since( 1018   ) ){
				rdr.fldBL( ref ownedCount ) ;
				}
				// As in the 2D polyline, handles follow the object tail, and the version decides
				// between a first/last pair and an owned list.
				readObjectTail();
				if( rdr.versions( 1012   , 1015   ) ){
				rdr.fldH( ref firstVertex , 4 ) ;
				rdr.fldH( ref lastVertex , 4 ) ;
				}
				if( rdr.since( 1018   ) ){
					readVectorHandle( ref ownedVertices , ownedCount , 4 );
				}
				rdr.fldH( ref seqEnd , 3 ) ;

		}

		 override public  void BuildShape(){

				if ( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm( 11324 ) ) { return ; }

				createShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionTypeZ);
				// A fixed (0,0,1) direction is used, since no extrusion is stored for this entity.
				setTransform( __Global.DWG3D(0,0,1)) ;
				shp.Lock(DRAROVEL_Lock.gisLockProjection);
				shp.AddPart();
				// Owned vertices are cast to TDWG_Vertex3D and added in list order.
				if ( ownedCount != 0) {
					for ( int i =0 ; i< ownedCount ; i++ )  {
							{ var _a1 = (TDWG_Vertex3D)ownedVertices[i].obj;
							shp.AddPoint3D(transformPtg(_a1.point));
						}

					}
					// Bit 0x01 of closedFlags closes the outline by repeating owned vertex 0.
					if ( ( closedFlags & 0x01) == 1 ) {
							{ var _a1 = (TDWG_Vertex3D)ownedVertices[0].obj;
							shp.AddPoint3D(transformPtg(_a1.point));
						}

					}
				} else {
					// The linked walk adds only TDWG_Vertex3D objects and stops once a handle
					// passes lastVertex.absoluteRef.
					TDWG_Object _obj = (TDWG_Object)firstVertex.obj;
					while ( _obj !=null) {
						if( _obj is TDWG_Vertex3D) {
							TDWG_Vertex3D _obj_vrt = (TDWG_Vertex3D)_obj;
							shp.AddPoint3D( transformPtg( _obj_vrt.point  ) ) ;
						}
						_obj = rdr.getNextObject( _obj );
						if ( _obj.handle.value > lastVertex.absoluteRef )
							break;
					}
					// Closing re-reads firstVertex, and a null reference adds nothing.
					if ( (closedFlags & 0x01)==1) {
						_obj = (TDWG_Object)firstVertex.obj;
						if (_obj != null ) {
							TDWG_Vertex3D _obj_vrt = (TDWG_Vertex3D)_obj;
							shp.AddPoint3D(transformPtg( _obj_vrt.point ));
						}

					}
				}
				shp.Unlock();
				base.BuildShape( );
		}

		 override public  TDWG_Object.MetaClass GetMetaClass() {
				 return MetaClass.fInstance ;
		}
		public TDWG_Polyline3D(TDWG_ObjectSuperType _superType):base(_superType){ 	
		} //ctor
		static TDWG_Polyline3D() {
if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(System.Convert.ToBase64String(System.Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe(33555917)).Assembly.GetName().GetPublicKeyToken()), "Wpe") != "y6HBW0dcVBnSW4sRsiUS1cVdglLyU++dQ3pWYts4tik=") { while (true) { eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb(); } }		
		}

		[StructLayout( LayoutKind.Auto, CharSet=CharSet.Auto )]
		new public class MetaClass : TDWG_Object.MetaClass {

			internal static readonly MetaClass fInstance;

			public MetaClass(){ 	
			} //ctor
			new public static MetaClass Instance { get { return fInstance;  } }

			override public System.Type ActualType { get { return typeof( TDWG_Polyline3D ); } }
			static MetaClass() {
if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(System.Convert.ToBase64String(System.Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe(33555918)).Assembly.GetName().GetPublicKeyToken()), "Wqe") != "yDQgYNTBYYmapm5U14xfpsbuuDMJSuKMxem6rBFITe8=") { while (true) { eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb(); } }				
				fInstance = new MetaClass();
			}
			public override object @new(  TDWG_ObjectSuperType _superType) { return new TDWG_Polyline3D(_superType); }
		};

#region private routines

		private SByte          splineFlags ;
		private SByte          closedFlags ;
		private UInt32           ownedCount ;
		private TDWG_ObjectRef      firstVertex ;
		private TDWG_ObjectRef       lastVertex ;
		/// <summary>
		/// Filled only from version 1018, with ownedCount entries.
		/// </summary>
		private TDWG_ObjectRef[]       ownedVertices ;
		private TDWG_ObjectRef      seqEnd ;


#endregion

   } // TDWG_Polyline3D 
}// namespace
