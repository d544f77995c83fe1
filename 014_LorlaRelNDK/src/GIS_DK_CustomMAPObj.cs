/*
 * Serializes map objects such as lines, polylines, text and multipoints into a T_BlockObject
 * through WriteObj. Each class also nests a singleton MetaClass that reports the concrete type and
 * creates blank instances. A WriteObj that writes anything starts with WriteObjTypeAndId and then
 * emits its fields in a fixed order. The classes derived from T_MAPObjectWithCoord then write
 * nCoordBlockPtr and nCoordDataSize. IsCompressedType() chooses between 32-bit absolute values and
 * 16-bit values. In the polyline and multipoint cases, the 16-bit values are offsets from
 * ComprOrg, with ComprOrg itself written in 32 bits.
 */
using LorlaRel.RTL;
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	[ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
	internal class T_MAPObjCustomPoint : T_Object
	{
		public T_MAPObjCustomPoint (
		)
		{
		}
		/// <summary>
		/// Writes no bytes at all, not even the type and id header that WriteObjTypeAndId emits for
		/// the other classes.
		/// </summary>
		public override void WriteObj ( T_BlockObject   _block )
		{

		}

		public override T_Object.MetaClass GetMetaClass(
		)
		{
			// Every instance returns the same static MetaClass object, so type information is
			// shared rather than held per object.
			return MetaClass.fInstance ;
		}

// MetaClass

		[ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
		public class MetaClass : T_Object.MetaClass
		{
			
			public MetaClass (
			)
			{
			}

			/// <summary>
			/// Built once when the nested type is initialized; Instance and GetMetaClass both hand
			/// out this object.
			/// </summary>
			internal static readonly T_MAPObjCustomPoint.MetaClass fInstance
				= new T_MAPObjCustomPoint.MetaClass() ;
			
			public static T_MAPObjCustomPoint.MetaClass Instance
			{
				get
				{
					return fInstance;
				}
			}

			public override Type ActualType
			{
				get {
						return typeof( T_MAPObjCustomPoint );
					}
			}

			/// <summary>
			/// The @ lets the keyword new serve as a method name; the result is typed object, so
			/// callers must cast it to T_MAPObjCustomPoint.
			/// </summary>
			public object @new (
			)
			{
				return new T_MAPObjCustomPoint() ;
			}
			
		}
// End of class MetaClass
	}
// End of class T_MAPObjCustomPoint

	[ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
	internal class T_MAPObjLine : T_Object
	{
		public T_MAPObjLine (
		)
		{
		}
		/// <summary>
		/// A and B are the two endpoints, written in that order.
		/// </summary>
		public Point   A ;
		public Point   B ;
		public byte  PenId ;
		/// <summary>
		/// The layout is the header, A, B, then one pen byte. Both points use the same compression
		/// flag, so their width always matches.
		/// </summary>
		public override void WriteObj ( T_BlockObject   _poObjBlock )
		{
			WriteObjTypeAndId( _poObjBlock );
			_poObjBlock.WriteIntCoord( A, IsCompressedType() ) ;
			_poObjBlock.WriteIntCoord( B, IsCompressedType() ) ;
			_poObjBlock.WriteByte( PenId ) ;

		}

		public override T_Object.MetaClass GetMetaClass(
		)
		{
			return MetaClass.fInstance ;
		}

// MetaClass

		[ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
		public class MetaClass : T_Object.MetaClass
		{
			
			public MetaClass (
			)
			{
			}

			internal static readonly T_MAPObjLine.MetaClass fInstance
				= new T_MAPObjLine.MetaClass() ;
			
			public static T_MAPObjLine.MetaClass Instance
			{
				get
				{
					return fInstance;
				}
			}

			public override Type ActualType
			{
				get {
						return typeof( T_MAPObjLine );
					}
			}

			public object @new (
			)
			{
				return new T_MAPObjLine() ;
			}
			
		}
// End of class MetaClass
	}
// End of class T_MAPObjLine

	[ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
	internal class T_MAPObjPLine : T_MAPObjectWithCoord
	{
		public T_MAPObjPLine (
		)
		{
		}
		/// <summary>
		/// LineSections is stored unsigned but written as a 16-bit signed value, so counts above
		/// 32767 come out negative.
		/// </summary>
		public ushort LineSections ;
		public Point LabelPos ;
		/// <summary>
		/// ComprOrg is the origin that LabelPos and the bounding rectangle are measured from when
		/// the type is compressed.
		/// </summary>
		public Point ComprOrg ;
		public byte PenId ;
		public byte BrushId ;
		public bool Smooth ;
		/// <summary>
		/// The layout is the header, coordinate block pointer, data size, an optional section
		/// count, the label, the bounding rectangle, the pen byte and an optional brush byte.
		/// </summary>
		public override void WriteObj ( T_BlockObject   _poObjBlock )
		{
			WriteObjTypeAndId( _poObjBlock );
			_poObjBlock.WriteInt32( nCoordBlockPtr );

			// Smooth is carried in the top bit of the size word. For example, a size of 40 becomes
			// 0x80000028, which is written as a negative Int32.
			if( Smooth )
				_poObjBlock.WriteInt32( (Int32)( nCoordDataSize | 0x80000000 ) );
			else
				_poObjBlock.WriteInt32( (Int32)nCoordDataSize );

			// Types 7 and 8 skip the section count, so every later field sits two bytes earlier
			// for them.
			if( nType != 7 && nType != 8 )
			{
				_poObjBlock.WriteInt16( (short)LineSections );
			}
			// The label is written as a 16-bit offset from ComprOrg. With LabelPos (1000,2050) and
			// ComprOrg (1000,2000), the bytes written are 0 and 50. Offsets must fit in
			// -32768..32767, because the cast keeps only the low 16 bits.
			if ( IsCompressedType() )
			{
				_poObjBlock.WriteInt16( (short)( LabelPos.X - ComprOrg.X ) );
				_poObjBlock.WriteInt16( (short)( LabelPos.Y - ComprOrg.Y ) );
				// The origin follows the label offsets at full 32-bit width, so it appears before
				// the rectangle offsets that depend on it.
				_poObjBlock.WriteInt32( ComprOrg.X );
				_poObjBlock.WriteInt32( ComprOrg.Y );
			}
			else
			{
				_poObjBlock.WriteInt32( LabelPos.X );
				_poObjBlock.WriteInt32( LabelPos.Y );
			}

			// The bounding rectangle uses the same ComprOrg as the label, in the order XMin, YMin,
			// XMax, YMax.
			if ( IsCompressedType() )
			{
				_poObjBlock.WriteInt16( (short)( FBoundingRect.XMin - ComprOrg.X ) );
				_poObjBlock.WriteInt16( (short)( FBoundingRect.YMin - ComprOrg.Y ) );
				_poObjBlock.WriteInt16( (short)( FBoundingRect.XMax - ComprOrg.X ) );
				_poObjBlock.WriteInt16( (short)( FBoundingRect.YMax - ComprOrg.Y ) );
			}
			else
			{
				_poObjBlock.WriteInt32( FBoundingRect.XMin );
				_poObjBlock.WriteInt32( FBoundingRect.YMin );
				_poObjBlock.WriteInt32( FBoundingRect.XMax );
				_poObjBlock.WriteInt32( FBoundingRect.YMax );
			}
			_poObjBlock.WriteByte( PenId ) ;
            // Only types 13, 14, 46 and 47 end with a brush byte; the other types end after the
            // pen.
            if ( ( nType == 14 || nType == 13
                || ( nType == 47 || nType == 46 ) ) )
			{
				_poObjBlock.WriteByte( BrushId ) ;
			}
		}

		public override T_Object.MetaClass GetMetaClass(
		)
		{
			return MetaClass.fInstance ;
		}

// MetaClass

		[ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
		public class MetaClass : T_MAPObjectWithCoord.MetaClass
		{
			
			public MetaClass (
			)
			{
			}

			internal static readonly T_MAPObjPLine.MetaClass fInstance
				= new T_MAPObjPLine.MetaClass() ;
			
			public static T_MAPObjPLine.MetaClass Instance
			{
				get
				{
					return fInstance;
				}
			}

			public override Type ActualType
			{
				get {
						return typeof( T_MAPObjPLine );
					}
			}

			public object @new (
			)
			{
				return new T_MAPObjPLine() ;
			}
			
		}
// End of class MetaClass
	}
// End of class T_MAPObjPLine

	[ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
	internal class T_MAPObjArc : T_Object
	{
		public T_MAPObjArc (
		)
		{
		}
		public override void WriteObj ( T_BlockObject   _block )
		{

		}

		public override T_Object.MetaClass GetMetaClass(
		)
		{
			return MetaClass.fInstance ;
		}

// MetaClass

		[ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
		public class MetaClass : T_Object.MetaClass
		{
			
			public MetaClass (
			)
			{
			}

			internal static readonly T_MAPObjArc.MetaClass fInstance
				= new T_MAPObjArc.MetaClass() ;
			
			public static T_MAPObjArc.MetaClass Instance
			{
				get
				{
					return fInstance;
				}
			}

			public override Type ActualType
			{
				get {
						return typeof( T_MAPObjArc );
					}
			}

			public object @new (
			)
			{
				return new T_MAPObjArc() ;
			}
			
		}
// End of class MetaClass
	}
// End of class T_MAPObjArc

	[ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
	internal class T_MAPObjRectEllipse : T_Object
	{
		public T_MAPObjRectEllipse (
		)
		{
		}
		public override void WriteObj ( T_BlockObject   _block )
		{

		}

		public override T_Object.MetaClass GetMetaClass(
		)
		{
			return MetaClass.fInstance ;
		}

// MetaClass

		[ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
		public class MetaClass : T_Object.MetaClass
		{
			
			public MetaClass (
			)
			{
			}

			internal static readonly T_MAPObjRectEllipse.MetaClass fInstance
				= new T_MAPObjRectEllipse.MetaClass() ;
			
			public static T_MAPObjRectEllipse.MetaClass Instance
			{
				get
				{
					return fInstance;
				}
			}

			public override Type ActualType
			{
				get {
						return typeof( T_MAPObjRectEllipse );
					}
			}

			public object @new (
			)
			{
				return new T_MAPObjRectEllipse() ;
			}
			
		}
// End of class MetaClass
	}
// End of class T_MAPObjRectEllipse

	[ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
	internal class T_MAPObjText : T_MAPObjectWithCoord
	{
		public T_MAPObjText (
		)
		{
		}
		public Int16 nTextAlignment ;
		/// <summary>
		/// nAngle is kept as 32 bits but written as 16.
		/// </summary>
		public Int32 nAngle ;
		public Int16 nFontStyle ;
		public byte nFGColorR, nFGColorG, nFGColorB ;
		public byte nBGColorR, nBGColorG, nBGColorB ;
		/// <summary>
		/// nLineEndX and nLineEndY are combined into a Point only at write time.
		/// </summary>
		public Int32 nLineEndX, nLineEndY ;
		public Int32 nHeight ;
		public byte nFontId ;
		public byte nPenId ;
		/// <summary>
		/// The layout is the header, coordinate pointer, data size, alignment, angle, style,
		/// foreground and background colors, line end, height, font, bounding rectangle and pen.
		/// Compression changes only the line end, the height and the rectangle.
		/// </summary>
		public override void WriteObj ( T_BlockObject   _poObjBlock )
		{
			WriteObjTypeAndId( _poObjBlock ) ;
			_poObjBlock.WriteInt32( nCoordBlockPtr ) ;
			// Unlike the polyline, this class writes the data size in 16 bits and carries no
			// smooth flag.
			_poObjBlock.WriteInt16( (short)nCoordDataSize ) ;
			_poObjBlock.WriteInt16( nTextAlignment ) ;
			_poObjBlock.WriteInt16( (short)nAngle ) ;
			_poObjBlock.WriteInt16( nFontStyle ) ;
			// The colors are written as separate bytes in R, G, B order, foreground before
			// background.
			_poObjBlock.WriteByte( nFGColorR ) ;
			_poObjBlock.WriteByte( nFGColorG ) ;
			_poObjBlock.WriteByte( nFGColorB ) ;
			_poObjBlock.WriteByte( nBGColorR ) ;
			_poObjBlock.WriteByte( nBGColorG ) ;
			_poObjBlock.WriteByte( nBGColorB ) ;
			_poObjBlock.WriteIntCoord( LorlaRel.RTL.__Global.Point( nLineEndX, nLineEndY ), IsCompressedType() ) ;
			// Height is written in 16 bits when compressed and 32 bits otherwise, so values above
			// 32767 need the uncompressed type.
			if ( IsCompressedType() )
				_poObjBlock.WriteInt16( (short)nHeight ) ;
			else
				_poObjBlock.WriteInt32( nHeight ) ;
			_poObjBlock.WriteByte( nFontId ) ;
			// WriteIntMBRCoord receives the compression flag, so this class passes no ComprOrg of
			// its own.
			_poObjBlock.WriteIntMBRCoord( FBoundingRect, IsCompressedType() ) ;
			_poObjBlock.WriteByte( nPenId ) ;
		}

		public override T_Object.MetaClass GetMetaClass(
		)
		{
			return MetaClass.fInstance ;
		}

// MetaClass

		[ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
		public class MetaClass : T_MAPObjectWithCoord.MetaClass
		{
			
			public MetaClass (
			)
			{
			}

			internal static readonly T_MAPObjText.MetaClass fInstance
				= new T_MAPObjText.MetaClass() ;
			
			public static T_MAPObjText.MetaClass Instance
			{
				get
				{
					return fInstance;
				}
			}

			public override Type ActualType
			{
				get {
						return typeof( T_MAPObjText );
					}
			}

			public object @new (
			)
			{
				return new T_MAPObjText() ;
			}
			
		}
// End of class MetaClass
	}
// End of class T_MAPObjText

	[ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
	internal class TABMAPObjMultiPoint : T_MAPObjectWithCoord
	{
		public TABMAPObjMultiPoint (
		)
		{
		}
		public Int32 nNumPoints ; /* Number of points in MultiPoint   */
		public Point ComprOrg;
		public byte nSymbolId ;
		public Int32 nLabelX, nLabelY; /* Reference point for label */
		/// <summary>
		/// The layout is the header, coordinate pointer, point count, fixed zero fields around the
		/// symbol byte, then the label and the bounding rectangle.
		/// </summary>
		public override void WriteObj ( T_BlockObject   _poObjBlock )
		{
			WriteObjTypeAndId( _poObjBlock );
			_poObjBlock.WriteInt32( nCoordBlockPtr ) ;
			_poObjBlock.WriteInt32( nNumPoints ) ;
			// These constant zeros, three Int32 values and then bytes, keep nSymbolId and the
			// label at fixed offsets.
			_poObjBlock.WriteInt32( 0 ) ;
			_poObjBlock.WriteInt32( 0 ) ;
			_poObjBlock.WriteInt32( 0 ) ;
			_poObjBlock.WriteByte( 0 ) ;
			_poObjBlock.WriteByte( 0 ) ;
			_poObjBlock.WriteByte( 0 ) ;
			_poObjBlock.WriteByte( nSymbolId ) ;
			_poObjBlock.WriteByte( 0 ) ;
			// In the compressed case, the label offsets, the origin and the rectangle offsets are
			// written in that order, matching the polyline layout. Offsets from ComprOrg must fit
			// in a short.
			if ( IsCompressedType() )
			{
				_poObjBlock.WriteInt16( (short)( nLabelX - ComprOrg.X ) );
				_poObjBlock.WriteInt16( (short)( nLabelY - ComprOrg.Y ) );
				_poObjBlock.WriteInt32( ComprOrg.X );
				_poObjBlock.WriteInt32( ComprOrg.Y );
				
				_poObjBlock.WriteInt16( (short)( FBoundingRect.XMin - ComprOrg.X ) );
				_poObjBlock.WriteInt16( (short)( FBoundingRect.YMin - ComprOrg.Y ) );
				_poObjBlock.WriteInt16( (short)( FBoundingRect.XMax - ComprOrg.X ) );
				_poObjBlock.WriteInt16( (short)( FBoundingRect.YMax - ComprOrg.Y ) );
			}
			else
			{
				// In the uncompressed case no origin is written, so this record is eight bytes
				// longer than the compressed one: 4 extra for the label and 12 extra for the
				// rectangle, minus the 8-byte origin.
				_poObjBlock.WriteInt32( nLabelX );
				_poObjBlock.WriteInt32( nLabelY );
				
				_poObjBlock.WriteInt32( FBoundingRect.XMin );
				_poObjBlock.WriteInt32( FBoundingRect.YMin );
				_poObjBlock.WriteInt32( FBoundingRect.XMax );
				_poObjBlock.WriteInt32( FBoundingRect.YMax );

			}

		}

		public override T_Object.MetaClass GetMetaClass(
		)
		{
			return MetaClass.fInstance ;
		}

// MetaClass

		[ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
		public class MetaClass : T_MAPObjectWithCoord.MetaClass
		{
			
			public MetaClass (
			)
			{
			}

			internal static readonly TABMAPObjMultiPoint.MetaClass fInstance
				= new TABMAPObjMultiPoint.MetaClass() ;
			
			public static TABMAPObjMultiPoint.MetaClass Instance
			{
				get
				{
					return fInstance;
				}
			}

			public override Type ActualType
			{
				get {
						return typeof( TABMAPObjMultiPoint );
					}
			}

			public object @new (
			)
			{
				return new TABMAPObjMultiPoint() ;
			}
			
		}
// End of class MetaClass
	}
// End of class TABMAPObjMultiPoint

}
