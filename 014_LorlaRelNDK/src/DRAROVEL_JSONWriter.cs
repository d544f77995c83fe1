/*
 * Growable character buffer: Append writes one character repeated a given count at position FBPos,
 * enlarging capacity FSize when needed; Buf returns only the part written so far; Reset rewinds
 * the position without freeing storage.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	/// <summary>
	/// JSON exporter.
	/// </summary>
	[StructLayout ( LayoutKind. Auto, CharSet = CharSet.Auto )]
	internal class DRAROVEL_JSONWriter : DRAROVEL_BaseObject
	{
		/// <summary>
		/// Returns JSON string.
		/// </summary>
		public string Buf
		{ 
			get {
				return getBuffer();
			}
		}

		internal char[]  FBuf;
        internal int FBPos;
        internal int FSize;

		internal string getBuffer()
		{
			StringBuilder s = new StringBuilder();
			for ( int i = 0; i <= FBuf.Length - 1; i ++ )
				s.Append( Convert.ToChar( FBuf[i] ) );

			return LorlaRel.RTL.__Global.Copy( s.ToString(), 0, FBPos );
		}

		internal int Append( char _buf, int _size )
		{
			int r;
			int i;

			r = _size;
			if ( _size > 0 )
			{
				// Grows when free space is not larger than the count, e.g. FSize 32, FBPos 30,
				// count 2 gives Max(64, 40) = 64.
				if ( FSize - FBPos <= _size )
				{
					FSize = LorlaRel.RTL.__Global.Max( FSize * 2 , FBPos + _size + 8 );
					LorlaRel.RTL.__Global.SetLength( ref FBuf , FSize );
				}

				for ( i = 0 ; i <= _size - 1 ; i ++ )
					FBuf[FBPos + i] = _buf;
				FBPos += _size;
			}
			return r;
		}

		internal void Reset( )
		{
				// Capacity and old characters stay; later appends overwrite them.
				FBPos = 0;
		}

		/// <summary>
		/// Destroy the instance.
		/// </summary>
		protected override void doDestroy( ) 
		{
			base.doDestroy() ;
		}

		public
			DRAROVEL_JSONWriter( )
		{
			FSize = 32;
			FBPos = 0;
			LorlaRel.RTL.__Global.SetLength( ref FBuf , FSize ) ;
		}
	}
}
