/*
 * Holds the chart settings of a feature: style, size, colon-separated numeric values and
 * colon-separated legend texts. Every write goes through prepareParams. When the parent section
 * has a shape, that call finds or creates a chart copy on the section, so the change lands there
 * and not on this object; the target is then marked with Touch. LoadFromIni registers setter and
 * current-value pairs in the ini context. SaveToIni writes each property next to a default taken
 * from either a fresh instance or the root section's chart. The nested MetaClass singleton reports
 * the type and creates new instances.
 */
using System;
using System.Runtime.InteropServices;

using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Special attributes of feature with statistics.
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	 public class DRAROVEL_ParamsChart : DRAROVEL_ParamsFeature
	 {
	   /// <summary>
	   /// Meta class.
	   /// </summary>
	   [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	   public class MetaClass : DRAROVEL_ParamsFeature.MetaClass
	   {
	     /// <summary>
	     /// Built once by the static constructor and returned by Instance and GetMetaClass.
	     /// </summary>
	     internal static readonly MetaClass fInstance ;

	     static MetaClass(  )
	     {
	       fInstance = new MetaClass(  ) ;
	     }
	   public static MetaClass Instance
	   {
	     get
	     {
	       return fInstance ;
	     }
	   }

	   /// <inheritdoc/>
	   public override Type ActualType
	   {
	     get
	     {
	       return typeof( DRAROVEL_ParamsChart ) ;
	     }
	   }

	   /// <inheritdoc/>
	   public override Object @new(
		   
		 )
	   {
	     // The new instance carries the constructor defaults.
	     return new DRAROVEL_ParamsChart(  ) ;
	   }
	   }
	   /// <summary>
	   /// fStyle, fSize and fLegend are only written through the set methods, assignInternal or the
	   /// constructor.
	   /// </summary>
	   private DRAROVEL_ChartStyle fStyle ;
	   private int fSize ;
	   private String fLegend ;

	   /// <summary>
	   /// Internal numerical values.
	   /// </summary>
	   public double[] ValuesInternal ;

	   // access method
	   #region set/get hidden methods

	   /// <summary>
	   /// Style of chart.
	   /// </summary>
	   protected void setStyle(
		 DRAROVEL_ChartStyle _value
	   )
	   {
	     // The target may be another object than this (see prepareParams), so compare, assign and
	     // Touch all use prms. An equal value returns early without Touch.
	     DRAROVEL_ParamsChart prms = prepareParams(  ) as DRAROVEL_ParamsChart ;
	     if ( prms.fStyle == _value ) return ;
	     prms.fStyle = _value ;
	     prms.Touch(  ) ;
	   }

	   /// <summary>
	   /// Chart size.
	   /// </summary>
	   protected void setSize(
		 Int32 _value
	   )
	   {
	     DRAROVEL_ParamsChart prms = prepareParams(  ) as DRAROVEL_ParamsChart ;
	     if ( prms.fSize == _value ) return ;
	     prms.fSize = _value ;
	     prms.Touch(  ) ;
	   }

	   /// <summary>
	   /// Values for the chart (separated by colon).
	   /// </summary>
	   protected String getValues(
		 )
	   {
	     // Rebuilt on every call; a null or empty ValuesInternal yields an empty string.
	     String s_value = "" ;

	     for( int i = 0 ; i < ( ValuesInternal != null ? ValuesInternal.Length
	                                                   : 0 ) ; i++ ) {
	       if( i > 0 ) s_value += ":" ;
	       s_value += __Global.DotFloatToStr( ValuesInternal[ i ] ) ;
	     }
	     return s_value ;
	   }

	   /// <summary>
	   /// Values for the chart (separated by colon).
	   /// </summary>
	   protected void setValues(
		 String _value
	   )
	   {
	     Int32 i ;
	     String s_value ;
	     Char  c ;
	     Boolean res ;
	     Boolean result ;

	     result = false ;

	     DRAROVEL_ParamsChart prms = prepareParams(  ) as DRAROVEL_ParamsChart ;

	     // Compares against the text rebuilt from the target's current array, so resending the
	     // same list does nothing.
	     if ( prms.Values == _value ) return ;

	     i = 0 ;
	     s_value = "" ;
	     // Splits at each ':'; each segment is passed to parseValue, which grows the array by one
	     // slot. Empty segments still take a slot, so "1::3" gives three entries.
	     for( int j = __Global.StringFirst (); j <= __Global.StringLast (_value); j++ ) {
	       c = _value[ j ] ;
	       if ( c == ':' ) {
	         res = parseValue(
	           prms,
	           ref i,
	           ref s_value);
	         // Latches true once any segment at position 2 or later parses as a number.
	         result = !result ? res : true ;
	       } else
	         s_value += new String(c, 1) ;
	     }

	     // A trailing segment is parsed only if non-empty, so "1:2:" yields two entries, not
	     // three.
	     if ( s_value.Length > 0 ) {
	       res = parseValue(
	         prms,
	         ref i,
	         ref s_value);
	       result = !result ? res : true ;
	     }

	     // Fewer than three usable values clears the array. For example, "5:7" ends empty, while
	     // "5:7:9" keeps all three because "9" at index 2 sets the flag.
	     if ( !result ) {
	       LorlaRel.RTL.__Global.SetLength( ref prms.ValuesInternal, 0 ) ;
	     }

	     // Touch runs even when the list was cleared.
	     prms.Touch(  ) ;
	   }

	   /// <summary>
	   /// Legend texts for the chart (separated by colon).
	   /// </summary>
	   protected void setLegend(
		 String _value
	   )
	   {
	     Int32 i ;
	     String s_value ;
	     Char  c ;
	     Boolean res ;
	     Boolean result ;

	     result = false ;

	     DRAROVEL_ParamsChart prms = prepareParams(  ) as DRAROVEL_ParamsChart ;

	     // Compares with the stored legend text as it is.
	     if ( prms.Legend == _value ) return ;

	     // The legend is rebuilt from scratch. Empty segments keep their colon, so "A::C" is
	     // stored as "A::C".
	     prms.fLegend = "" ;

	     i = 0 ;
	     s_value = "" ;
	     for( int j = __Global.StringFirst (); j <= __Global.StringLast (_value); j++ ) {
	       c = _value[ j ] ;
	       if ( c == ':' ) {
	         res = parseLegend(
	           prms,
	           ref s_value,
	           ref i);
	         // The colon goes after the segment text, keeping positions aligned with Values.
	         prms.fLegend = prms.fLegend + ":";
	         result = !result ? res : true ;
	       } else
	         s_value += new String(c, 1) ;
	     }

	     if ( s_value.Length > 0 ) {
	       res = parseLegend(
	         prms,
	         ref s_value,
	         ref i);
	       result = !result ? res : true ;
	     }

	     if ( !result ) {
	       // The legend is cleared unless some non-empty text sits at position 2 or later. "A:B"
	       // becomes empty, while "A:B:C" is kept.
	       LorlaRel.RTL.__Global.SetLength( ref prms.fLegend, 0 ) ;
	     }

	     prms.Touch(  ) ;
	   }
	   #endregion
	   #region other hidden methods

	   /// <summary>
	   /// Gives copy-on-write semantics. When the parent proxy's section has a shape, the first
	   /// write clones this chart into the section's FChart and parents it there. Later writes
	   /// reuse that copy. Otherwise this object is changed directly.
	   /// </summary>
	   internal override DRAROVEL_ParamsVector prepareParams(
		 )
	   {
	     DRAROVEL_ParamsVector p;
	     if ((this.FParentProxy != null) && ((this.FParentProxy as DRAROVEL_ParamsSectionVector).FShape != null))
	     {
	       DRAROVEL_ParamsSectionVector psv = prepareParamsVector();
	       if (psv.FChart == null)
	       {
	         DRAROVEL_ParamsChart pc = CreateCopy() as DRAROVEL_ParamsChart;
	         pc.Parent = psv;
	         psv.FChart = pc as DRAROVEL_ParamsChart;
	         p = pc;
	       }
	       else
	       {
	         p = psv.FChart;
	       }
	     }
	     else
	     {
	       p = this;
	     }
	     return p;
	   }

	   internal override void assignInternal(
		 TPersistent _source
	   )
	   {
	     // A null source is replaced by a fresh default instance, so assigning null resets
	     // everything to defaults; that temporary is freed in the finally block.
	     TPersistent s = _source == null ? new DRAROVEL_ParamsChart() : _source;
	     try {
	       if(s is DRAROVEL_ParamsChart) {
	         fStyle = (s as DRAROVEL_ParamsChart).Style;
	         fSize = (s as DRAROVEL_ParamsChart).Size;
	         // Only the array reference is taken over, so both objects then refer to the same
	         // array.
	         ValuesInternal = (s as DRAROVEL_ParamsChart).ValuesInternal;
	         fLegend = (s as DRAROVEL_ParamsChart).Legend;
	       }
	       // Inherited fields are assigned even when the source is not a chart.
	       base.assignInternal( s ) ;
	     }
	     finally {
	       if ( s != _source ) {
	         Object obj = s ;
	         __Global.FreeObject( ref obj ) ;
	       }
	     }
	   }
	   #endregion

	   /// <summary>
	   /// Default constructor.
	   /// </summary>
	   public DRAROVEL_ParamsChart(
	   )
	   {
	     // Defaults are a pie chart of size 250 with an empty legend. The three field parameters
	     // are created with this object as their owner.
	     fStyle          = DRAROVEL_ChartStyle.gisChartStylePie;
	     fSize         = 250;
	     fLegend         = "" ;
	     FColorEx        = new DRAROVEL_ParamsField( this ) ;
	     FOutlineColorEx = new DRAROVEL_ParamsField( this ) ;
	     FOutlineWidthEx = new DRAROVEL_ParamsField( this ) ;
	   }

	   /// <inheritdoc/>
	   public override void Assign(
		 TPersistent      _source
	   )
	   {
	     // Assignment follows the same target resolution as the setters.
	     DRAROVEL_ParamsChart prms = prepareParams(  ) as DRAROVEL_ParamsChart ;
	     prms.assignInternal( _source ) ;
	   }

	   /// <inheritdoc/>
	   public override void LoadFromIni(
		 DRAROVEL_Ini            _ini
	   )
	   {
	     // Entries are added only between prepareIniContext and finalizeIniContext, since
	     // getIniContext reads the context those calls manage. Each key pairs its setter with the
	     // property's current value.
	     __Global.prepareIniContext( _ini ) ;
	     try {
	       getIniContext( _ini ).Add( "Style", new T_readChart( setStyle, Style ) );
	       getIniContext( _ini ).Add( "Size", new T_readInteger( setSize, Size ) );
	       getIniContext( _ini ).Add( "Values", new T_readString( setValues, Values ) );
	       getIniContext( _ini ).Add( "Legend", new T_readString( setLegend, Legend ) );
	       getIniContext( _ini ).Add( "ShowLegend", new T_readBoolean( setShowLegend, ShowLegend ) );
	     }
	     finally {
	       __Global.finalizeIniContext( _ini );
	     }
	   }

	   /// <inheritdoc/>
	   public override void SaveToIni(
		 DRAROVEL_Ini           _ini
	   )
	   {
	     DRAROVEL_ParamsChart default_params;
	     // When this is the root section's own chart, a fresh default instance serves as the
	     // reference. Otherwise the root section's chart does.
	     if( this.GetRoot() as DRAROVEL_ParamsSectionVector != null && (this.GetRoot() as DRAROVEL_ParamsSectionVector).Chart == this )
	       default_params = new DRAROVEL_ParamsChart();
	     else
	       default_params = (this.GetRoot() as DRAROVEL_ParamsSectionVector).Chart;
	     try {
	       _ini.WriteChart("Style", this.Style, default_params.Style);
	       _ini.WriteInteger("Size", this.Size, default_params.Size);
	       _ini.WriteString("Values", this.Values, default_params.Values);
	       _ini.WriteString("Legend", this.Legend, default_params.Legend);
	       _ini.WriteBoolean("ShowLegend", this.ShowLegend, default_params.ShowLegend);
	     }
	     finally {
	       // Repeats the test so only the freshly created defaults are freed, never the root
	       // section's chart.
	       if( this.GetRoot() as DRAROVEL_ParamsSectionVector != null && ( this.GetRoot() as DRAROVEL_ParamsSectionVector).Chart == this ) {
	         Object obj = default_params ;
	         __Global.FreeObject( ref obj ) ;
	       }
	     }
	   }

	   #region Properties
	     /// <summary>
	     /// Style of Chart.
	     /// </summary>
	     public DRAROVEL_ChartStyle Style
	     {
	       get
	       {
	         return fStyle ;
	       }
	       set
	       {
	         setStyle( value ) ;
	       }
	     }
	     /// <summary>
	     /// Size of the chart.
	     /// </summary>
	     public Int32 Size
	     {
	       get
	       {
	         return fSize;
	       }
	       set
	       {
	         setSize( value ) ;
	       }
	     }
	     /// <summary>
	     /// Values for the chart (separated by colon).
	     /// </summary>
	     public String Values
	     {
	       get
	       {
	         // Derived from ValuesInternal on each read, not stored.
	         String value = getValues (  );
	         return value ;
	       }
	       set
	       {
	         setValues( value ) ;
	       }
	     }
	     /// <summary>
	     /// Legend texts for the chart (separated by colon).
	     /// </summary>
	     public String Legend
	     {
	       get
	       {
	         return fLegend ;
	       }
	       set
	       {
	         setLegend( value ) ;
	       }
	     }
	   #endregion

	   #region MetaClass methods
	     /// <inheritdoc/>
	     public override DRAROVEL_ParamsAbstract.MetaClass GetMetaClass()
	     {
	       return MetaClass.fInstance;
	     }
	   #endregion

	   #region helper methods

	   /// <summary>
	   /// Resizes the array to _index + 1 and fills that slot. An empty segment stores 1.7e308, and
	   /// unparsable text stores 0 and returns false. It returns true only for a parsed number at
	   /// index 2 or later. The text is cleared and the index advanced in every case.
	   /// </summary>
	   private Boolean parseValue(DRAROVEL_ParamsChart _prms, ref Int32 _index, ref String _text)  {
	     Boolean res = false;;
	     LorlaRel.RTL.__Global.SetLength( ref _prms.ValuesInternal, _index + 1 ) ;
	     if ( __Global.IsStringEmpty( _text ) ) _prms.ValuesInternal[ _index ] = 1.7e308 ;
	     else {
	       try {
	         _prms.ValuesInternal[ _index ] = __Global.DotStrToFloat( _text ) ;
	         if ( (_index >= 2) ) res = true ;
	       }
	       catch ( Exception ) {
	         _prms.ValuesInternal[ _index ] = 0 ;
	       }
	     }  
	     _text = "";
	     _index = _index + 1;
	     return res;
	   }
	   /// <summary>
	   /// Appends non-empty text to the legend, returning true only at index 2 or later. Like
	   /// parseValue, it always clears the text and advances the index.
	   /// </summary>
	   private Boolean parseLegend(DRAROVEL_ParamsChart _prms, ref String _text, ref Int32 _index)  {
	     Boolean res = false;;
	     if ( !__Global.IsStringEmpty( _text ) ) {
	       _prms.fLegend = _prms.fLegend + _text ;
	       if ( ( _index >= 2) ) res = true ;
	     }
	     _text = "";
	     _index = _index + 1;
	     return res;
	   }
	   /// <summary>
	   /// Yields null when the ini's InternalContext is not this dictionary type.
	   /// </summary>
	   private TDictionary<String, T_read> getIniContext(DRAROVEL_Ini _ini)  {
	     TDictionary<String, T_read> ctx;
	     ctx = _ini.InternalContext as TDictionary<String, T_read>;
	     return ctx;
	   }

	   #endregion
	 }
}
