/*
 * Holds marker drawing parameters: style, symbol, symbol rotation and size, with rotation and size
 * each paired with a field-based parameter object. Every setter first calls prepareParams. When
 * the parent is a vector section with a shape, prepareParams hands back a per-section copy kept in
 * the section's FMarker, so the write lands there instead of on this object. Setting an equal
 * value returns early, and any change calls Touch. assignInternal copies the marker fields from
 * another instance or from a fresh default one. LoadFromIni registers named readers bound to the
 * setters, and SaveToIni writes each value next to the matching value of a comparison marker.
 */
using System;

using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace LorlaRel.NDK
{
	[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)] 
	public partial class DRAROVEL_ParamsMarker : DRAROVEL_ParamsFeature
	{
		/// <summary>
		/// Marker style; the Style getter reads it directly, with no field-based override.
		/// </summary>
		private DRAROVEL_MarkerStyle FStyle ;

		private DRAROVEL_SymbolAbstract FSymbol ;

		private double FSymbolRotate ;

		/// <summary>
		/// Field-based companion of FSymbolRotate, combined with it in GetParamRotate and freed in
		/// doDestroy.
		/// </summary>
		private DRAROVEL_ParamsField FSymbolRotateEx ;

		private int FSize ;

		/// <summary>
		/// Field-based companion of FSize, combined with it in GetParamSize and freed in doDestroy.
		/// </summary>
		private DRAROVEL_ParamsField FSizeEx ;


		protected void setStyle(

DRAROVEL_MarkerStyle _value
 )
		{
			DRAROVEL_ParamsMarker obj;

			// The value goes to the object prepareParams returns, which can be a per-section copy
			// rather than this, so the comparison and the assignment use obj's field and not this
			// one's.
			obj = prepareParams() as DRAROVEL_ParamsMarker;

			if (obj.FStyle == _value)  return;

			obj.FStyle = _value;

			// Touch runs only when the stored value really changes; setting the same style twice
			// does nothing the second time.
			obj.Touch();
		}


		protected void setSymbol(

DRAROVEL_SymbolAbstract _value
 )
		{
			DRAROVEL_ParamsMarker obj;

			obj = prepareParams() as DRAROVEL_ParamsMarker;

			if (obj.FSymbol == _value)  return;

			obj.FSymbol = _value;

			obj.Touch();
		}


		protected void setSymbolRotate(

double _value
 )
		{
			DRAROVEL_ParamsMarker obj;

			obj = prepareParams() as DRAROVEL_ParamsMarker;

			// Exact double comparison: setting 45.0 twice returns early, while any difference,
			// however small, stores the value and calls Touch.
			if (obj.FSymbolRotate == _value)  
				return ;

			obj.FSymbolRotate = _value;

			obj.Touch();
		}


		protected double getSymbolRotate(

 )
		{
			
			// Combines the stored angle with FSymbolRotateEx, so the result can differ from the
			// value last passed to setSymbolRotate; it reads this object's fields, not those of a
			// copy prepareParams may have made.
			return GetParamRotate( FSymbolRotate, FSymbolRotateEx );
		}


		protected void setSize(

int _value
 )
		{
			DRAROVEL_ParamsMarker obj;

			obj = prepareParams() as DRAROVEL_ParamsMarker;

			if (obj.FSize == _value)  return;

			obj.FSize = _value;

			obj.Touch();
		}


		protected int getSize(

 )
		{
			
			// Combines the stored size with FSizeEx through GetParamSize, so Size can differ from
			// the last value set.
			return GetParamSize( FSize, FSizeEx );
		}



		internal override DRAROVEL_ParamsVector prepareParams(

 )
		{
			DRAROVEL_ParamsSectionVector sec     ;

			DRAROVEL_ParamsVector result ;

			// The redirect happens only when a parent proxy exists and its shape is set; otherwise
			// edits apply to this object itself.
			if ( ( FParentProxy != null ) &&
				( ( FParentProxy as DRAROVEL_ParamsSectionVector ).FShape != null ) ) {
				sec = prepareParamsVector();

				// Example: with a shape set and no FMarker yet, a first setSize(5) creates a copy,
				// parents it to the section, stores it in FMarker and sets the copy's size to 5; a
				// later setStyle finds FMarker and edits that same copy.
				if ( sec.FMarker == null )
				 {
					result = CreateCopy() as DRAROVEL_ParamsMarker ;

					result.Parent = sec;

					sec.FMarker = result as DRAROVEL_ParamsMarker;
				}
				else
					result = sec.FMarker;
			}
			else
				result = this;

			return result;
		}


		internal override void assignInternal(

LorlaRel.RTL.TPersistent _source
 )
		{
			LorlaRel.RTL.TPersistent lsource;

			// A null source means reset: a temporary default instance serves as the source, so
			// every field takes its default value.
			if ( _source == null )
				lsource = new DRAROVEL_ParamsMarker();
			else
				lsource = _source;

			try {
				 // A source that is not a marker skips the marker fields and is only passed on to
				 // base.assignInternal.
				 if ( lsource is DRAROVEL_ParamsMarker ) {
					FStyle = ( lsource as DRAROVEL_ParamsMarker ).Style;

					FSize = ( lsource as DRAROVEL_ParamsMarker ).Size;

					// The Ex objects are filled in place through Assign, while Symbol is copied as
					// a reference.
					FSizeEx .Assign( ( lsource as DRAROVEL_ParamsMarker ).SizeEx );

					FSymbol = ( lsource as DRAROVEL_ParamsMarker ).Symbol;

					FSymbolRotate = ( lsource as DRAROVEL_ParamsMarker ).SymbolRotate;

					FSymbolRotateEx .Assign( ( lsource as DRAROVEL_ParamsMarker ).SymbolRotateEx );

				}

				base.assignInternal( lsource );
			}
			finally {
				// Only the temporary default made for a null source is freed here; a caller's
				// source is left untouched.
				if ( lsource != _source ) {
					object obj = lsource;
					__Global.FreeObject( ref obj ) ;
				}
			}
		}


		protected override void doDestroy(

 )
		{
			object obj;

			// Each Ex object is released through an object variable, and the field then takes
			// whatever FreeObject leaves in that variable.
			obj = FSizeEx;
			__Global.FreeObject( ref obj ) ;
			FSizeEx = obj as DRAROVEL_ParamsField;

			obj = FSymbolRotateEx;
			__Global.FreeObject( ref obj ) ;
			FSymbolRotateEx = obj as DRAROVEL_ParamsField;

			// The base destroy runs only after the marker's own Ex objects are released.
			base.doDestroy();
		}




		public override void Assign(

LorlaRel.RTL.TPersistent _source
 )
		{
			DRAROVEL_ParamsMarker prm;

			// Like the setters, Assign goes through prepareParams, so for a section with a shape
			// it fills the per-section copy.
			prm = prepareParams() as DRAROVEL_ParamsMarker;

			prm.assignInternal( _source );
		}


		public override void LoadFromIni(

DRAROVEL_Ini _ini
 )
		{
			// Readers are added between prepareIniContext and finalizeIniContext, and the finally
			// block makes sure the context is finalized even if an Add throws.
			__Global.prepareIniContext( _ini ) ;

			try
			 {
				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"Style", new T_readMarker( setStyle, Style ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"Size", new T_readInteger( setSize, Size ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"SizeEx", new T_readField( _ini, SizeEx, SizeEx ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"Color", new T_readColor( setColor, Color ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"ColorEx", new T_readField( _ini, ColorEx, ColorEx ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"Bitmap", new T_readBitmapSafe( setBitmapSafe, RestoreBitmap() ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"Pattern", new T_readPattern( setPattern, Pattern ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"Symbol", new T_readSymbol( setSymbol, Symbol ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"SymbolRotate", new T_readFloat( setSymbolRotate, SymbolRotate ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"SymbolRotateEx", new T_readField( _ini, SymbolRotateEx, SymbolRotateEx ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"OutlineStyle", new T_readPen( setOutlineStyle, OutlineStyle ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"OutlineWidth", new T_readInteger( setOutlineWidth, OutlineWidth ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"OutlineWidthEx", new T_readField( _ini, OutlineWidthEx, OutlineWidthEx ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"OutlineColor", new T_readColor( setOutlineColor, OutlineColor ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"OutlineColorEx", new T_readField( _ini, OutlineColorEx, OutlineColorEx ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"OutlineBitmap", new T_readBitmapSafe( setOutlineBitmapSafe, RestoreOutlineBitmap() ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"OutlinePattern", new T_readPattern( setOutlinePattern, OutlinePattern ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"SmartSize", new T_readInteger( setSmartSize, SmartSize ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"SmartSizeField", new T_readString( setSmartSizeField, SmartSizeField ) );


				( _ini.InternalContext as LorlaRel.RTL.TDictionary<String,T_read>  ).Add( @"ShowLegend", new T_readBoolean( setShowLegend, ShowLegend ) );

			}
			finally {
				__Global.finalizeIniContext( _ini ) ;
			}
		}


		public override void SaveToIni(

DRAROVEL_Ini _ini
 )
		{
			DRAROVEL_ParamsMarker lini;

			// The comparison object is a fresh default when this is the root section's own marker;
			// otherwise it is the root's marker, so a nested marker is written next to the root's
			// values.
			if ( ( GetRoot() as DRAROVEL_ParamsSectionVector ).Marker == this )
				lini = new DRAROVEL_ParamsMarker();
			else
				lini = ( GetRoot() as DRAROVEL_ParamsSectionVector ).Marker;

			try {
				// Every write passes the key, this object's value and the comparison object's
				// value.
				_ini.WriteMarker( @"Style",
							   Style,
							   lini.Style
							  );

				_ini.WriteInteger( @"Size",
							   Size,
							   lini.Size
							  );

				SizeEx.WriteToIni( _ini, @"SizeEx",
							   lini.SizeEx
							  );

				_ini.WriteColor( @"Color",
							   Color,
							   lini.Color
							  );

				ColorEx.WriteToIni( _ini, @"ColorEx",
							   lini.ColorEx
							  );

				_ini.WriteBitmap( @"Bitmap",
							   RestoreBitmap(),
							   lini.RestoreBitmap()
							  );

				_ini.WritePattern( @"Pattern",
							   Pattern,
							   lini.Pattern
							  );

				_ini.WriteSymbol( @"Symbol",
							   Symbol,
							   lini.Symbol
							  );

				_ini.WriteFloat( @"SymbolRotate",
							   SymbolRotate,
							   lini.SymbolRotate
							  );

				SymbolRotateEx.WriteToIni( _ini, @"SymbolRotateEx",
							   lini.SymbolRotateEx
							  );

				_ini.WritePen( @"OutlineStyle",
							   OutlineStyle,
							   lini.OutlineStyle
							  );

				_ini.WriteInteger( @"OutlineWidth",
							   OutlineWidth,
							   lini.OutlineWidth
							  );

				OutlineWidthEx.WriteToIni( _ini, @"OutlineWidthEx",
							   lini.OutlineWidthEx
							  );

				_ini.WriteColor( @"OutlineColor",
							   OutlineColor,
							   lini.OutlineColor
							  );

				OutlineColorEx.WriteToIni( _ini, @"OutlineColorEx",
							   lini.OutlineColorEx
							  );

				_ini.WriteBitmap( @"OutlineBitmap",
							   RestoreOutlineBitmap(),
							   lini.RestoreOutlineBitmap()
							  );

				_ini.WritePattern( @"OutlinePattern",
							   OutlinePattern,
							   lini.OutlinePattern
							  );

				_ini.WriteInteger( @"SmartSize",
							   SmartSize,
							   lini.SmartSize
							  );

				_ini.WriteString( @"SmartSizeField",
							   SmartSizeField,
							   lini.SmartSizeField
							  );

				_ini.WriteBoolean( @"ShowLegend",
							   ShowLegend,
							   lini.ShowLegend
							  );

			}
			finally {
				// The same test as above decides whether lini was created here and so must be
				// freed.
				if ( ( GetRoot() as DRAROVEL_ParamsSectionVector ).Marker == this ) {
					object obj = lini;
					__Global.FreeObject( ref obj );
				}
			}
		}






		public DRAROVEL_MarkerStyle Style
		{
			get
			{
				return FStyle;
			}
			set
			{
				setStyle( value );
			}
		}



		public DRAROVEL_SymbolAbstract Symbol
		{
			get
			{
				return FSymbol;
			}
			set
			{
				setSymbol( value );
			}
		}



		public double SymbolRotate
		{
			get
			{
				
				return getSymbolRotate();
			}
			set
			{
				setSymbolRotate( value );
			}
		}


		/// <summary>
		/// Read-only: assignInternal and LoadFromIni fill this object in place rather than
		/// replacing it.
		/// </summary>
		public  DRAROVEL_ParamsField SymbolRotateEx
		{
			get
			{
				return FSymbolRotateEx;
			}
		}



		public int Size
		{
			get
			{
				
				return getSize();
			}
			set
			{
				setSize( value );
			}
		}


		public  DRAROVEL_ParamsField SizeEx
		{
			get
			{
				return FSizeEx;
			}
		}


		public override DRAROVEL_ParamsAbstract.MetaClass GetMetaClass(

 )
		{
			// Returns the shared singleton metaclass.
			return DRAROVEL_ParamsMarker.MetaClass.fInstance;
		}


		[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)] 
		public new class MetaClass : DRAROVEL_ParamsFeature.MetaClass
		{

			/// <summary>
			/// Single shared instance, returned by both Instance and GetMetaClass.
			/// </summary>
			internal readonly static DRAROVEL_ParamsMarker.MetaClass fInstance = new DRAROVEL_ParamsMarker.MetaClass();

			public MetaClass() : base()
			{
			}
			
			new public static DRAROVEL_ParamsMarker.MetaClass Instance
			{
				get
				{
					return fInstance;
				}
			}

			public override Type ActualType
			{
				get
				{
					return typeof(LorlaRel.NDK.DRAROVEL_ParamsMarker);
				}
			}

			public override Object @new(
				 
			)
			{
				// Factory used through the metaclass; it creates a marker with default values.
				return new DRAROVEL_ParamsMarker();
			}
		}
        private LorlaRel.RTL.TDictionary<string, T_read> getIniContext(DRAROVEL_Ini _ini)
        {
            // The as cast yields null when InternalContext is not a dictionary of readers.
            var func_result = _ini.InternalContext as LorlaRel.RTL.TDictionary<string, T_read>;
            return func_result;
        }
	}
}
//==================================== END OF FILE ====================================
