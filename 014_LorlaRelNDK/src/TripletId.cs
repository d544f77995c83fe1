/*
 * Wraps the raw bytes of a VPF triplet ID, whose first byte packs 2-bit size codes.
 * calculateDataSize sums the byte lengths the codes give, and GetId decodes the field coded in the
 * top two bits from the bytes that follow.
 */
namespace LorlaRel.NDK
{ 
	internal class TripletId
	{ 

		private byte[] Fdata;

		public static int calculateDataSize( byte _definition ) 
		{
			int a = 0 ;
			byte[] locParts ;
			int i;
			int locForI;

			locParts = null ;
			a = 0 ;
			LorlaRel.RTL.__Global.SetLength<byte>( ref locParts , 3 );
			// Codes 0, 1, 2 and 3 mean 0, 1, 2 and 4 bytes; e.g. definition 0xE4 has codes 1, 2
			// and 3, giving 1 + 2 + 4 = 7.
			locParts[0] = (byte)(( _definition >> 2 ) & 0x03);
			locParts[1] = (byte)(( _definition >> 4 ) & 0x03);
			locParts[2] = (byte)(( _definition >> 6 ) & 0x03);

			locForI = 2;
			i = 0 ;
			if ( i <= locForI ) 
				do {
					switch ( locParts[i] )
					{
						case 0 :
							break ;
						case 1 :
							a = a+1 ;
							break ;
						case 2 :
							a = a+2 ;
							break ;
						case 3 :
							a = a+4 ;
							break ;
					} 
				} while ( i++ != locForI );

			return a;
		} 

		public TripletId( byte[] _data ) 
		{ 
			Fdata = _data;
		} 

		public int GetId() 
		{
			int a = 0 ;
			int i;
			int v;
			int locIDSize ;
			int locForI;

			a = 0 ;
			// Bytes are combined little-endian: Fdata {0x80, 0x34, 0x12} has code 2, so 0x34 +
			// (0x12 << 8) = 0x1234.
			locIDSize = ( Fdata[0] >> 6 ) & 0x03;
			if ( locIDSize == 3 ) 
				locIDSize = 4;
			if ( locIDSize > 0 ) 
			{ 
				locForI = locIDSize-1;
				i = 0 ;

				if ( i <= locForI ) 
					do {
						v = (int)(Fdata[i+1]);
						if ( v < 0 ) 
							v = v+(int)(40000000) ;
						a = a+( v<<(8*i)) ;

					} while ( i++ != locForI );

			} 
			return a;
		} 

		public int IntValue
		{
			get
			{
				int a;
				a = GetId();
				return a;
			}
		}
		public byte[] RawData { get { return Fdata; } }

	} 
} 
