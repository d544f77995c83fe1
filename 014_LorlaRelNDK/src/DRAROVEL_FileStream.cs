using System;
using atl = LorlaRel.RTL;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	/// <summary>
	///  FileStream allows to access files directly from the file device.
	/// </summary>
	public class DRAROVEL_FileStream : DRAROVEL_Stream
	{
		/// <summary>
		///    Helper variable for Name.
		/// </summary>
		private string         FName      ;
 
		/// <summary>
		///    Helper variable for Mode.
		/// </summary>
		private int            FMode      ;

		/// <summary>
        ///    Helper variable for PatrolRead.
		/// </summary>
		private bool           FPatrolRead  ;

      /// <summary>
      ///   Setter for PatrolRead.
      /// </summary>
      /// <param name="_value">
      ///   new value for FPatrolRead
      /// </param>
		private void setPatrolRead(
           bool _value
		)
		{
			
			// Setting the same value again does nothing, so start and stop calls on FName always
			// come in pairs.
			if( FPatrolRead == _value )
			   return ;

            FPatrolRead = _value ;

			if( _value )
			   __Global.patrol_read( FName ) ;
			else
			   __Global.patrol_read_kill( FName ) ;
		}

		/// <summary>
		///    Converts file open mode into file mode, access and share values.
		/// </summary>
		/// <param name="_mode">
		///   file open mode
		/// </param>
		/// <param name="_fileMode">
		///    converted file open mode (FileMode)
		/// </param>
		/// <param name="_fileAccess">
		///    converted file access mode (FileAccess)
		/// </param>
		/// <param name="_fileShare">
		///    converted file share mode (FileShare)
		/// </param>
		private void convertMode(
           uint _mode, out System.IO.FileMode _fileMode , out System.IO.FileAccess _fileAccess , out System.IO.FileShare _fileShare
		)
		{
			switch (_mode)
			{
				// The high byte 0xFF selects OpenOrCreate with read-write access; the low byte
				// picks the sharing. 0xFF00 and 0xFF40 both allow sharing for reading and writing.
				case 0xFF00: _fileMode = System.IO.FileMode.OpenOrCreate ; _fileAccess = System.IO.FileAccess.ReadWrite ; _fileShare = System.IO.FileShare.ReadWrite ;   break ;
				case 0xFF10: _fileMode = System.IO.FileMode.OpenOrCreate ; _fileAccess = System.IO.FileAccess.ReadWrite ; _fileShare = System.IO.FileShare.None ;        break ;
				case 0xFF20: _fileMode = System.IO.FileMode.OpenOrCreate ; _fileAccess = System.IO.FileAccess.ReadWrite ; _fileShare = System.IO.FileShare.Read ;        break ;
				case 0xFF30: _fileMode = System.IO.FileMode.OpenOrCreate ; _fileAccess = System.IO.FileAccess.ReadWrite ; _fileShare = System.IO.FileShare.Write ;       break ;
				case 0xFF40: _fileMode = System.IO.FileMode.OpenOrCreate ; _fileAccess = System.IO.FileAccess.ReadWrite ; _fileShare = System.IO.FileShare.ReadWrite ;   break ;
				// In the low byte, the low nibble picks the mode and access: 0 read an existing
				// file, 1 truncate it for writing, 2 read-write an existing file. The high nibble
				// picks sharing: 1 none, 2 read, 3 write, 4 read-write, and 0 the same as 4.
				case 0x00: _fileMode = System.IO.FileMode.Open ; _fileAccess = System.IO.FileAccess.Read ; _fileShare = System.IO.FileShare.ReadWrite ;    break ;
				// Truncate requires the file to exist already; a missing file makes the FileStream
				// constructor throw rather than create it.
				case 0x01: _fileMode = System.IO.FileMode.Truncate ; _fileAccess = System.IO.FileAccess.Write ; _fileShare = System.IO.FileShare.ReadWrite ;   break ;
				case 0x02: _fileMode = System.IO.FileMode.Open ; _fileAccess = System.IO.FileAccess.ReadWrite ; _fileShare = System.IO.FileShare.ReadWrite ; break ;
				case 0x10: _fileMode = System.IO.FileMode.Open ; _fileAccess = System.IO.FileAccess.Read ; _fileShare = System.IO.FileShare.None ;    break ;
				case 0x20: _fileMode = System.IO.FileMode.Open ; _fileAccess = System.IO.FileAccess.Read ; _fileShare = System.IO.FileShare.Read ;        break ;
				case 0x30: _fileMode = System.IO.FileMode.Open ; _fileAccess = System.IO.FileAccess.Read ; _fileShare = System.IO.FileShare.Write ;       break ;
				case 0x40: _fileMode = System.IO.FileMode.Open ; _fileAccess = System.IO.FileAccess.Read ; _fileShare = System.IO.FileShare.ReadWrite ;   break ;
				case 0x11: _fileMode = System.IO.FileMode.Truncate ; _fileAccess = System.IO.FileAccess.Write ; _fileShare = System.IO.FileShare.None ;        break ;
				case 0x21: _fileMode = System.IO.FileMode.Truncate ; _fileAccess = System.IO.FileAccess.Write ; _fileShare = System.IO.FileShare.Read ;        break ;
				case 0x31: _fileMode = System.IO.FileMode.Truncate ; _fileAccess = System.IO.FileAccess.Write ; _fileShare = System.IO.FileShare.Write ;       break ;
				case 0x41: _fileMode = System.IO.FileMode.Truncate ; _fileAccess = System.IO.FileAccess.Write ; _fileShare = System.IO.FileShare.ReadWrite ;   break ;
				case 0x12: _fileMode = System.IO.FileMode.Open ; _fileAccess = System.IO.FileAccess.ReadWrite ; _fileShare = System.IO.FileShare.None ;        break ;
				case 0x22: _fileMode = System.IO.FileMode.Open ; _fileAccess = System.IO.FileAccess.ReadWrite ; _fileShare = System.IO.FileShare.Read ;        break ;
				case 0x32: _fileMode = System.IO.FileMode.Open ; _fileAccess = System.IO.FileAccess.ReadWrite ; _fileShare = System.IO.FileShare.Write ;       break ;
				case 0x42: _fileMode = System.IO.FileMode.Open ; _fileAccess = System.IO.FileAccess.ReadWrite ; _fileShare = System.IO.FileShare.ReadWrite ;   break ;

				// Any other code throws before a file is opened, so the constructor leaves no
				// handle behind.
				default: throw new Exception("Access code " + _mode.ToString() + " is not supported") ;
			}
		}

		/// <summary>
		///   Returns info about read ability of a stream.
		/// </summary>
		/// <returns>
		///   True if stream is readable
		/// </returns>
		protected internal override bool getCanRead()
		{
			return FInnerStream.CanRead ;
		}

		/// <summary>
		///	  Returns info about seek ability of a stream.
		/// </summary>
		/// <returns>
		///   True if stream is seekable
		/// </returns>
		protected internal override bool getCanSeek()
		{
			return FInnerStream.CanSeek ;
		}

		/// <summary>
		///	  Returns info about write ability of a stream.
		/// </summary>
		/// <returns>
		///   True if stream is writable
		/// </returns>
		protected internal override bool getCanWrite()
		{
			return FInnerStream.CanWrite ;
		}

		/// <summary>
		///   The size of the stream.
		/// </summary>
		/// <returns>
		///   stream size as bytes
		/// </returns>
		protected internal override long getLength()
		{
			return FInnerStream.Length ;
		}

		/// <summary>
		///   Current position of the stream.
		/// </summary>
		/// <returns>
		///   current stream position
		/// </returns>
		protected internal override long getPosition()
		{
			return FInnerStream.Position ;
		}

		/// <summary>
		///	  Current position of the stream.
		/// </summary>
		/// <param name="_i">
		///   value
		/// </param>
		protected internal override void setPosition( long _i )
		{
		    FInnerStream.Position = _i;
		}

       /// <summary>
       ///   Create an instance.
       /// </summary>
       /// <param name="_name">
       ///   file locator
       /// </param>
       /// <param name="_mode">
       ///   access mode, which defines openning mode for opened file
       /// </param>
       public DRAROVEL_FileStream(
            string _name,
		   uint   _mode
       )
		{
            FName              = _name ;
            FMode              = (int)_mode ;
            FPatrolRead        = false ;

            System.IO.FileMode fmode ;
            System.IO.FileAccess faccess ;
            System.IO.FileShare fshare ;
            
            // Names and mode are stored before the file is opened; if opening throws, no stream is
            // assigned and no patrol-read logging has been started.
            convertMode(_mode, out fmode, out faccess, out fshare );

            FInnerStream = new System.IO.FileStream(_name, fmode, faccess, fshare);
		}

        /// <summary>
        /// Changes an offset.
        /// </summary>
        /// <param name="_offset">
        /// file offset
        /// </param>
        /// <param name="_origin">
        /// start position of an offset
        /// </param>
        /// <returns>
        /// New file offset.
        /// </returns>
        public override long Seek(
            long _offset, 
            System.IO.SeekOrigin _origin
        )
        {
            return FInnerStream.Seek(_offset, _origin);
        }

        /// <summary>
        /// Changes a size of the stream.
        /// </summary>
        /// <param name="_value">
        /// new size
        /// </param>
        public override void SetLength(long _value)
        {
            FInnerStream.SetLength(_value);
        }

        /// <summary>
        /// Reads count from the stream into Buffer from specific offset.
        /// </summary>
        /// <param name="_buffer">
        /// Buffer contains result of the operation
        /// </param>
        /// <param name="_offset">
        /// Offset
        /// </param>
        /// <param name="_count">
        /// Number of bytes
        /// </param>
        /// <returns>
        /// Number of bytes actually read.
        /// </returns>
        public override int Read(byte[] _buffer, int _offset, int _count)
        {
            return FInnerStream.Read(_buffer, _offset, _count);
        }

        /// <summary>
        /// Write count bytes to the stream from the Buffer to specific offset.
        /// </summary>
        /// <param name="_buffer">
        /// Buffer with data to be written.
        /// </param>
        /// <param name="_offset">
        /// Offset
        /// </param>
        /// <param name="_count">
        /// Size
        /// </param> 
        public override void Write(byte[] _buffer, int _offset, int _count)
        {
            FInnerStream.Write(_buffer, _offset, _count);
        }

         /// <summary>
        /// Flush buffers to the stream
        /// </summary>
        public override void Flush()
        {
            FInnerStream.Flush();
        }

		/// <summary>
		///   Destroy an instance.
		/// </summary>
		protected override void doDestroy()
		{
			// Patrol-read logging for FName is stopped before the base destroy, so no logging is
			// left running for this file.
			if( FPatrolRead ) {
				FPatrolRead = false ;
				__Global.patrol_read_kill( FName ) ;
			}
			base.doDestroy() ;
		}

		/// <summary>
		///   Check if end of file is detected.
		/// </summary>
		/// <returns>
		///   True if end of file detected
		/// </returns>
		public override bool Eof(
		)
		{
			// End of file means the position is at or past the length; a seek past the end also
			// counts as end of file.
			return FInnerStream.Position >= FInnerStream.Length;
		}

		/// <summary>
		///   Size of the stream.
		/// </summary>
		public long Size
		{
		    get
		    {
			    return getLength() ;
			}
			set
			{
			    // Setting Size changes the file length, truncating or extending it, and needs
			    // write access.
			    SetLength(value) ;
			}
		}

		/// <summary>
		///   Is reading sequence logging enabled? (used in debug only).
		/// </summary>
		public bool PatrolRead
		{
			get
			{
				return FPatrolRead ;
			}

			set
			{
				setPatrolRead( value ) ;
			}
		}
	}
}
