using System;
using System.Text;
using atl = LorlaRel.RTL;
using LorlaRel.RTL;


namespace LorlaRel.NDK
{
	/// <summary>
	///   The common class for handling all different streams. For example, streams
	///   that lets you read data from a file, from memory, or from the network.
	/// </summary>
	public abstract class DRAROVEL_Stream : DRAROVEL_BaseStream
	{
		#region private fields
		/// <summary>
		///   Character read ahead after CR, used by the next ReadLine.
		///   Default value is 0
		/// </summary>
		private byte                          FPreviousCharRead      = 0;

		/// <summary>
		///   Buffer for ReadLine and ReadToken. Default size is 16 kB.
		///   It is a temporary buffer for data reading from the stream.
		/// </summary>
		private byte[]                        FGenBuffer             ;

		/// <summary>
		///   Stores CodePage for which iEncoding was created.
		/// </summary>
		private int                           FLastCodePage          ;

		/// <summary>
		///   Instance of an Encoding class.
		/// </summary>
		private Encoding                      iEncoding              ;

		/// <summary>
		///   Helper variable for CodePage.
		/// </summary>
		internal int                          FCodePage              ;

		/// <summary>
		///   Helper variable for OutCodePage.
		/// </summary>
		internal int                          FOutCodePage           ;

		/// <summary>
		///   Read event.
		/// </summary>
		internal DRAROVEL_ReadWriteEvent          FOnRead                ;

		/// <summary>
		///   Write event.
		/// </summary>
		internal DRAROVEL_ReadWriteEvent          FOnWrite               ;
		#endregion

		/// <summary>
		///   Create Encoding objects - if are differs.
		/// </summary>
		private void prepareEncoding()
		{
			// The encoding is rebuilt only when CodePage has changed since the last build or none
			// exists yet; repeated reads and writes reuse it.
			if( FLastCodePage == CodePage )
				if( iEncoding != null )
					return ;

			if( iEncoding != null ) {
				var tmpobject = (object)iEncoding ;
				__Global.FreeObject( ref tmpobject ) ;
				iEncoding      = (Encoding)tmpobject ;
			}

			try {
				// An unknown or unsupported code page does not fail the call; the system code page
				// is used instead.
				iEncoding = System.Text.Encoding.GetEncoding( CodePage ) ;
			}
			catch ( Exception ) {
				iEncoding = System.Text.Encoding.GetEncoding( __Global.GisSystemCodePage() ) ;
			}
			
			// FLastCodePage records the requested page even when the fallback encoding was used,
			// so a bad page is not retried on every call.
			FLastCodePage = CodePage ;
		}

		/// <summary>
		///   Destroy an instance.
		/// </summary>
		protected override void doDestroy()
		{
			// The line buffer is released here; a stream used after destroy will fail in ReadLine
			// or ReadToken.
			atl.SystemUnit.SetLength(ref FGenBuffer, 0) ;
			if( iEncoding != null ) {
				var tmpobject = (object)iEncoding ;
				__Global.FreeObject( ref tmpobject ) ;
				iEncoding      = (Encoding)tmpobject ;
			}
			base.doDestroy() ;
		}

		/// <summary>
		///  Create an instance. Stream with LittleEndian byte order.
		/// </summary>
		/// <param name="_stream">
		///    stream
		/// </param>
		/// <param name="_onread">
		///    delegate for read event
		/// </param>
		/// <param name="_onwrite">
		///    delegate for write event
		/// </param>
		public DRAROVEL_Stream(
		   System.IO.Stream     _stream,
		   DRAROVEL_ReadWriteEvent  _onread,
		   DRAROVEL_ReadWriteEvent  _onwrite
		) : base( _stream )
		{
	   		// Every constructor starts the line buffer at 16384 bytes; ReadLine grows it, and
	   		// ReadToken stops a token at that size.
	   		atl.SystemUnit.SetLength (ref FGenBuffer, 16384) ;
			FOnRead        = _onread      ;
			FOnWrite       = _onwrite     ;
		}

		/// <summary>
		///   Create an instance. Stream with LittleEndian byte order.
		/// </summary>
		/// <param name="_stream">
		///    stream
		/// </param>
		public DRAROVEL_Stream(
		   System.IO.Stream _stream
		) : base( _stream )
		{
	   		atl.SystemUnit.SetLength (ref FGenBuffer, 16384) ;
		}

