using System;
using atl = LorlaRel.RTL;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	/// <summary>
	///   MemoryStream allows to access files directly from the memory.
	/// </summary>
	public class DRAROVEL_MemoryStream : DRAROVEL_BaseStream
	{
		/// <summary>
		///	 <para>
		///	 Is stream readable?
		///	 </para>
		/// </summary>
		protected internal override bool getCanRead()
		{
			return FInnerStream.CanRead ;
		}

		/// <summary>
		///	 <para>
		///	 Is stream seekable?
		///	 </para>
		/// </summary>
		protected internal override bool getCanSeek()
		{
			return FInnerStream.CanSeek ;
		}

		/// <summary>
		///	 <para>
		///	 Is stream writable?
		///	 </para>
		/// </summary>
		protected internal override bool getCanWrite()
		{
  		    return FInnerStream.CanWrite ;
		}

		/// <summary>
		///	 <para>
		///	 Return lenght of the stream.
		///	 </para>
		/// </summary>
		protected internal override long getLength()
		{
			return FInnerStream.Length ;
		}

		/// <summary>
		///	 <para>
		///	 Current position of the stream.
		///	 </para>
		/// </summary>
		protected internal override long getPosition()
		{
			return FInnerStream.Position ;
		}

		/// <summary>
		///	 <para>
		///	 Current position of the stream.
		///	 </para>
		/// </summary>
		protected internal override void setPosition( long _i )
		{
		    FInnerStream.Position = _i;
		}

      /// <summary>
      ///   Gets memory buffer from the stream (like GetBuffer()).
      /// </summary>
      /// <returns>
      ///   Memory buffer.
      /// </returns>
		private byte[]  getMemory(
		)
		{
            // GetBuffer returns the whole internal array, which can be longer than the stream, so
            // only the first Length bytes hold data. This cast only works when FInnerStream is a
            // System.IO.MemoryStream; otherwise the null result throws here.
            return (FInnerStream as System.IO.MemoryStream).GetBuffer();
		}

		/// <summary>
		///   Destroy an instance.
		/// </summary>
		protected override void doDestroy()
		{
			base.doDestroy() ;
		}

      /// <summary>
      ///   Create an instance. Stream with LittleEndian byte order.
      /// </summary>
		public DRAROVEL_MemoryStream(
		)
		{
		   	// The parameterless form owns a fresh, growable memory stream; the other constructor
		   	// passes a stream to the base.
		   	FInnerStream = new System.IO.MemoryStream() ;
		}

      /// <summary>
      ///   Create an instance. Stream with LittleEndian byte order.
      /// </summary>
      /// <param name="_stream">
      ///   stream
      /// </param>
		public DRAROVEL_MemoryStream(
           System.IO.Stream _stream
		) : base( _stream )
		{

		}

		/// <summary>
		///   Changes an offset.
		/// </summary>
		/// <param name="_offset">
		///   file offset
		/// </param>
		/// <param name="_origin">
		///   start position of an offset<br />
		///   Possible values:
		///   <list type="table">
		///     <listheader>
		///       <term>SeekOrigin</term>
		///       <description>Description</description>
		///     </listheader>
		///     <item>
		///       <term>Begin</term>
		///       <description>
		///         Specifies the beginning of a stream.
		///       </description>
		///     </item>
		///     <item>
		///       <term>End</term>
		///       <description>
		///         Specifies the end of a stream.
		///       </description>
		///     </item>
		///     <item>
		///       <term>Current</term>
		///       <description>
		///         Specifies the current position within a stream.
		///       </description>
		///     </item>
		///   </list>
		/// </param>
		/// <returns>
		///   new file offset
		/// </returns>
		public override long Seek(
		   long       _offset,
		   System.IO.SeekOrigin _origin
		)
		{
            return FInnerStream.Seek(_offset, _origin);
		}

		/// <summary>
		///   Changes a size of the stream.
		/// </summary>
		/// <param name="_value">
		///   new size
		/// </param>
		public override void SetLength(
		   long _value
		)
		{
            FInnerStream.SetLength(_value);
		}

		/// <summary>
		///   Read _count bytes of the stream into Buffer.
		/// </summary>
		/// <param name="_buffer">
		///   in which data to be placed
		///   buffer must be preallocated (with length of at least _count)
		/// </param>
		/// <param name="_offset">
		///   offset in the Buffer at which to begin storing data
		/// </param>
		/// <param name="_count">
		///   number of bytes
		/// </param>
		/// <returns>
		///   number of bytes actually read
		/// </returns>
		public override int Read(
		   byte[]      _buffer,
		   int       _offset,
		   int      _count
		)
		{
            return FInnerStream.Read(_buffer, _offset, _count);
		}

		/// <summary>
		///   Write _count bytes to the stream from the Buffer.
		/// </summary>
		/// <param name="_buffer">
		///   from where data should be get
		///   buffer must be preallocated (with length of a at least _count)
		///   should be not null
		/// </param>
		/// <param name="_offset">
		///   offset in the Buffer at which to begin retriving data
		/// </param>
		/// <param name="_count">
		///   number of bytes
		/// </param>
		public override void Write(
		   byte[]      _buffer,
		   int       _offset,
		   int      _count
		)
		{
            FInnerStream.Write(_buffer, _offset, _count);
		}

		/// <summary>
		///   Flushes a stream.
		/// </summary>
		public override void Flush(
		)
		{
            FInnerStream.Flush();
		}

        /// <summary>
        ///   Clears the memory.
        /// </summary>
        public void Clear()
        {
            // Clear disposes the current memory stream and starts an empty one, so a byte array
            // taken earlier from Memory keeps the old contents and does not follow later writes.
            FInnerStream.Dispose();
            FInnerStream = new System.IO.MemoryStream(); 
        }

		/// <summary>
		///   Save memorystream into stream
		/// </summary>
		/// <param name="_stream">
		///   stream to which internal memory is written
		/// </param>
		public void SaveToStream(
		   DRAROVEL_MemoryStream _stream
		)
		{
			// The length is read before Memory is fetched because the buffer can be longer than
			// the data; only len bytes are written, e.g. 10 bytes of data in a 256-byte buffer
			// writes 10.
			var len = getLength() ;

			// An empty stream writes nothing and never touches the buffer.
			if( len == 0 )
				return ;

			// The cast to int assumes the stream is under 2 GB, which is the most a MemoryStream
			// array can hold.
			atl.TStreamExtender.WriteBuffer( _stream, this.Memory, (int)len ) ;
		}

		/// <summary>
		///   Pointer to stream memory.
		/// </summary>
        public byte[] Memory
        {
            // Each read of Memory returns the live internal array, not a copy, so writing into it
            // changes the stream contents.
            get
            {
                return getMemory();
            }
        }
	}
}
