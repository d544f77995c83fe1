using System;

namespace LorlaRel.NDK
{
	#region ----------------------- T_DWG_Bits ------------------------
	
    /// <summary>
    /// Cursor over a bit-packed buffer: chain holds the bytes, count is how many are valid, offset
    /// is the current byte and bits the bit index inside it, counted from the most significant bit
    /// (0..7).
    /// </summary>
    internal struct
    T_DWG_Bits
    {
        internal byte[] chain;
        internal uint count;
        internal uint offset;
        internal byte bits;
    }

    #endregion
	
	#region ---------------------- T_DWG_Handler ----------------------
	
    /// <summary>
    /// Result of bit_read_H: code is the high nibble of the first byte, count the number of value
    /// bytes that follow (0..4), value those bytes as an unsigned integer.
    /// </summary>
    internal struct
    T_DWG_Handler
    {
        internal byte code;
        internal byte count;
        internal uint value;
    }
	
	#endregion
		
	#region ---------------------- T_DWG_Variable ----------------------
	
	internal struct
    T_DWG_Variable
    {
        internal string     name;
        internal object     value;
        internal DRAROVEL_Point3D ptg;
    }
	
	#endregion
	
	
	#region ---------------------- T_DWG_ByteUtils ----------------------
	
	[ System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto ) ]
    internal class T_DWG_ByteUtils : DRAROVEL_Object
    {
        /// <summary>
        /// Advances the cursor by b bits. Once the cursor is on the last byte, any move past it
        /// parks the cursor at bit 7 instead of stepping off the buffer, so later reads keep
        /// returning data from the last byte rather than indexing out of range. With count zero,
        /// count - 1 wraps to uint.MaxValue and the guard never trips.
        /// </summary>
        private void  move_bits (ref T_DWG_Bits  _data, int b)
        {
        	int c = _data.bits + b;
            if (_data.offset >= _data.count - 1 && c > 7) {
                _data.bits = 7;
                return;
            }
            // Example: bits 6 plus 5 gives c 11, so bits becomes 3 and offset grows by 1.
            _data.bits = ( byte ) ( c % 8 );
            _data.offset = (uint)LorlaRel.RTL.__Global.Trunc( _data.offset + (double)c / 8 );
        }
        
    	public
        byte bit_read_B( ref T_DWG_Bits _data )
        {
            byte B;
            byte a = _data.chain[ _data.offset ];
            // The mask picks the current bit; the shift moves it down to bit 0, so the result is
            // always 0 or 1.
            B =     ( byte ) ( ( ( ( a ) & ( 0x80 >> _data.bits ) ) >> ( 7 - _data.bits ) ) );
            move_bits( ref _data, 1 );
            return B;
        }
        
        public
        byte bit_read_BB(ref T_DWG_Bits _data)
        {
        	byte BB = default (byte);             
        	byte a;
        	byte b;             
            a = _data.chain[ _data.offset ];
            // While both bits sit in the current byte, a single mask is enough. At bit 7 the pair
            // straddles two bytes: the low bit of this byte becomes the high bit of the result,
            // and the next byte's top bit becomes the low bit.
            if (_data.bits < 7) {
                BB =     (byte)( ( ( ( a ) & ( 0xC0 >> _data.bits ) ) >> ( 6 - _data.bits ) ) );
            }
            else {
                BB =     (byte)( ( ( a ) & 0x01 ) << 1 );
                // The second byte is read only when one exists; on the last byte the low bit of
                // the result stays 0.
                if (_data.offset < _data.count - 1) {
                    b = _data.chain[ _data.offset + 1 ];
                    BB |=     (byte)( ( ( b ) & 0x80 ) >> 7 );
                }
            }
            move_bits( ref _data, 2 );
            byte _Result = BB;
            return      _Result;
        }
       
        /// <summary>
        /// Two-bit prefix: 0 means a full 8-byte double follows, 1 means 1.0, 2 means 0.0. Prefix 3
        /// reads nothing more and returns NaN.
        /// </summary>
        public
        double bit_read_BD( ref T_DWG_Bits _data )
        {
            double BD;
            T_DWG_ByteUtils self = this;
            byte a = bit_read_BB( ref _data );
            if ( a == 0 )
            {
                BD = bit_read_RD( ref _data );
                return BD;
            }
            if ( a == 1 )
            {
                BD = (double) 1;
                return BD;
            }
            if ( a == 2 )
            {
                BD = (double) 0;
                return BD;
            }
            BD = Double.NaN;
            return BD;
        }
        
        /// <summary>
        /// A single set bit stands for the default (0, 0, 1) vector and consumes no more data;
        /// otherwise three bit-doubles follow in x, y, z order.
        /// </summary>
        public
        void bit_read_BE( ref T_DWG_Bits _data, ref double _x, ref double _y, ref double _z )
        {
            T_DWG_ByteUtils self = this;
            if ( self.bit_read_B( ref _data ) == 1 )
            {
                _x = 0.0;
                _y = 0.0;
                _z = 1.0;
            }
            else
            {
                _x = self.bit_read_BD( ref _data );
                _y = self.bit_read_BD( ref _data );
                _z = self.bit_read_BD( ref _data );
            }
        }
        
        /// <summary>
        /// Prefix 0 reads a 32-bit value, 1 reads one byte, 2 gives 0, and 3 gives 256 with nothing
        /// read. bit_read_BS uses the same prefixes but reads 16 bits for prefix 0.
        /// </summary>
        public
        uint bit_read_BL( ref T_DWG_Bits _data )
        {
            uint BL;
            T_DWG_ByteUtils self = this;
            byte a = bit_read_BB( ref _data );
            if ( a == 0 )
            {
                BL = self.bit_read_RL( ref _data );
                return BL;
            }
            if ( a == 1 )
            {
                BL = self.bit_read_RC( ref _data );
                return BL;
            }
            if ( a == 2 )
            {
                BL = 0;
                return BL;
            }
            BL = (uint) 256;
            return BL;
        }

        public
        uint bit_read_BS( ref T_DWG_Bits _data )
        {
            uint BS;
            T_DWG_ByteUtils self = this;
            byte a = self.bit_read_BB( ref _data );
            if ( a == 0 )
            {
                BS = self.bit_read_RS( ref _data );
                return BS;
            }
            if ( a == 1 )
            {
                BS = self.bit_read_RC( ref _data );
                return BS;
            }
            if ( a == 2 )
            {
                BS = 0;
                return BS;
            }
            BS = (uint) 256;
            return BS;
        }
        
        /// <summary>
        /// A set bit means 0.0 with nothing more read; otherwise a bit-double follows.
        /// </summary>
        public
        double bit_read_BT( ref T_DWG_Bits _data )
        {
            double BT;
            T_DWG_ByteUtils self = this;
            int a = self.bit_read_B( ref _data );
            if ( a == 1 )
                BT = 0.0;
            else
                BT = self.bit_read_BD( ref _data );
            return BT;
        }
        
        /// <summary>
        /// Prefix 0 keeps _def, and 3 reads a full double. Prefix 2 replaces bytes 4 and 5 of _def
        /// and then bytes 0 to 3, while prefix 1 replaces only bytes 0 to 3. Bytes taken from _def
        /// follow the platform byte order given by BitConverter.
        /// </summary>
        public
        double bit_read_DD( ref T_DWG_Bits _data, double _def )
        {
            double DD;
            T_DWG_ByteUtils self = this;
            byte[] buf = new byte[8];
            byte a = bit_read_BB( ref _data );
            if ( a == 0 )
            {
                DD = _def;
                return DD;
            }
            if ( a == 3 )
            {
                DD = bit_read_RD( ref _data );
                return DD;
            }
            Buffer.BlockCopy( BitConverter.GetBytes( _def ), 0, buf, 0, 8 );
            if ( a == 2 )
            {
                buf[ 4 ] = bit_read_RC( ref _data );
                buf[ 5 ] = bit_read_RC( ref _data );
            }
            buf[ 0 ] = bit_read_RC( ref _data );
            buf[ 1 ] = bit_read_RC( ref _data );
            buf[ 2 ] = bit_read_RC( ref _data );
            buf[ 3 ] = bit_read_RC( ref _data );
            DD = (double) BitConverter.ToDouble( buf, 0 );
            return DD;
        }

        /// <summary>
        /// Returns -1 with count and value zeroed when the length nibble is above 4, since a larger
        /// count would index past the 4-byte buffer. The value bytes are stored most significant
        /// first, which is why the loop fills buf from the top down.
        /// </summary>
        public
        int bit_read_H( ref T_DWG_Bits _data, ref T_DWG_Handler _handler )
        {
            int H;
            T_DWG_ByteUtils self = this;
            byte[] buf = new byte[4];
            _handler.code = bit_read_RC( ref _data );
            _handler.count = (byte) ( ( _handler.code ) & 0x0F );
            _handler.code = (byte) ( ( ( _handler.code ) & 0xF0 ) >> 4 );
            _handler.value = (uint)0x0;
            if ( _handler.count > (uint)0x4 )
            {
                _handler.count = 0;
                H = (int) -1;
                return H;
            }
            Buffer.BlockCopy( BitConverter.GetBytes( _handler.value ), 0, buf, 0, 4 );
            for ( int i = _handler.count - 1; i >= 0; i-- )
            {
                buf[ i ] = bit_read_RC( ref _data );
            }
            _handler.value = (uint) BitConverter.ToUInt32( buf, 0 );
            H = (int) 0;
            return H;
        }
        
        /// <summary>
        /// Reads up to four bytes. Each byte carries 7 data bits, and its high bit means another
        /// byte follows. In the last byte, bit 0x40 is the sign, cleared before merging. Example:
        /// 0x85 then 0x01 gives 5 | (1 &lt;&lt; 7) = 133. If four continuation bytes occur, the
        /// result is 0.
        /// </summary>
        public
        int bit_read_MC( ref T_DWG_Bits _data )
        {
            int MC;
            int sign = 0;
            byte[] buf = new byte[5];
            T_DWG_ByteUtils self = this;
            uint word = (uint)0x0;
            int i = 3;
            int shift = 0;
            while ( i > -1 )
            {
                buf[ i ] = bit_read_RC( ref _data );
                if ( ( ( buf[ i ] ) & ( 0X80 ) ) == 0 )
                {
                    if ( ( ( buf[ i ] ) & ( 0X40 ) ) > 0 )
                    {
                        sign = (int)0x1;
                        buf[ i ] = (byte) ( ( buf[ i ] ) & 0xBF );
                    }
                    // In the final byte, only the 6 data bits below the sign bit are used.
                    word |= (uint) ( ( buf[ i ] ) << shift );
                    if ( sign == 1 )
                        MC = (int) - Convert.ToInt32( word );
                    else
                        MC = (int) word;
                    return MC;
                }
                buf[ i ] = (byte) ( ( buf[ i ] ) & 0x7F );
                word |= (uint) ( ( buf[ i ] ) << ( shift ) );
                i--;
                shift += 7;
            }
            MC = 0;
            return MC;
        }
        
        /// <summary>
        /// Reads up to two 16-bit words, each with a continuation flag in bit 15. The shift
        /// grows by 15 per word, so a second word is placed above the first word's 15 bits.
        /// </summary>
        public
        uint bit_read_MS( ref T_DWG_Bits _data )
        {
            uint MS;
            T_DWG_ByteUtils self = this;
            uint[] buf = new uint[3];
            uint word = (uint)0x0;
            int i = 1;
            int shift = 0;
            while ( i > -1 )
            {
                buf[ i ] = bit_read_RS( ref _data );
                if ( ( ( buf[ i ] ) & ( 0X8000 ) ) == 0x0 )
                {
                    word |= ( ( buf[ i ] ) << ( shift ) );
                    MS = word;
                    return MS;
                }
                buf[ i ] = ( buf[ i ] ) & 0x7FFF;
                word |= ( ( buf[ i ] ) << ( shift ) );
                i--;
                shift += 15;
            }
            MS = (uint) 0x0;
            return MS;
        }

        public
        byte bit_read_RC( ref T_DWG_Bits _data )
        {
            byte RC;
            T_DWG_ByteUtils self = this;
            byte test;
            byte a = _data.chain[ _data.offset ];
            // On a byte boundary the byte is taken whole. Otherwise the high part comes from this
            // byte and the low part from the next; on the last byte the low bits stay 0.
            if ( _data.bits == 0 )
            {
                RC = a;
            }
            else
            {
                RC = (byte) ( ( a ) << ( _data.bits ) );
                if ( _data.offset < _data.count - 1 )
                {
                    test = _data.chain[ _data.offset + 1 ];
                    RC |= (byte) ( test >> ( 8 - _data.bits ) );
                }
            }
            self.move_bits( ref _data, 8 );
            return RC;
        }
        
        public
        double bit_read_RD( ref T_DWG_Bits _data )
        {
            double RD;
            T_DWG_ByteUtils self = this;
            int i;
            // Only the first 8 bytes form the double; the byte order is the platform's, as given
            // by BitConverter.
            byte[] buf = new byte[9];
            for ( i = 0; i <= 7; i++ )
            {
                buf[ i ] = bit_read_RC( ref _data );
            }
            RD = (double) BitConverter.ToDouble( buf, 0 );
            double _Result = RD;
            return _Result;
        }

        public
        uint bit_read_RL( ref T_DWG_Bits _data )
        {
            uint RL;
            T_DWG_ByteUtils self = this;
            uint v1 = bit_read_RS( ref _data );
            uint v2 = bit_read_RS( ref _data );
            // Little-endian: the first 16-bit word is the low half.
            RL = (uint) ( ( v2 << 16 ) | v1 );
            return RL;
        }

        public
        uint bit_read_RS( ref T_DWG_Bits _data )
        {
            uint RS;
            T_DWG_ByteUtils self = this;
            byte BS = bit_read_RC( ref _data );
            byte test = bit_read_RC( ref _data );
            RS = (uint) ( ( test << 8 ) | BS );
            return RS;
        }

        /// <summary>
        /// The length comes from a bit-short and counts bytes. A terminator is added when the last
        /// byte is not 0, so the conversion always sees an ended string. The result is trimmed, and
        /// a zero length gives "".
        /// </summary>
        public
        string  bit_read_T( ref T_DWG_Bits _data )
        {
        	string T;
        	T_DWG_ByteUtils self = this;
        	byte[] s = null;
        	T = "";
        	int l = (int) bit_read_BS(ref _data);
        	if(l > 0)
        	{
        		LorlaRel.RTL.__Global.SetLength( ref s, l); 
        		for (int i =0; i< l; i++)
        			s[i] = bit_read_RC(ref _data );
        		if (s[l - 1] != 0)
        		{
        			LorlaRel.RTL.__Global.SetLength( ref s, l + 1);
        			s[l] = 0;
        		}
        		T = LorlaRel.RTL.__Global.Trim(__Global.ConvertAnsiString(s));
        	}
        	return T;
        }
        
        /// <summary>
        /// Extended data is skipped, not stored. Each block is a bit-short length, a handle, then
        /// typed items until the length runs out, and a zero length ends the list. len is reduced
        /// by the bytes each item consumes besides its type byte, so a count that does not match
        /// can drive len below zero, which ends the inner loop early.
        /// </summary>
        public
        void bit_read_X( ref T_DWG_Bits _data )
        {
            T_DWG_ByteUtils self = this;
            int len;
            int i;
            T_DWG_Handler handler = default( T_DWG_Handler );
            len = (int) bit_read_BS( ref _data );
            while ( len != 0 )
            {
                bit_read_H( ref _data, ref handler );
                while ( len > 0 )
                {
                    uint c = bit_read_RC( ref _data );
                    len--;
                    // Type codes that are not listed consume only their type byte.
                    switch ( c )
                    {
                        case 0:
                            i = (int) bit_read_RC( ref _data );
                            bit_read_RS( ref _data );
                            for ( int j = 0; j <= i - 1; j++ )
                            {
                                bit_read_RC( ref _data );
                            }
                            len = len - i - 3;
                            break;
                        case 1:
                            break;
                        case 2:
                            bit_read_RC( ref _data );
                            len--;
                            break;
                        case 3:
                        case 5:
                            for ( int j = 0; j <= 7; j++ )
                            {
                                bit_read_RC( ref _data );
                            }
                            len = len - 8;
                            break;
                        case 4:
                            i = (int) bit_read_RC( ref _data );
                            for ( int j = 0; j <= i - 1; j++ )
                            {
                                bit_read_RC( ref _data );
                            }
                            len = len - i - 1;
                            break;
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                            bit_read_RD( ref _data );
                            bit_read_RD( ref _data );
                            bit_read_RD( ref _data );
                            len = len - 24;
                            break;
                        case 40:
                        case 41:
                        case 42:
                            bit_read_RD( ref _data );
                            len = len - 8;
                            break;
                        case 0x46:
                            bit_read_RS( ref _data );
                            len = len - 2;
                            break;
                        case 0x47:
                            bit_read_RL( ref _data );
                            len = len - 4;
                            break;
                    }
                }
                len = (int) bit_read_BS( ref _data );
            }
        }
        
    }
	
	#endregion
}