		/// <summary>
		///   Create an instance. Stream with LittleEndian byte order.
		/// </summary>
		/// <param name="_onread">
		///    delegate for read event
		/// </param>
		/// <param name="_onwrite">
		///    delegate for write event
		/// </param>
		public DRAROVEL_Stream(
		   DRAROVEL_ReadWriteEvent  _onread,
		   DRAROVEL_ReadWriteEvent  _onwrite
		)
		{
	   		atl.SystemUnit.SetLength (ref FGenBuffer, 16384) ;
			FOnRead        = _onread      ;
			FOnWrite       = _onwrite     ;
		}

      /// <summary>
      ///   Create an instance. Stream with LittleEndian byte order.
      /// </summary>
		public DRAROVEL_Stream(
		) : base()
		{
	   		atl.SystemUnit.SetLength (ref FGenBuffer, 16384) ;
			FPreviousCharRead    = 0               ;
		}

      /// <summary>
      ///   Check if stream already reach end of stream.
      /// </summary>
      /// <returns>True if it is end of stream</returns>
		public abstract bool Eof(
		) ;

		/// <summary>
		///   Reads a line of string. Stop at #10, #13 char.
		/// </summary>
		/// <returns>
		///   read data
		/// </returns>
		public string ReadLine(
		)
		{
			var ch   = (byte)0 ;
			var p    = 0 ;
			// A byte read ahead by the previous call after a lone CR is the first byte of this
			// line, so it is not lost.
			if( FPreviousCharRead != 0 ) {
				FGenBuffer[p] = FPreviousCharRead ;
				FPreviousCharRead = 0 ;
				p ++ ;
			}
			while( Read( ref ch, 1 ) == 1 ) {
				switch( ch ) {
					case 10 : 
						goto _out ;
					case 13 : 
						// After a CR, one more byte is read so that CRLF and LFCR count as one
						// line end; any other byte is kept for the next call.
						ReadCRLFTail( ch, ref ch ) ;
						goto _out ;
				}
 				switch( ch ) {
				    // A zero byte or 26 also ends the line. The byte is consumed and not stored,
				    // so reading carries on after it on the next call.
				    case 0  :
 					case 26 : 
						goto _out ;
				}
				FGenBuffer[p] = ch ;
				p++ ;

				// The buffer grows by 16384 bytes whenever it fills, so a line has no fixed length
				// limit.
				if ( p >= FGenBuffer.Length )
					atl.SystemUnit.SetLength (ref FGenBuffer, FGenBuffer.Length + 16384) ;
			}

			_out:;
			prepareEncoding() ;
			// An empty line, or end of stream with nothing read, both return an empty string; the
			// caller needs Eof to tell them apart.
			if( p > 0 )
     			try {
     				return iEncoding.GetString( FGenBuffer, 0, p ) ;
     			} catch ( Exception ) {
					// If decoding fails, CodePage is switched for good to the system code page and
					// the line is decoded again; later reads keep that page.
					CodePage = __Global.GisSystemCodePage() ;
					prepareEncoding() ;
     				return iEncoding.GetString( FGenBuffer, 0, p ) ;
     			}
			else
				return "" ;
		}

		/// <summary>
		///   Reads a line of string. Tokenizer with spaces as delimiter.
		/// </summary>
		/// <returns>
		///   read data
		/// </returns>
		public string ReadToken(
		)
		{
			var ch   = (byte)0 ;
			var p    = 0 ;
      
			while( Read( ref ch, 1 ) == 1 ) {
				switch( ch ) {
					case 0   :
					case 9   :
					case 10  :
					case 13  :
					// Leading separators (0, tab, LF, CR, space) are skipped; a separator after
					// token bytes ends the token and is consumed.
					case 32  : {
						   if (p>0)
						      goto _out ;
						   else
						      p= 0 ;
						   break ;
						}
 					case 26 : 
						goto _out ;
					default:
						FGenBuffer[p] = ch ;
						p++ ;
						// A token is cut at 16384 bytes; the rest is returned by the next call as
						// a new token.
						if (p >= 16384)
							goto _out ;
						break ;
				}
			}

			_out:;
			prepareEncoding() ;
			if( p > 0 )
				return iEncoding.GetString( FGenBuffer, 0, p ) ;
			else
				return "" ;
		}

