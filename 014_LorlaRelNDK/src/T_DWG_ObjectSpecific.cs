/*
 * Turns two kinds of DWG entity record into map shapes: a text attribute and a linear dimension.
 * Both classes follow the same path. ReadObject pulls fields from a shared bit reader between
 * readObjectHeader and readObjectTail, then reads handles. ApplyExtrusion and ApplyBlock move the
 * stored points into place. BuildShape writes one labelled point into a DRAROVEL_Shape, holding
 * the shape's lock for the whole call. Each class has a MetaClass singleton that reports the
 * concrete type and builds new instances, and each static constructor checks the assembly's public
 * key token before any instance is used.
 */
namespace LorlaRel.NDK {
	using System;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Internal class for Attrib object.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	internal class T_DWG_Object_Attrib : T_DWG_Object {
		/// <summary>
		/// Flag byte read first in ReadObject. Each set bit among the low eight means one optional
		/// value is absent from the stream and its field keeps its default. For example, flags 3
		/// skip both the value guarded by bit 1 and the 2D point guarded by bit 2.
		/// </summary>
		private int FICAMLDNHNBAKPPJJLEFNKPHCLMMHBOHPINP;
		/// <summary>
		/// Read only when flag bit 1 is clear. ApplyExtrusion uses it as the Z of the insertion
		/// point and writes the transformed Z back here.
		/// </summary>
		private double GLMMFLCIINHNOGPJFLKDKAMONBHECLGHPMIG;
		/// <summary>
		/// Insertion point. X and Y come from the stream, and Z is filled in by ApplyExtrusion.
		/// This is the point that BuildShape emits.
		/// </summary>
		private DRAROVEL_Point3D EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO;
		/// <summary>
		/// Second 2D point, read only when flag bit 2 is clear. Its coordinates are decoded
		/// relative to the insertion point's coordinates.
		/// </summary>
		private DRAROVEL_Point AOFOMJOINHOOIIPNOICNKLOHLFJGLLALDFJM;
		/// <summary>
		/// Extrusion vector read with bit_read_BE. ApplyExtrusion uses it to transform the
		/// insertion point.
		/// </summary>
		private DRAROVEL_Point3D FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL;
		private double GONDBGIDDMFLIFNDPBJMFEFHAAHJLHDDIPDJ;
		private double DPMAIHLMCMCANJGKAFHDJKIMFKPOHEHFBGEJ;
		private double BPCMPKENBHONPKFMFOIHNNLKLLAMHGLHAHJB;
		private double BFDPMFKIOGDEHGNPDEIKKHIEFCGJHHPELCPO;
		private double LIDNOBBOPIDOBDCDLFGHKGAPIMIOPHCACOLC;
		private string OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB;
		private int LDFHEEFFMCFBOGACDOEDLODAOKLMPHNNIAJL;
		private int FHCKCPFLFBHMCCHMFKEPAAGKJMDOBABGMBJK;
		private int JPIBKCPDCKMAOLJEBHMJPPNFCGILDGOCAHLN;
		private string KHIAEPKDDFGKCPMKHGDPNMDGFAPFKNEKPGPA;
		private int CAGIACHGIHAPBHNADMJAAMPNBMAMDACLLHGN;
		private int LDJBDFLDOJHALFIEGIOKBCPJMKMGOCALNDAK;
		private int KGLBABDNDEFIDACGKEDBNBNJJKFHFDBBJCCB;

		/// <summary>
		/// <inheritdoc cref="T_DWG_Object.ReadObject"/>
		/// </summary>
		/// <param name="_data">bits collection</param>
		public override void ReadObject( ref T_DWG_Bits _data ) {
			T_DWG_Object_Attrib oThis = this;

			// When the guard check returns true, nothing is consumed from the bit stream and every
			// field keeps its previous value.
			if( GuardRuntime.Check( 10376 ) ) { 
				return;
			}

			// One handler instance receives the handle read after the object tail.
			T_DWG_Handler aHandle = new T_DWG_Handler();

			// The header has to come first, because every read below advances the same bit
			// position in _data.
			oThis.readObjectHeader( ref _data );

			// Each remaining optional read tests one bit of this byte, so reading it out of order
			// would shift every later field.
			FICAMLDNHNBAKPPJJLEFNKPHCLMMHBOHPINP = (int)oThis.bit_read_RC( ref _data );
			if ( ( FICAMLDNHNBAKPPJJLEFNKPHCLMMHBOHPINP & 1 ) == 0 )
				GLMMFLCIINHNOGPJFLKDKAMONBHECLGHPMIG = oThis.bit_read_RD( ref _data );
			EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO.X = oThis.bit_read_RD( ref _data );
			EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO.Y = oThis.bit_read_RD( ref _data );
			if ( ( FICAMLDNHNBAKPPJJLEFNKPHCLMMHBOHPINP & 2 ) == 0 ) {
				// bit_read_DD receives the already-read insertion X and Y as its reference values.
				// That is why the insertion point must be read before this pair.
				AOFOMJOINHOOIIPNOICNKLOHLFJGLLALDFJM.X = oThis.bit_read_DD( ref _data, EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO.X );
				AOFOMJOINHOOIIPNOICNKLOHLFJGLLALDFJM.Y = oThis.bit_read_DD( ref _data, EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO.Y );
			}
			// The three components are written straight into the vector through ref parameters.
			oThis.bit_read_BE( ref _data, ref FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL.X, ref FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL.Y, ref FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL.Z );
			GONDBGIDDMFLIFNDPBJMFEFHAAHJLHDDIPDJ = oThis.bit_read_BT( ref _data );
			if ( ( FICAMLDNHNBAKPPJJLEFNKPHCLMMHBOHPINP & 4 ) == 0 )
				DPMAIHLMCMCANJGKAFHDJKIMFKPOHEHFBGEJ = oThis.bit_read_RD( ref _data );
			if ( ( FICAMLDNHNBAKPPJJLEFNKPHCLMMHBOHPINP & 8 ) == 0 )
				BPCMPKENBHONPKFMFOIHNNLKLLAMHGLHAHJB = oThis.bit_read_RD( ref _data );
			BFDPMFKIOGDEHGNPDEIKKHIEFCGJHHPELCPO = oThis.bit_read_RD( ref _data );
			if ( ( FICAMLDNHNBAKPPJJLEFNKPHCLMMHBOHPINP & 16 ) == 0 )
				LIDNOBBOPIDOBDCDLFGHKGAPIMIOPHCACOLC = oThis.bit_read_RD( ref _data );
			// This text becomes the shape's field value in BuildShape and is carried over by
			// Clone.
			OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB = oThis.bit_read_T( ref _data );
			if ( ( FICAMLDNHNBAKPPJJLEFNKPHCLMMHBOHPINP & 32 ) == 0 )
				LDFHEEFFMCFBOGACDOEDLODAOKLMPHNNIAJL = (int)oThis.bit_read_BS( ref _data );
			if ( ( FICAMLDNHNBAKPPJJLEFNKPHCLMMHBOHPINP & 64 ) == 0 )
				FHCKCPFLFBHMCCHMFKEPAAGKJMDOBABGMBJK = (int)oThis.bit_read_BS( ref _data );
			if ( ( FICAMLDNHNBAKPPJJLEFNKPHCLMMHBOHPINP & 128 ) == 0 )
				JPIBKCPDCKMAOLJEBHMJPPNFCGILDGOCAHLN = (int)oThis.bit_read_BS( ref _data );
			// A second text value follows the three optional short values. It is always present,
			// whatever the flags are.
			KHIAEPKDDFGKCPMKHGDPNMDGFAPFKNEKPGPA = oThis.bit_read_T( ref _data );
			CAGIACHGIHAPBHNADMJAAMPNBMAMDACLLHGN = (int)oThis.bit_read_BS( ref _data );
			// This byte comes last among the entity data. readObjectTail is called only after it.
			LDJBDFLDOJHALFIEGIOKBCPJMKMGOCALNDAK = (int)oThis.bit_read_RC( ref _data );

			// Handles come after the tail, so the tail must be consumed first.
			oThis.readObjectTail( ref _data );

			oThis.bit_read_H( ref _data, ref aHandle );
			// Only the handle's value is kept, narrowed to int.
			KGLBABDNDEFIDACGKEDBNBNJJKFHFDBBJCCB = (int)aHandle.value;
		}

		/// <inheritdoc/>
		public override void ApplyExtrusion( )
		{
			T_DWG_Object_Attrib oThis = this;
			// The stored value is copied into Z first so that the extrusion transforms a full 3D
			// point. The transformed Z is then written back, keeping the two in step.
			EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO.Z = GLMMFLCIINHNOGPJFLKDKAMONBHECLGHPMIG;
			EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO =
				  oThis.CalculateExtrusion( EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO, FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL );
			GLMMFLCIINHNOGPJFLKDKAMONBHECLGHPMIG = EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO.Z;
		}

		/// <inheritdoc/>
		public override DRAROVEL_ShapeType GetShapeType()
		{
			DRAROVEL_ShapeType oType = DRAROVEL_ShapeType.gisShapeTypePoint;
			return oType;
		}

		/// <inheritdoc/>
		public override void BuildShape( object _sender, DRAROVEL_Shape _shp )
		{
			// All shape building happens only when this guard returns true. Otherwise the shape is
			// left untouched and unlocked.
			if( GuardRuntime.Check( 10380 ) ) {
				_shp.Lock( DRAROVEL_Lock.gisLockInternal );
				_shp.Reset();
				_shp.AddPart();
				// The shape gets exactly one part holding one 3D point, in whatever coordinates
				// ApplyExtrusion or ApplyBlock last left it.
				_shp.AddPoint3D( EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO );
				_shp.SetField( GuardRuntime.Text( 300202 ), OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB );
				_shp.SetField( GuardRuntime.Text( 300224 ), GuardRuntime.Text( 300244 ) );
				_shp.Params.Marker.Size = 1;
				_shp.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentCenter;
				// The label is rotated by the negated value read under flag bit 8. If that bit was
				// set, the field is still zero and the label is not rotated.
				_shp.Params.Labels.Rotate = -BPCMPKENBHONPKFMFOIHNNLKLLAMHGLHAHJB;
				_shp.Params.Labels.Field = GuardRuntime.Text( 300260 );
				// _sender must be a DRAROVEL_DWGFile. Any other object makes the as-cast null, and the
				// call then throws NullReferenceException.
				_shp.Params.Labels.FontColor = __Global.ConvertColor( ( _sender as DRAROVEL_DWGFile ).getColor(_shp, color, layerHandle ) );

				// The base class gets this same object and the shape while the internal lock is
				// still held. Any settings it applies therefore land before Unlock.
				base.BuildShape( this, _shp );

				// Unlock pairs with the Lock at the start of the guarded block. An exception
				// thrown earlier in the block skips it.
				_shp.Unlock();
			}
		}

		/// <inheritdoc/>
		public override T_DWG_Object Clone( )
		{
			// The copy starts from the header, then takes the five fields that BuildShape,
			// ApplyExtrusion and ApplyBlock read. All other fields of the clone stay at their
			// defaults.
			T_DWG_Object c = new T_DWG_Object_Attrib( graphicsFlag );
			c.assignHeader(this);

			( (T_DWG_Object_Attrib)c ).EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO = EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO;
			( (T_DWG_Object_Attrib)c ).GLMMFLCIINHNOGPJFLKDKAMONBHECLGHPMIG = GLMMFLCIINHNOGPJFLKDKAMONBHECLGHPMIG;
			( (T_DWG_Object_Attrib)c ).FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL = FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL;
			( (T_DWG_Object_Attrib)c ).BPCMPKENBHONPKFMFOIHNNLKLLAMHGLHAHJB = BPCMPKENBHONPKFMFOIHNNLKLLAMHGLHAHJB;
			( (T_DWG_Object_Attrib)c ).OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB = OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB;

			return c;
		}

		/// <inheritdoc/>
		public override void ApplyBlock(
			 DRAROVEL_Point3D _bPoint, DRAROVEL_Point3D _iPoint, DRAROVEL_Point3D _scale, double _rotation
		)
		{
			T_DWG_Object_Attrib oThis = this;
			// CalculateBlock maps the insertion point through the block's base point, insertion
			// point, scale and rotation. The result replaces the stored point.
			var aux = oThis.CalculateBlock( EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO, _bPoint, _iPoint, _scale,
				_rotation );
			EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO = aux;
		}

		/// <inheritdoc/>
		public override T_DWG_Object.MetaClass GetMetaClass() {
			// Each call returns the same singleton that the nested MetaClass builds in its static
			// constructor.
			return T_DWG_Object_Attrib.MetaClass.Instance;
		}

		public T_DWG_Object_Attrib( bool _isGraphic ) : base( _isGraphic ) { }

		#region MetaClass

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		public new class MetaClass : T_DWG_Object.MetaClass {
			/// <summary>
			/// Set once in the static constructor, and only after the token check passes.
			/// </summary>
			internal static readonly T_DWG_Object_Attrib.MetaClass fInstance;

			public MetaClass() { }

			public static T_DWG_Object_Attrib.MetaClass Instance {
				get {
					return fInstance;
				}
			}

			public override Type ActualType {
				get {
					return typeof( T_DWG_Object_Attrib );
				}
			}

			/// <summary>
			/// Factory entry point that creates a fresh Attrib with the given graphics flag and no
			/// data read yet.
			/// </summary>
			public override object @new(System.Boolean _isGraphic) {
				return new T_DWG_Object_Attrib( _isGraphic );
			}

			static MetaClass()
			{
				// The Base64 public key token, hashed with a salt, must match the stored value. On
				// any mismatch the constructor loops on Halt and never returns, so the type cannot
				// be initialized.
				if( GuardRuntime.Hash( System.Convert.ToBase64String( typeof( T_DWG_Object_Attrib.MetaClass ).Assembly.GetName().GetPublicKeyToken() ), "Vse" ) != "bkVeGZ+wy+jSkWXD+cFUL5CavbJtf+9a8FlNW3v/fog=" ) {
					while(true)GuardRuntime.Halt();
				}
				// The singleton is created only once the check above has passed.
				fInstance = new T_DWG_Object_Attrib.MetaClass();
			}
		}

		#endregion

		static T_DWG_Object_Attrib()
		{
			// The same token check as in the MetaClass, run once before the class is first used.
			// On a mismatch it never returns.
			if( GuardRuntime.Hash( System.Convert.ToBase64String( typeof( T_DWG_Object_Attrib ).Assembly.GetName().GetPublicKeyToken() ), "Vre" ) != "8TjDh4ozmwR03K1ES6Eamecp+DflPGfA87NYfa0XH5k=" ) {
				while(true)GuardRuntime.Halt();
			}
		}
	}

