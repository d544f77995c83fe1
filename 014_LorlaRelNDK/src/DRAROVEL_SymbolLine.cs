/*
 * Implements a line symbol whose size is its rounded symbol size and whose real width and height
 * are both one, and collects nonzero integer style values parsed from strings; two small structs
 * carry per-line and command data.
 */
namespace LorlaRel.NDK
{
	using System;
	using LorlaRel.RTL;

	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	public class DRAROVEL_SymbolLine : DRAROVEL_SymbolAbstract
	{
		internal int[] arStyle ;
		protected internal override int getSize(
		)
		{
		{
			// The fractional symbol size is rounded to a whole number before the integer cast.
			var result = (int)LorlaRel.RTL.__Global.Round( symSize ) ;
			return result ;
		}
		}

		protected internal override int getRealWidth(
		)
		{
		{
			var result = 1 ;
			return result ;
		}
		}

		protected internal override int getRealHeight(
		)
		{
		{
			var result = 1 ;
			return result ;
		}
		}

		protected override  void doDestroy(
		)
		{
		{
			base.doDestroy() ;
		}
		}

		public override  void Draw( int _x ,int _y )
		{
		}

		private  void addStyleValue( string _value )
		{
		{
			if ( __Global.IsStringEmpty( _value ) )
				return ;

			// The array grows one slot before parsing; an unparsable value becomes 0, and any zero
			// is trimmed back off, so "5" appends 5 while "x" or "0" leaves the array unchanged.
			int len = arStyle != null ? arStyle.Length : 0 ;
			LorlaRel.RTL.__Global.SetLength<int>( ref arStyle, len + 1 ) ;
			try
			{
				arStyle[len] = LorlaRel.RTL.__Global.StrToInt( _value ) ;
			}
			catch ( Exception )
			{
				arStyle[len] = 0 ;
			}

			if ( arStyle[len] == 0 )
				LorlaRel.RTL.__Global.SetLength<int>( ref arStyle, len ) ;
		}
		}
	}

	internal  struct  T_LineEntry
	{
		internal sbyte  tp ;
		internal double  w ;
		internal double  w2 ;
		internal double  secant ;
		internal double  angle ;
	}

	internal  struct  T_Command
	{
		internal short  Token ;
		internal int  Value ;
	}

}