		/// <summary>
		///   Writes a string data to the stream and adds #13#10 to the end.
		/// </summary>
		/// <param name="_buf">
		///   data to be written
		/// </param>
		/// <returns>
		///   number of bytes actually written
		/// </returns>
		public int WriteLine(
		   string _buf
		)
		{
			var b = new byte[0] ;
			prepareEncoding() ;
			// CR LF is appended before encoding, so the returned count includes those two bytes,
			// e.g. "AB" in a single-byte page gives 4.
			string sLine = _buf + "\x0d\x0a" ;
   	        b = iEncoding.GetBytes( sLine ) ;
			WriteBytes( b ) ;
			int rsl = b.Length ;
			b = null ;
			return rsl ;
		}

		/// <summary>
		///   Reads text from the stream as a string.
		/// </summary>
		/// <param name="_buf">
		///   data received
		/// </param>
		/// <param name="_count">
		///   number of bytes to be read
		/// </param>
		/// <returns>
		///   number of bytes actually read
		/// </returns>
		public int ReadString(
		   ref string _buf,
		   int      _count
		)
		{
			var bbuffer = new byte[0] ;
			// The temporary buffer is sized to _count; a zero or negative count reads nothing and
			// returns an empty string.
			atl.SystemUnit.SetLength (ref bbuffer, _count) ;
			int rsl ;
			if( _count > 0 )
				rsl = ReadBytesCnt( ref bbuffer, _count ) ;
			else
				rsl = 0 ;
			prepareEncoding() ;
			if( rsl > 0 )
				_buf = iEncoding.GetString( bbuffer, 0, rsl ) ;
			else
				_buf = "" ;
			bbuffer = null ;
			return rsl ;
		}

		/// <summary>
		///   Writes a string data to the stream.
		/// </summary>
		/// <param name="_buf">
		///   data to be written
		/// </param>
		/// <returns>
		///   number of bytes actually written
		/// </returns>
		public int WriteString(
		   string _buf
		)
		{
			// An empty string writes nothing and does not build the encoding; a null string throws
			// here.
			if( _buf.Length <= 0 )
				return 0 ;

			prepareEncoding() ;
			var bbuffer = iEncoding.GetBytes( _buf ) ;
			WriteBytes( bbuffer ) ;
			int rsl = bbuffer.Length ;
			bbuffer = null ;
			return rsl ;
		}

		/// <summary>
		///   Writes a string data to the stream. If _buf has less bytes,
		///   fill the missing bytes with spaces.
		/// </summary>
		/// <param name="_buf">
		///   data to be written
		/// </param>
		/// <param name="_count">
		///   number of bytes
		/// </param>
		/// <returns>
		///   number of bytes actually written
		/// </returns>
		public int WriteStringCnt(
		   string _buf,
		   int    _count
		)
		{
			var bbuffer = new byte[0] ;

			if( _count <= 0 )
				return 0 ;
			prepareEncoding() ;
			atl.SystemUnit.SetLength( ref bbuffer, _count );
			var sbuf = iEncoding.GetBytes( _buf );
			// The field is always exactly _count bytes: longer text is cut at _count bytes, which
			// can split a multi-byte character, and shorter text is padded with spaces. For "AB"
			// with _count 5 the bytes are A, B, and three spaces.
			for (int i = 0, to_ = (_count) - 1; i <= to_; i++)
				if (i >= sbuf.Length || sbuf[i] == 0)
					bbuffer[i] = 32;
				else
					bbuffer[i] = sbuf[i];
			WriteBytes( bbuffer ) ;
			int rsl = bbuffer.Length ;
			return rsl ;
		}

        /// <summary>
        ///   Writes a string data to the stream. If _buf has less bytes,
        ///   fill the missing bytes with spaces.
        /// </summary>
        /// <param name="_buf">
        ///   data to be written
        /// </param>
        /// <param name="_count">
        ///   number of bytes
        /// </param>
        /// <returns>
        ///   number of bytes actually written
        /// </returns>
        public int WriteVarAsString     (
             object _buf, 
             int _count
        ) 
        {
            var bbuffer = new byte[0];
			if( _count <= 0 )
				return 0 ;
			prepareEncoding() ;
			atl.SystemUnit.SetLength( ref bbuffer, _count );
            // A null value writes an all-space field of _count bytes; anything else is written
            // through its ToString text.
            var sbuf = _buf != null ? iEncoding.GetBytes( _buf.ToString() ) : null ;
            for ( int i = 0, to_ = (_count) - 1; i <= to_; i++ )
            {
                if (sbuf == null || i >= sbuf.Length || sbuf[i] == 0)
					bbuffer[i] = 32;
				else
					bbuffer[i] = sbuf[i];
            }
            WriteBytes( bbuffer );
			int rsl = bbuffer.Length ;
            return rsl;
        }