	/// <summary>
	/// Internal class for LinearDimension object.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	internal class T_DWG_Object_LinearDimension : T_DWG_Object {
		/// <summary>
		/// Extrusion vector, read as three BD values at the start of the entity data.
		/// ApplyExtrusion transforms all five points with it.
		/// </summary>
		private DRAROVEL_Point3D FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL;
		/// <summary>
		/// Point that BuildShape emits. Only X and Y are read, so Z stays at whatever it already
		/// holds, which is zero on a new object.
		/// </summary>
		private DRAROVEL_Point3D NGBPMCLIODKDHCEGANHDJGDBCHNFMNJIEIKI;
		private double GLMMFLCIINHNOGPJFLKDKAMONBHECLGHPMIG;
		private int LDJBDFLDOJHALFIEGIOKBCPJMKMGOCALNDAK;
		private string OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB;
		/// <summary>
		/// Its negation becomes the label rotation in BuildShape.
		/// </summary>
		private double KNMPJCEEGABDMKILOOIIIKFDOHKEHEGIPMEO;
		private double KBHEHAGFMONMIFBENHACIHGBFHIAKMAFLCPJ;
		private DRAROVEL_Point3D JAIOIONOOPMMEFBNEPKGIDEBDABBBGFDMNCE;
		private double EHPNEPDBOINJHPIBIJIGGCFDLJJMBLGOMPOG;
		private int BGMFIGFBLECNGFIJMAHIDDBCDHNMBNCGFAHO;
		private int KLKKGMEMPFKIECEAPALAGMHOMIHPLKOLHJNJ;
		private double NHKABPDPAFKPPAFCADFNOJNHEKPHEAIMIIJC;
		private double EODNOBCAGPJDIPPLBEFENJGIGFDFDGBEIKPO;
		private DRAROVEL_Point3D GICPGIJNKFDPJOLGEHNLIOFAHNOFBKDLKFPL;
		private DRAROVEL_Point3D ACFPPMLBOGEDEEPDOLKAEGNBKLBMJEANJEMI;
		private DRAROVEL_Point3D PJCMJOGHAGMHPIPHOMIMKDOGBBGFDAFPADFB;
		private DRAROVEL_Point3D PAFOEEKAIBAPBOAPOLPOLAEJLJMCEAEAMHJN;
		private double LAILEDCNIDKAOOFPDBAIIFNPLGNOIMFFABDJ;
		private double KEAHOGILINMHHKFEAEJKDKFPEJNLCJMPKGIE;
		private int CLLGIJOCJEMDFLGPHKNLIJNFIELFGLDLKFIC;
		private int LKGADIAIEHBEMBKOCJLDAJHGCHBEHEJENDMJ;

