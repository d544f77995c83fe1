/*
 * Reads VPF binary files through a buffered stream. The constructor opens the file and lets the
 * subclass parse its header; a negative record size in that header opens a companion variable
 * index stream. SetPosition finds rows from that index or from a fixed stride, and each subclass's
 * ReadRow decodes them.
 */
namespace LorlaRel.NDK
{ 
	internal class VPFInputStream : DRAROVEL_ObjectDisposable
	{
		protected DRAROVEL_Stream Finput;
		protected VPFHeader Fheader;
		protected string FstreamFile;
		/// <summary>
		/// Opened only when the header reports a negative record size; SetPosition then reads row
		/// offsets from it.
		/// </summary>
		protected VPFInputStream FvariableIndex;
		/// <summary>
		/// 'L' makes readNumber reverse the bytes to big-endian before decoding; any other value
		/// leaves them as read.
		/// </summary>
		protected char FbyteOrder;

		protected virtual VPFHeader readHeader()
		{
			VPFHeader a;
			a = null;
			return a;
		}

		/// <summary>
		/// Drops the last character and appends 'x', e.g. "end" becomes "enx"; an empty name gives
		/// an empty result.
		/// </summary>
		protected string getVariableIndexFileName()
		{
			string str;
			if ( FstreamFile == "" )
				str = "";
			else
				str = LorlaRel.RTL.__Global.Copy( FstreamFile, __Global.StringFirst(), ( FstreamFile == null ? 0 : FstreamFile.Length ) - 1 ) + "x";
			return str;
		}

		protected int readInteger()
		{
			return DataUtils.decodeInt( this.readNumber( 4 ) );
		}

		protected double readFloat()
		{
			double d = DataUtils.decodeFloat( this.readNumber( 4 ) );
			// Decoded NaN values become 0.0, so callers never get NaN here.
			if ( __Global.IsNan( d ) )
				d = 0.0;
			return d;
		}

		protected byte[] readNumber( int _cnt )
		{
			byte[] a = null;

			LorlaRel.RTL.__Global.SetLength<byte>( ref a, _cnt );
			Finput.ReadBytesCnt( ref a, _cnt );

			if ( FbyteOrder == 'L' )
				a = DataUtils.toBigEndian( a );

			return a;
		}

		protected override void doDestroy()
		{
			object o;
			// FreeObject takes a ref object, so each field goes through the local and is written
			// back, before the base cleanup.
			o = Finput;
			__Global.FreeObject( ref o );
			Finput = (DRAROVEL_Stream)o;
			o = Fheader;
			__Global.FreeObject( ref o );
			Fheader = (VPFHeader)o;
			o = FvariableIndex;
			__Global.FreeObject( ref o );
			FvariableIndex = (VPFInputStream)o;
			base.doDestroy();
		}

		public VPFInputStream( string _file, char _byteOrder )
		{
			FstreamFile = _file;
			FbyteOrder = _byteOrder;
			// The stream must be open before readHeader reads from it; the virtual call runs the
			// subclass override before the subclass constructor body.
			Finput = new DRAROVEL_BufferedFileStream( FstreamFile, DRAROVEL_StreamMode.gisStreamRead );
			Fheader = readHeader();
			// A null header, as the base readHeader returns, skips the index; a negative record
			// size marks variable-length records.
			if ( Fheader != null && Fheader.GetRecordSize() < 0 )
				FvariableIndex = new VariableIndexInputStream( getVariableIndexFileName(), FbyteOrder );
		}

		public virtual VPFRow ReadRow( int _index )
		{
			SetPosition( _index );
			VPFRow a;
			a = ReadRow();
			return a;
		}



		public virtual VPFRow ReadRow()
		{
			VPFRow a = null;
			return a;
		}




		public virtual void SetPosition( long _pos )
		{
			// Variable-length: index row _pos gives the byte offset; that index row is freed after
			// use.
			if ( Fheader.GetRecordSize() < 0 )
			{
				object o;
				o = FvariableIndex.ReadRow( (int)( _pos ) ) as VariableIndexRow;

				Finput.Position = ( (VariableIndexRow)( o ) ).Offset;

				__Global.FreeObject( ref o );

			}
			else
				Finput.Position = (long)( ( Fheader.GetLength() ) + ( ( _pos - 1 ) * Fheader.GetRecordSize() ) );
			return;
		}