		/// <summary>
		///   Read _count bytes of the stream into Buffer.
		/// </summary>
		/// <param name="_buf">
		///   data to be read
		/// </param>
		/// <param name="_count">
		///   number of bytes
		/// </param>
		/// <returns>
		///   number of bytes actually read
		/// </returns>
		public int ReadBytesCnt(
		   ref byte[] _buf,
		    int     _count
		)
		{
			int rsl = Read (_buf, _count)  ;
			return rsl ;
		}

		/// <summary>
		///   Read _count bytes of the stream into Buffer.
		/// </summary>
		/// <param name="_buf">
		///   data to be read
		/// </param>
		/// <param name="_count">
		///   number of bytes
		/// </param>
		/// <param name="_offset">
		///   offset in the Buffer at which to begin storing data
		/// </param>
		/// <returns>
		///   number of bytes actually read
		/// </returns>
		public int ReadBytesCnt(
		   ref byte[] _buf,
		    int     _count,
		    int     _offset
		)
		{
			var bytes = new byte[0] ;
			int rsl  = ReadBytesSafe( ref bytes, _count ) ;
			// All _count bytes are copied even when fewer were read, so the tail of _buf past rsl
			// holds zeros, not old contents.
			Buffer.BlockCopy( bytes, 0, _buf, _offset, _count ) ;

			return rsl ;
		}

		/// <summary>
		///   Read _count bytes of the stream into Buffer. Check for resizing array.
		/// </summary>
		/// <param name="_buf">
		///   data to be read
		/// </param>
		/// <param name="_count">
		///   number of bytes
		/// </param>
		/// <returns>
		///   number of bytes actually read
		/// </returns>
		public int ReadBytesSafe(
		   ref byte[] _buf,
		   int     _count
		)
		{
			// The array is resized to _count before reading, so the caller may pass a buffer that
			// is too small or empty.
			atl.SystemUnit.SetLength (ref _buf, _count) ;
			int rsl  = Read( _buf, _count ) ;
			return rsl ;
		}

		/// <summary>
		///   Write _count bytes to the stream from the Buffer.
		/// </summary>
		/// <param name="_buf">
		///   from where data should be get
		///   buffer must be preallocated (with length of a at least _count)
		///   should be not null
		/// </param>
		public void WriteBytes(
		   byte[] _buf
		)
		{
			atl.TStreamExtender.WriteBuffer( this, _buf, _buf.Length ) ;
		} 

		/// <summary>
		///   Write _count bytes to the stream from the Buffer.
		/// </summary>
		/// <param name="_buf">
		///   from where data should be get
		///   buffer must be preallocated (with length of a at least _count)
		///   should be not null
		/// </param>
		/// <param name="_count">
		///   number of bytes
		/// </param>
		public void WriteBytesCnt(
		   byte[] _buf,
		   int    _count
		)
		{
			// At most the array length is written, so a _count larger than _buf does not read past
			// its end.
			atl.TStreamExtender.WriteBuffer( this, _buf, LorlaRel.RTL.__Global.Min(_buf.Length, _count) ) ;
		}

		/// <summary>
		///   Property CodePage.
		/// </summary>
		public int CodePage
		{
			get{
				return FCodePage ;
			}

			set
			{
				FCodePage = value ;
			}
		}

		/// <summary>
		///   Property OutputCodePage.
		/// </summary>
		public int OutCodePage
		{
			get{
				return FOutCodePage ;
			}

			set
			{
				FOutCodePage = value ;
			}
		}

		/// <summary>
		///   Reads last data after CR/LF to proper position.
		/// </summary>
		/// <param name="_previous">
		///   previous byte
		/// </param>
		/// <param name="_current">
		///   readed byte
		/// </param>
		private void ReadCRLFTail(
		   byte _previous ,
		   ref  byte _current
		)
		{
			// The byte after a CR is consumed here; at end of stream nothing is kept.
			if( Read( ref _current, 1 ) == 1 ) {
				// A second CR right after a CR is consumed as part of the same line end, not kept
				// as a blank line.
				if( _current != _previous ) {
					switch( _current ) {
					    case 10 :
					    case 13 :
					      break ;
					    default :
					      // Only a byte that is neither CR nor LF is kept for the next ReadLine; a
					      // zero byte kept here is dropped, since ReadLine checks for 0 to mean
					      // nothing is held.
					      FPreviousCharRead = _current ;
						  break ;
					}
				}
			}
		}

	}
}