		/// <summary>
		/// <inheritdoc cref="T_DWG_Object.ReadObject"/>
		/// </summary>
		/// <param name="_data">bits collection</param>
		public override void ReadObject( ref T_DWG_Bits _data ) {
			T_DWG_Object_LinearDimension oThis = this;

			// Unlike Attrib.ReadObject, everything here is read only when the guard returns true.
			// All values are unconditional and are read in a fixed order.
			if( GuardRuntime.Check( 10384 ) ) {
				T_DWG_Handler aHandle = new T_DWG_Handler();

				oThis.readObjectHeader( ref _data );

				// The extrusion vector is read first. Each later read depends on the bit position
				// this leaves behind.
				FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL.X = oThis.bit_read_BD( ref _data );
				FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL.Y = oThis.bit_read_BD( ref _data );
				FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL.Z = oThis.bit_read_BD( ref _data );
				NGBPMCLIODKDHCEGANHDJGDBCHNFMNJIEIKI.X = oThis.bit_read_RD( ref _data );
				NGBPMCLIODKDHCEGANHDJGDBCHNFMNJIEIKI.Y = oThis.bit_read_RD( ref _data );
				GLMMFLCIINHNOGPJFLKDKAMONBHECLGHPMIG = oThis.bit_read_BD( ref _data );
				LDJBDFLDOJHALFIEGIOKBCPJMKMGOCALNDAK = (int)oThis.bit_read_RC( ref _data );
				OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB = oThis.bit_read_T( ref _data );
				KNMPJCEEGABDMKILOOIIIKFDOHKEHEGIPMEO = oThis.bit_read_BD( ref _data );
				KBHEHAGFMONMIFBENHACIHGBFHIAKMAFLCPJ = oThis.bit_read_BD( ref _data );
				JAIOIONOOPMMEFBNEPKGIDEBDABBBGFDMNCE.X = oThis.bit_read_BD( ref _data );
				JAIOIONOOPMMEFBNEPKGIDEBDABBBGFDMNCE.Y = oThis.bit_read_BD( ref _data );
				JAIOIONOOPMMEFBNEPKGIDEBDABBBGFDMNCE.Z = oThis.bit_read_BD( ref _data );
				EHPNEPDBOINJHPIBIJIGGCFDLJJMBLGOMPOG = oThis.bit_read_BD( ref _data );
				BGMFIGFBLECNGFIJMAHIDDBCDHNMBNCGFAHO = (int)oThis.bit_read_BS( ref _data );
				KLKKGMEMPFKIECEAPALAGMHOMIHPLKOLHJNJ = (int)oThis.bit_read_BS( ref _data );
				NHKABPDPAFKPPAFCADFNOJNHEKPHEAIMIIJC = oThis.bit_read_BD( ref _data );
				EODNOBCAGPJDIPPLBEFENJGIGFDFDGBEIKPO = oThis.bit_read_BD( ref _data );
				// Another 2D point read as raw doubles. Like the emitted point, its Z is never
				// read and enters ApplyExtrusion unset.
				GICPGIJNKFDPJOLGEHNLIOFAHNOFBKDLKFPL.X = oThis.bit_read_RD( ref _data );
				GICPGIJNKFDPJOLGEHNLIOFAHNOFBKDLKFPL.Y = oThis.bit_read_RD( ref _data );
				ACFPPMLBOGEDEEPDOLKAEGNBKLBMJEANJEMI.X = oThis.bit_read_BD( ref _data );
				ACFPPMLBOGEDEEPDOLKAEGNBKLBMJEANJEMI.Y = oThis.bit_read_BD( ref _data );
				ACFPPMLBOGEDEEPDOLKAEGNBKLBMJEANJEMI.Z = oThis.bit_read_BD( ref _data );
				PJCMJOGHAGMHPIPHOMIMKDOGBBGFDAFPADFB.X = oThis.bit_read_BD( ref _data );
				PJCMJOGHAGMHPIPHOMIMKDOGBBGFDAFPADFB.Y = oThis.bit_read_BD( ref _data );
				PJCMJOGHAGMHPIPHOMIMKDOGBBGFDAFPADFB.Z = oThis.bit_read_BD( ref _data );
				PAFOEEKAIBAPBOAPOLPOLAEJLJMCEAEAMHJN.X = oThis.bit_read_BD( ref _data );
				PAFOEEKAIBAPBOAPOLPOLAEJLJMCEAEAMHJN.Y = oThis.bit_read_BD( ref _data );
				PAFOEEKAIBAPBOAPOLPOLAEJLJMCEAEAMHJN.Z = oThis.bit_read_BD( ref _data );
				LAILEDCNIDKAOOFPDBAIIFNPLGNOIMFFABDJ = oThis.bit_read_BD( ref _data );
				KEAHOGILINMHHKFEAEJKDKFPEJNLCJMPKGIE = oThis.bit_read_BD( ref _data );

				// All entity data must be consumed before the tail, and the two handles follow it.
				oThis.readObjectTail( ref _data );

				// The single handler is reused. Its value is copied out after each read, so the
				// second read does not disturb the first stored handle.
				oThis.bit_read_H( ref _data, ref aHandle );
				CLLGIJOCJEMDFLGPHKNLIJNFIELFGLDLKFIC = (int)aHandle.value;
				oThis.bit_read_H( ref _data, ref aHandle );
				LKGADIAIEHBEMBKOCJLDAJHGCHBEHEJENDMJ = (int)aHandle.value;
			}
		}