		public class MetaClass
		{
			// instance holder
			static internal readonly MetaClass fInstance = new MetaClass();
			static public MetaClass Instance { get { return fInstance; } }
			public virtual System.Type ActualType { get { return typeof( VPFInputStream ); } }
			public MetaClass() { }

			public virtual object @new( string _file, char _byteOrder )
			{
				return new VPFInputStream( _file, _byteOrder );
			}
		}

		public virtual VPFInputStream.MetaClass GetMetaClass()
		{
			return VPFInputStream.MetaClass.fInstance;
		}
	}

	internal class VariableIndexInputStream : VPFInputStream
	{

		protected override VPFHeader readHeader()
		{
			VPFHeader a;
			int locLength;
			int locPrimitiveNumbers;

			locLength = readInteger();
			locPrimitiveNumbers = readInteger();
			a = new VariableIndexHeader( locLength, locPrimitiveNumbers );
			return a;
		}

		public VariableIndexInputStream( string _file, char _byteOrder ) : base( _file, _byteOrder )
		{ }



		public override VPFRow ReadRow()
		{
			VPFRow a;
			int locOffset;
			int locLength;
			// Each index entry is an offset integer then a length integer, 8 bytes in all.
			locOffset = readInteger();
			locLength = readInteger();
			a = new VariableIndexRow( locOffset, locLength );
			return a;
		}

		public new class MetaClass : VPFInputStream.MetaClass
		{
			// instance holder
			static internal new readonly MetaClass fInstance = new MetaClass();
			static public new MetaClass Instance { get { return fInstance; } }
			public override System.Type ActualType { get { return typeof( VariableIndexInputStream ); } }
			public MetaClass() { }

			public override object @new( string _file, char _byteOrder )
			{
				return new VariableIndexInputStream( _file, _byteOrder );
			}
		}

		public override VPFInputStream.MetaClass GetMetaClass()
		{
			return VariableIndexInputStream.MetaClass.fInstance;
		}
	}


	internal class SpatialIndexInputStream : VPFInputStream
	{

		/// <summary>
		/// Six fields in order: primitive count, xmin, ymin, xmax, ymax as 4-byte floats, then node
		/// count, 24 bytes in all.
		/// </summary>
		protected override VPFHeader readHeader()
		{
			VPFHeader a;
			int numPrims;
			double xmin;
			double ymin;
			double xmax;
			double ymax;
			int numNodes;

			numPrims = readInteger();
			xmin = readFloat();
			ymin = readFloat();
			xmax = readFloat();
			ymax = readFloat();
			numNodes = readInteger();
			a = new SpatialIndexHeader( numPrims, xmin, ymin, xmax, ymax, numNodes );


			return a;
		}

		/// <summary>
		/// SpatialIndexHeader reports a record size of -1, so the base constructor also opens the
		/// companion variable index file.
		/// </summary>
		public SpatialIndexInputStream( string _file, char _byteOrder ) : base( _file, _byteOrder )
		{ }



		public override VPFRow ReadRow()
		{
			VPFRow a;
			a = null;
			return a;
		}

		/// <summary>
		/// Index entries are 8 bytes with a 24-byte header, so entry _pos (1-based) starts at 24 +
		/// 8 * (_pos - 1), e.g. entry 1 at byte 24.
		/// </summary>
		public override void SetPosition( long _pos )
		{
			Finput.Position = 24 + 8 * ( _pos - 1 );
		}

		public new class MetaClass : VPFInputStream.MetaClass
		{
			// instance holder
			static internal new readonly MetaClass fInstance = new MetaClass();
			static public new MetaClass Instance { get { return fInstance; } }
			public override System.Type ActualType { get { return typeof( SpatialIndexInputStream ); } }
			public MetaClass() { }

			public override object @new( string _file, char _byteOrder )
			{
				return new SpatialIndexInputStream( _file, _byteOrder );
			}
		}

		public override VPFInputStream.MetaClass GetMetaClass()
		{
			return SpatialIndexInputStream.MetaClass.fInstance;
		}
	}
}