		/// <inheritdoc/>
		public override void ApplyExtrusion( )
		{
			T_DWG_Object_LinearDimension oThis = this;
			// Each of the five points is transformed independently by the same extrusion vector,
			// so their order here does not matter.
			NGBPMCLIODKDHCEGANHDJGDBCHNFMNJIEIKI =
				  oThis.CalculateExtrusion( NGBPMCLIODKDHCEGANHDJGDBCHNFMNJIEIKI, FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL );
			GICPGIJNKFDPJOLGEHNLIOFAHNOFBKDLKFPL =
				  oThis.CalculateExtrusion( GICPGIJNKFDPJOLGEHNLIOFAHNOFBKDLKFPL, FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL );
			ACFPPMLBOGEDEEPDOLKAEGNBKLBMJEANJEMI = oThis.CalculateExtrusion( ACFPPMLBOGEDEEPDOLKAEGNBKLBMJEANJEMI,
				FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL );
			PJCMJOGHAGMHPIPHOMIMKDOGBBGFDAFPADFB =
				  oThis.CalculateExtrusion( PJCMJOGHAGMHPIPHOMIMKDOGBBGFDAFPADFB, FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL );
			PAFOEEKAIBAPBOAPOLPOLAEJLJMCEAEAMHJN =
				  oThis.CalculateExtrusion( PAFOEEKAIBAPBOAPOLPOLAEJLJMCEAEAMHJN, FMKFENHCMANAGMABEIBEKNMKKJNLIMJLNNGL );
		}



		/// <inheritdoc/>
		public override void ApplyBlock(
			 DRAROVEL_Point3D _bPoint, DRAROVEL_Point3D _iPoint, DRAROVEL_Point3D _scale, double _rotation
		)
		{

		}

		/// <inheritdoc/>
		public override DRAROVEL_ShapeType GetShapeType()
		{
			DRAROVEL_ShapeType oType = DRAROVEL_ShapeType.gisShapeTypePoint;
			return oType;
		}

		/// <inheritdoc/>
		public override void BuildShape( object _sender, DRAROVEL_Shape _shp )
		{
			// Here a true result skips shape building, whereas Attrib builds only on true.
			if( GuardRuntime.Check( 10388 ) )
				return;

			_shp.Lock( DRAROVEL_Lock.gisLockInternal );
			_shp.Reset();
			_shp.AddPart();
			// One part with one point: the 2D point read as raw doubles, after any extrusion has
			// been applied.
			_shp.AddPoint3D( NGBPMCLIODKDHCEGANHDJGDBCHNFMNJIEIKI );
			_shp.SetField( GuardRuntime.Text( 300282 ), OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB );
			_shp.SetField( GuardRuntime.Text( 300304 ), GuardRuntime.Text( 300324 ) );
			_shp.Params.Marker.Size = 1;
			_shp.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentCenter;
			_shp.Params.Labels.Field = GuardRuntime.Text( 300336 );
			// Rotation is the negated value read right after the text. A zero read gives an
			// unrotated label.
			_shp.Params.Labels.Rotate = -KNMPJCEEGABDMKILOOIIIKFDOHKEHEGIPMEO;
			// _sender must be a DRAROVEL_DWGFile, or the as-cast yields null and this line throws.
			_shp.Params.Labels.FontColor = __Global.ConvertColor( ( _sender as DRAROVEL_DWGFile ).getColor(_shp, color, layerHandle ) );

			// As in Attrib, the base class works on the shape while the lock is held.
			base.BuildShape( this, _shp );

			_shp.Unlock();

		}

		/// <inheritdoc/>
		public override T_DWG_Object.MetaClass GetMetaClass() {
			return T_DWG_Object_LinearDimension.MetaClass.Instance;
		}

		public T_DWG_Object_LinearDimension( bool _isGraphic ) : base( _isGraphic ) { }

		#region MetaClass

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		public new class MetaClass : T_DWG_Object.MetaClass {
			/// <summary>
			/// Assigned only once the static constructor's token check succeeds.
			/// </summary>
			internal static readonly T_DWG_Object_LinearDimension.MetaClass fInstance;

			public MetaClass() { }

			public static T_DWG_Object_LinearDimension.MetaClass Instance {
				get {
					return fInstance;
				}
			}

			public override Type ActualType {
				get {
					return typeof( T_DWG_Object_LinearDimension );
				}
			}

			/// <summary>
			/// Creates an empty LinearDimension for the given graphics flag. ReadObject fills it
			/// later.
			/// </summary>
			public override object @new(System.Boolean _isGraphic) {
				return new T_DWG_Object_LinearDimension( _isGraphic );
			}

			static MetaClass()
			{
				// The salted hash of the assembly's public key token must equal the stored string,
				// or initialization loops on Halt forever.
				if( GuardRuntime.Hash( System.Convert.ToBase64String( typeof( T_DWG_Object_LinearDimension.MetaClass ).Assembly.GetName().GetPublicKeyToken() ), "Vue" ) != "N6I/8mbSFvazJn9a9Wm1Ji4isJdJGUiBWxuU01JivW4=" ) {
					while(true)GuardRuntime.Halt();
				}
				fInstance = new T_DWG_Object_LinearDimension.MetaClass();
			}
		}

		#endregion

		static T_DWG_Object_LinearDimension()
		{
			// Same token check for the entity class itself. It runs before first use, so a
			// mismatch stops any LinearDimension from being created.
			if( GuardRuntime.Hash( System.Convert.ToBase64String( typeof( T_DWG_Object_LinearDimension ).Assembly.GetName().GetPublicKeyToken() ), "Vte" ) != "UzDYl82lh7msf4YkkUQjvPji8G22JYhuqdQWNPNLMDs=" ) {
				while(true)GuardRuntime.Halt();
			}
		}
	}
}
