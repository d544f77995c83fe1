/*
 * Reads and writes typed settings in an INI file, always against one current section that is
 * picked by a layer, sub-layer or group number. The constructor opens the file by its absolute
 * path and sets both code pages to the system value. It then calls SetLayer, which finds the
 * layer's number by scanning numbered name keys, counts how many consecutive sections exist for
 * it, and selects section 0. Every Read* method goes through readParam and parses the text with a
 * default. Every Write* method formats its value and goes through writeParam, which writes or
 * deletes a key and sets FMustSave. Save only touches the disk while FMustSave is set, and
 * Lock/Unlock can clear that flag again when the file text ends up unchanged.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
	public class DRAROVEL_Ini : DRAROVEL_ObjectDisposable 
	{
		/// <summary>
		/// Owned INI file object. doDestroy frees it, and Reread frees it and replaces it with a
		/// new one for the same file name.
		/// </summary>
		internal DRAROVEL_IniFile FIniObj                                ;
		/// <summary>
		/// Name of the current section. SetSection, SetSubSection and SetGroupSection overwrite it,
		/// and readParam/writeParam do nothing useful while it is empty.
		/// </summary>
		internal System.String FSection                              ;
		/// <summary>
		/// Set by writeParam and by the Clear* methods whenever the in-memory file changed. It is
		/// reset by Save, by ClearSave, and by Unlock when the text matches the locked snapshot.
		/// </summary>
		internal System.Boolean FMustSave                            ;
		/// <summary>
		/// When true, getRelativePath stores bitmap and symbol paths relative to the folder of the
		/// INI file. The constructor sets it to true.
		/// </summary>
		internal System.Boolean FUseRelativePath                     ;
		/// <summary>
		/// Together with FGisCodePage, this decides whether ReadString and WriteString recode text.
		/// They only do so when the two code pages differ.
		/// </summary>
		internal System.Int32 FSysCodePage                           ;
		/// <summary>
		/// When false, writeParam deletes a key whose value equals its default instead of writing
		/// it, so the file keeps only values that differ from their defaults.
		/// </summary>
		internal System.Boolean FWriteFull                           ;
		internal System.Int32 FGisCodePage                           ;
		/// <summary>
		/// Absolute path of the INI file, as set by the constructor. getRelativePath and
		/// GetAbsolutePath resolve paths against its folder.
		/// </summary>
		private System.String FPath                                  ;
		/// <summary>
		/// Full text of the file as captured by Lock. It is empty when no lock is active, or when
		/// Lock ran while changes were still pending.
		/// </summary>
		private System.String FLockedText                            ;
		/// <summary>
		/// Number of consecutive existing sections for the current layer or group, starting at
		/// index 0. SetSection and SetGroupSection report success only for indexes below it.
		/// </summary>
		private System.Int32 FParamCount                             ;
		/// <summary>
		/// Same count as FParamCount, but for the sub-sections of the current sub-layer.
		/// buildSubParamList fills it and SetSubSection checks against it.
		/// </summary>
		private System.Int32 FSubParamCount                          ;
		private System.Int32 FSectionIndex                           ;
		/// <summary>
		/// Holds the layer number, or after SetGroup the group number. 0 means no layer.
		/// Int32.MaxValue means not found, and then every section-name builder returns "".
		/// </summary>
		private System.Int32 FLayerNo                                ;
		private System.Int32 FSubLayerNo                             ;
		/// <summary>
		/// Encoding objects that match FSysCodePage and FGisCodePage. They are created only by the
		/// code-page setters.
		/// </summary>
		private System.Text.Encoding FSysEncoding                    ;
		private System.Text.Encoding FGisEncoding                    ;
		/// <summary>
		/// Opaque context for callers. The constructor clears it and this class never reads it.
		/// </summary>
		public  System.Object InternalContext                        ;
		public  System.Int32 InternalContextLevel                    ;
		/// <summary>
		/// Switching to the code page that is already set does nothing. Because the field starts at
		/// 0, a first value of 0 leaves FSysEncoding null.
		/// </summary>
		private   void setSysCodePage(int _value)
		{
			DRAROVEL_Ini self = this;
			if (_value != self.SysCodePage)
			{
				try
				{
					// The encoding is resolved before any field changes. If the code page is
					// unknown, GetEncoding throws, the empty catch swallows the exception, and the
					// old code page and encoding stay in place.
					System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(_value);
					FSysCodePage = _value;
					if (FSysEncoding != null)
					{
						object obj = FSysEncoding;
						// The old encoding goes through FreeObject by reference, and the result is
						// written back before the new encoding replaces it.
						__Global.FreeObject( ref obj );
						FSysEncoding = (System.Text.Encoding)obj;
					}
					FSysEncoding = encoding;
				}
				catch(
				#region SYSTEM EXCEPTION
System.Exception
				#endregion
) { }
			}
		}

		/// <summary>
		/// Works like setSysCodePage, but for the GIS-side code page and encoding. An unknown code
		/// page leaves both unchanged.
		/// </summary>
		private   void setGisCodePage(int _value)
		{
			DRAROVEL_Ini self = this;
			if (_value != self.GisCodePage)
			{
				try
				{
					System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(_value);
					FGisCodePage = _value;
					if (FGisEncoding != null)
					{
						object obj = FGisEncoding;
						__Global.FreeObject( ref obj );
						FGisEncoding = (System.Text.Encoding)obj;
					}
					
					FGisEncoding = encoding;
				}
				catch(
				#region SYSTEM EXCEPTION
System.Exception
				#endregion
) { }
			}
		}

		/// <summary>
		/// Finds the 1-based position of a layer among numbered entries. For each i it reads a name
		/// key from a section built as prefix plus i. If that name is empty, it falls back to the
		/// file name, without extension, taken from a second key. The scan stops at the first i
		/// where both are empty. For example, if entries 1 and 2 name "roads" and "rivers", layer
		/// "rivers" gives 2, while "lakes" reaches the empty entry 3 and gives Int32.MaxValue.
		/// </summary>
		internal    int getLayerNo( object _layer )
		{
			int i                                                    ;
			string layerName                                         ;
			int result                                               ;
			
				#region BODY 
				layerName = null;
				result = 0;
				// A null layer yields 0, and getSectionName treats 0 as no layer suffix, so the
				// base sections are used.
				if ( _layer == null ) return result;
				// The not-found value is above 999999, so getSectionName returns "" for it and no
				// layer section can be addressed.
				result = Int32.MaxValue ;
				// _layer must be a DRAROVEL_LayerAbstract. Any other type makes the as-cast null,
				// and the Name access then throws. The name is compared exactly as given, while
				// the names from the file pass through clear_name.
				if ( _layer != null ) layerName = (_layer as DRAROVEL_LayerAbstract).Name;

				for( i = 1; i <= 999999; i++ )
				{
					System.String name = __Global.clear_name( FIniObj.ReadString( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281654)+LorlaRel.RTL.__Global.IntToStr( i), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281686), "" ) );
					if ( __Global.IsStringEmpty( name ) )
					{
						name = __Global.GetFileNameNoExt( __Global.ParamString( FIniObj.ReadString( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281698)+LorlaRel.RTL.__Global.IntToStr( i), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281730), "" ), "" ) );
					}
					if ( __Global.IsStringEmpty( name ) ) break;
					if ( name == layerName )
					{
						result = i;
						return result;
					}
				}
				return result;
				#endregion
			 
		}

		/// <summary>
		/// Works like getLayerNo, but scans a different numbered key set. SetGroup stores the
		/// result in FLayerNo, so groups and layers share that field.
		/// </summary>
		internal    int getGroupNo( object _layer )
		{
			int i                                                    ;
			string layerName                                         ;
			int result                                               ;
			
				#region BODY 
				layerName = null;
				result = 0;
				if ( _layer == null ) return result;
				result = Int32.MaxValue ;
				if ( _layer != null ) layerName = (_layer as DRAROVEL_LayerAbstract).Name;

				for( i = 1; i <= 999999; i++ )
				{
					System.String name = __Global.clear_name( FIniObj.ReadString( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281742)+LorlaRel.RTL.__Global.IntToStr( i), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281774), "" ) );
					if ( __Global.IsStringEmpty( name ) )
					{
						name = __Global.GetFileNameNoExt( __Global.ParamString( FIniObj.ReadString( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281786)+LorlaRel.RTL.__Global.IntToStr( i), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281818), "" ), "" ) );
					}
					if ( __Global.IsStringEmpty( name ) ) break;
					if ( name == layerName )
					{
						result = i;
						return result;
					}
				}
				return result;
				#endregion
			 
		}

		/// <summary>
		/// Finds a sub-layer's index under the current FLayerNo, so SetLayer must have run first.
		/// The scan starts at 0, and both the layer's name and the stored names pass through
		/// clear_name. The result stays 0 when nothing matches, so "not found" looks the same as a
		/// match at index 0.
		/// </summary>
		internal    int getSubLayerNo( object _layer )
		{
			int i                                                    ;
			string layerName                                         ;
			int result                                               ;
			
				#region BODY 
				layerName = null;
				result = 0;
				if ( _layer == null ) return result;
				if ( _layer != null ) layerName = __Global.clear_name( (_layer as DRAROVEL_LayerAbstract).Name );

				for( i = 0; i <= 999999; i++ )
				{
					System.String name = __Global.clear_name( FIniObj.ReadString( getSubSectionName( FLayerNo, i, 0 ), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281830), "" ) );
					if ( __Global.IsStringEmpty( name ) )
					{
						// Fallback used when the sub-section has no name. The file name, without
						// extension, is taken from a key built from the layer number and the
						// sub-layer index.
						name = __Global.GetFileNameNoExt( __Global.ParamString( FIniObj.ReadString( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281842)+LorlaRel.RTL.__Global.IntToStr( FLayerNo )+eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281874)+LorlaRel.RTL.__Global.IntToStr( i), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281880), "" ), "" ) );
					}
					if ( __Global.IsStringEmpty( name ) ) break;
					if ( name == layerName )
					{
						result = i;
						return result;
					}
				}
				return result;
				#endregion
			 
		}

		/// <summary>
		/// Builds a section name: a prefix, then the layer number if it is above 0, then a
		/// separator and the section index if it is above 0. For example, (0,0) gives just the
		/// prefix, and (3,2) gives the prefix, "3", the separator and "2". Numbers above 999999,
		/// including the Int32.MaxValue not-found value, give "".
		/// </summary>
		internal virtual    string getSectionName( int _layer_no ,int _section )
		{
			
				#region BODY 
				if(_layer_no > 999999)
				return "";
			else{
					System.String name = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281892);
					if ( _layer_no > 0 ) name += LorlaRel.RTL.__Global.IntToStr(_layer_no);
					if ( _section > 0 ) name = name+eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281924)+LorlaRel.RTL.__Global.IntToStr( _section );
					
					return name;
				}
				#endregion
			 
		}

		/// <summary>
		/// Same scheme as getSectionName, but with the group prefix and separator.
		/// </summary>
		internal virtual    string getGroupSectionName( int _group_no ,int _section )
		{
			
				#region BODY 
				if(_group_no > 999999)
				return "";
			else{
					System.String name = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281930);
					if ( _group_no > 0 ) name += LorlaRel.RTL.__Global.IntToStr(_group_no);
					if ( _section > 0 ) name = name+eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281962)+LorlaRel.RTL.__Global.IntToStr( _section );
					
					return name;
				}
				#endregion
			 
		}

		/// <summary>
		/// Builds a sub-section name. The sub-layer number is always appended, even when it is 0.
		/// The layer number is included only when it is above 0, and otherwise a different
		/// separator is used. The section index is appended only when it is above 0.
		/// </summary>
		internal virtual    string getSubSectionName( int _layer_no ,int _sLayer_no ,int _section )
		{
			
				#region BODY 
				if(_layer_no > 999999)
				return "";
			else{
					System.String name = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(281968);
					if ( _layer_no > 0 ) 
					name = name+LorlaRel.RTL.__Global.IntToStr(_layer_no)+eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282000)+LorlaRel.RTL.__Global.IntToStr(_sLayer_no)	;
					else
						name += eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282006)+LorlaRel.RTL.__Global.IntToStr(_sLayer_no);
					if ( _section > 0 ) name = name+eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282012)+LorlaRel.RTL.__Global.IntToStr( _section );
				
					return name;
				}
				#endregion
			 
		}

		/// <summary>
		/// Turns a path into a path relative to the INI file's folder while FUseRelativePath is
		/// true. Otherwise it returns the path unchanged. GetAbsolutePath reverses this on read.
		/// </summary>
		internal   string getRelativePath( string _path )
		{
			
				#region BODY 
				System.String result                                 ;
				
				if ( FUseRelativePath ) 
				result = __Global.GetPathRelative( __Global.GetFilePath( FPath ), _path )	;
				else
					result = _path;
				
				return result;
				#endregion
			 
		}

		/// <summary>
		/// Counts the consecutive existing sections for FLayerNo from index 0 and stops at the
		/// first missing one. For example, if indexes 0, 1 and 2 exist but 3 does not, the count is
		/// 3. Without a layer the count is fixed at 1, meaning only the base section.
		/// </summary>
		internal   void buildParamList( bool _uselayer )
		{
			
				#region BODY 
				FParamCount = 0;
				if ( FIniObj == null ) return;
				if ( !_uselayer ) FParamCount++;
				else {
					for( System.Int32 i = 0; i <= 999999; i++ ) {
						System.String section = getSectionName( FLayerNo, i );
						
						if ( FIniObj.TestSection( section ) ) FParamCount++;
						else
							break;
						
						// A DRAROVEL_IniProject with no layer counts at most its first section.
						if ( this is DRAROVEL_IniProject && FLayerNo == 0 ) {
							break;
						}
					}
				}
				#endregion
			 
		}

		/// <summary>
		/// Same counting as buildParamList, but over group section names for the number held in
		/// FLayerNo.
		/// </summary>
		internal    void buildGroupParamList( bool _uselayer )
		{
			
				#region BODY 
				FParamCount = 0;
				if ( FIniObj == null ) return;
				if ( !_uselayer ) FParamCount++;
				else {
					using (DRAROVEL_StringList list = new DRAROVEL_StringList()) {
						for (System.Int32 i = 0; i <= 999999; i++) {
							System.String section = getGroupSectionName(FLayerNo, i);

							if (FIniObj.TestSection(section)) FParamCount++;
							else
								break;

							if (this is DRAROVEL_IniProject && FLayerNo == 0) {
								break;
							}
						}
					}
				}
				#endregion
			 
		}

		/// <summary>
		/// Counts sub-sections of the current layer and sub-layer. A sub-section counts only if
		/// ReadSection returns at least one key, so an existing but empty sub-section ends the
		/// count.
		/// </summary>
		internal    void buildSubParamList( bool _uselayer )
		{
			
				#region BODY 
				FSubParamCount = 0;
				if ( FIniObj == null ) return;
				if ( !_uselayer ) FSubParamCount++;
				else {
					using( DRAROVEL_StringList list = new DRAROVEL_StringList() )
					{
						for( System.Int32 i = 0; i <= 999999; i++ ) {
							System.String section = getSubSectionName( FLayerNo, FSubLayerNo, i );
							FIniObj.ReadSection( section, list );
							if ( list.Count > 0 ) FSubParamCount++;
							else
								break;
							
							if ( this is DRAROVEL_IniProject && FLayerNo == 0 ) {
								break;
							}
						}
					}
				}
				#endregion
			 
		}

		/// <summary>
		/// Reads a key from the current Section. While Section is empty it returns a fixed lookup
		/// value instead of reading. Every typed reader hands this text to a Param* parser together
		/// with its default.
		/// </summary>
		internal   string readParam( string _name )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				string result                                        ;
				
				if ( !__Global.IsStringEmpty( self.Section ) ) 
				result = FIniObj.ReadString( self.Section, _name, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282018) );
				else
					result = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282028);
				
				return result;
				#endregion
			 
		}

	    /// <summary>
	    /// Writes a key into the current Section and does nothing while Section is empty. Unless
	    /// FWriteFull is set, a value whose formatted string equals the formatted default is
	    /// removed with DeleteKey rather than stored. FMustSave is set in both cases, even if the
	    /// key did not exist.
	    /// </summary>
	    internal   void writeParam( string _name ,string _value ,string _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				if ( !__Global.IsStringEmpty( self.Section ) ) 
				{
					if ( FWriteFull ) 
					self.FIniObj.WriteString( self.Section, _name, __Global.ConstructParamString( _value ) )	;
					else
						if ( _value != _default ) 
						self.FIniObj.WriteString( self.Section, _name, __Global.ConstructParamString( _value ) )	;
					else
						self.FIniObj.DeleteKey( self.Section, _name );
					
					FMustSave = true;
				}
				#endregion
			 
		}

		/// <summary>
		/// Frees the owned INI object before the base class does its own cleanup.
		/// </summary>
		protected override  void doDestroy(  )
		{
			
				#region BODY 
				object obj                                           = FIniObj                                   ;
				
				__Global.FreeObject( ref obj )                     ;
				
				FIniObj = (DRAROVEL_IniFile)obj                     ;
				base.doDestroy(  );
				#endregion
			 
		}

		/// <summary>
		/// The order of steps matters. The INI object and FPath have to exist before SetLayer runs,
		/// because SetLayer reads the file and then sets FLayerNo, FParamCount and FSection. The
		/// code pages are set through their properties so that the encodings are created too.
		/// </summary>
		public   DRAROVEL_Ini( object _layer ,string _path )
		{
			ejPcHDdlodh07NoeFn.eRcFPtYr3upGjy7X7U.SLV0fFIsptsZtjvFft17();
			
				#region BODY 
				FUseRelativePath = true;
				
				FWriteFull = false;
				
				// _path is made absolute against an empty base before the file is opened.
				FIniObj = new DRAROVEL_IniFile( __Global.GetPathAbsolute( "", _path ) );
				
				
				FPath = "";
				FPath = __Global.GetPathAbsolute( "", _path );
				
				FParamCount = 0;
				
				FSection = "";
				
				SysCodePage = __Global.GisSystemCodePage();
				
				GisCodePage = __Global.GisSystemCodePage();
				
				InternalContext = null;
				
				InternalContextLevel = 0;
				
				SetLayer( _layer );
				#endregion
			 
		}

		/// <summary>
		/// Discards everything held in memory and reloads the same file. FMustSave, FLayerNo,
		/// FParamCount and FSection are not recomputed, so callers may need SetLayer again.
		/// </summary>
		public   void Reread(  )
		{
			
				#region BODY 
				if ( FIniObj == null ) return;
			
				System.String fileName = FIniObj.FileName;
				object obj = FIniObj                                        ;
				__Global.FreeObject( ref obj )                            ;
				FIniObj = (DRAROVEL_IniFile)obj                            ;
			
				FIniObj = new DRAROVEL_IniFile( fileName );
				#endregion
			 
		}

		/// <summary>
		/// Skipped when nothing changed or the file has no name. Any old backup is deleted first,
		/// the current file is then copied to the backup name with overwrite on, and only after
		/// that does UpdateFile write the new content.
		/// </summary>
		public   void Save(  )
		{
			
				#region BODY 
				if ( !FMustSave ) return;
				System.String fileName = FIniObj.FileName;
				
				if ( __Global.IsStringEmpty( fileName ) ) return;
				
				LorlaRel.RTL.__Global.DeleteFile( __Global.GetBackupName( fileName ) );
				if ( __Global.SafeFileExists( fileName ) ) {
					LorlaRel.RTL.__Global.CopyFile( fileName, __Global.GetBackupName( fileName ), true );
				}
				FIniObj.UpdateFile();
				
				FMustSave = false;
				#endregion
			 
		}

		/// <summary>
		/// Takes a text snapshot only when no changes are pending. That way Unlock can tell whether
		/// later writes left the file content unchanged.
		/// </summary>
		public   void Lock(  )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				if ( !self.MustSave ) 
				{
					using( DRAROVEL_StringList list = new DRAROVEL_StringList() )
					{
						self.IniObj.GetStrings( list );
						FLockedText = list.Text;
					}
				}
				else
					FLockedText = "";
				#endregion
			 
		}

		/// <summary>
		/// If the file text matches the snapshot, the writes made since Lock had no net effect, so
		/// FMustSave is cleared. Without a snapshot the flag is kept. The snapshot is dropped in
		/// either case.
		/// </summary>
		public   void Unlock(  )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				if ( !__Global.IsStringEmpty( FLockedText ) ) 
				{
					using( DRAROVEL_StringList list = new DRAROVEL_StringList() )
					{
						self.IniObj.GetStrings( list );
						if (FLockedText == list.Text) 
							FMustSave = false;
					}
				}
				
				FLockedText = "";
				#endregion
			 
		}

		public   void SetLayer( object _layer )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				// On the exact base type the layer argument is ignored and layer number 0 is used,
				// so a plain DRAROVEL_Ini always works on the base section set.
				if ( __Global.IsSameType( this, typeof( DRAROVEL_Ini ) ) )
				{
					FLayerNo = self.getLayerNo( null );
					self.buildParamList( true );
				}
				else {
					// On subclasses, a null layer gives FLayerNo 0 and a parameter count of 1,
					// which selects the base section. An unknown layer gives Int32.MaxValue, and
					// its sections resolve to "".
					FLayerNo = self.getLayerNo( _layer );
					self.buildParamList( _layer != null );
				}
				
				self.SetSection( 0 );
				#endregion
			 
		}

		/// <summary>
		/// Looks up the sub-layer under the FLayerNo set by an earlier SetLayer, counts its
		/// non-empty sub-sections and selects sub-section 0. The same lookup runs on the base type
		/// and on subclasses.
		/// </summary>
		public   void SetSubLayer( object _layer )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				if ( __Global.IsSameType( this, typeof( DRAROVEL_Ini ) ) )
				{
					FSubLayerNo = self.getSubLayerNo( _layer );
					self.buildSubParamList( _layer != null );
				}
				else {
					FSubLayerNo = self.getSubLayerNo( _layer );
					self.buildSubParamList( _layer != null );
				}
				
				self.SetSubSection( 0 );
				#endregion
			 
		}

		/// <summary>
		/// Stores the layer's cleaned name under the name key of the given sub-section, which is
		/// where getSubLayerNo looks later. The write goes straight to IniObj, so FMustSave is not
		/// set here.
		/// </summary>
		public   void AddSubLayer( object _layer ,int _layerNo ,int _subLayer )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				System.String section                                ;
				System.String layerName                              ;
				
				section = getSubSectionName( _layerNo, _subLayer, 0 );
				layerName = __Global.clear_name( (_layer as DRAROVEL_LayerAbstract).Name );
				
				self.IniObj.WriteString( section, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282038) , layerName );
				#endregion
			 
		}

		/// <summary>
		/// Resolves a group number into FLayerNo, counts the group sections and selects group
		/// section 0. Because FLayerNo is shared, calling SetSection afterwards uses the group
		/// number as a layer number.
		/// </summary>
		public   void SetGroup( object _layer )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				if ( __Global.IsSameType( this, typeof( DRAROVEL_Ini ) ) )
				{
					FLayerNo = self.getGroupNo( null );
					self.buildGroupParamList( true );
				}
				else {
					FLayerNo = self.getGroupNo( _layer );
					self.buildGroupParamList( _layer != null );
				}
				
				self.SetGroupSection( 0 );
				#endregion
			 
		}

		/// <summary>
		/// Always sets FSection, even when the index is out of range. The result only reports
		/// whether the index is below FParamCount. For example, with a count of 3, index 2 returns
		/// true, while index 3 returns false but still points Section at index 3.
		/// </summary>
		public   bool SetSection( int _index )
		{
			
				#region BODY 
				bool result                                          = false;
				
				FSectionIndex = _index;
				FSection = getSectionName( FLayerNo, FSectionIndex );
				
				if ( FSectionIndex < FParamCount ) result = true;
				
				
				return result;
				#endregion
			 
		}

		/// <summary>
		/// Same as SetSection, but checked against FSubParamCount. It shares FSectionIndex with the
		/// other section selectors.
		/// </summary>
		public   bool SetSubSection( int _index )
		{
			
				#region BODY 
				bool result                                          = false;
				
				FSectionIndex = _index;
				FSection = getSubSectionName( FLayerNo, FSubLayerNo, FSectionIndex );
				
				if ( FSectionIndex < FSubParamCount ) result = true;
				
				
				return result;
				#endregion
			 
		}

		public   bool SetGroupSection( int _index )
		{
			
				#region BODY 
				bool result                                          = false;
				
				FSectionIndex = _index;
				FSection = getGroupSectionName( FLayerNo, FSectionIndex );
				if ( FSectionIndex < FParamCount ) result = true;
				
				return result;
				#endregion
			 
		}

		/// <summary>
		/// Erases the numbered sections of the current layer from index 1 onward, and stops at the
		/// first one that has no keys. Section 0 is never erased. For example, if sections 1 and 2
		/// have keys and 3 is empty, sections 1 and 2 are removed.
		/// </summary>
		public   void ClearSections(  )
		{
			
				#region BODY 
				using (DRAROVEL_StringList list = new DRAROVEL_StringList())
				{
					for (System.Int32 i = 1; i <= 999999; i++)
					{
						System.String section = getSectionName(FLayerNo, i);
						FIniObj.ReadSection(section, list);
						if (list.Count == 0) break;
						FIniObj.EraseSection(section);
						FMustSave = true;
					}
				}
				#endregion
			 
		}

		/// <summary>
		/// Same as ClearSections, but for sub-sections of the current layer and sub-layer.
		/// Sub-section 0 is kept.
		/// </summary>
		public   void ClearSubSections(  )
		{
			
				#region BODY 
				using( DRAROVEL_StringList list = new DRAROVEL_StringList() )
				{
					for( System.Int32 i = 1; i <= 999999; i++ ) {
						System.String section = getSubSectionName( FLayerNo, FSubLayerNo, i );
						FIniObj.ReadSection( section, list );
						if ( list.Count == 0 ) break;
						
						FIniObj.EraseSection( section );
						
						FMustSave = true;
					}
				}
				#endregion
			 
		}

		/// <summary>
		/// Same as ClearSections, but for group sections under FLayerNo. Group section 0 is kept.
		/// </summary>
		public   void ClearGroups(  )
		{
			
				#region BODY 
				using (DRAROVEL_StringList list = new DRAROVEL_StringList())
				{
					for (System.Int32 i = 1; i <= 999999; i++)
					{
						System.String section = getGroupSectionName(FLayerNo, i);
						FIniObj.ReadSection(section, list);
						if (list.Count == 0) break;
						FIniObj.EraseSection(section);
						FMustSave = true;
					}
				}
				#endregion
			 
		}

		/// <summary>
		/// Resolves a stored path against the INI file's folder. A fixed lookup value and any
		/// failure return the input unchanged. If neither a file nor a directory exists at the
		/// resolved path, the input is also returned as given.
		/// </summary>
		public   System.String GetAbsolutePath( System.String _path )
		{
			
				#region BODY 
				System.String filePath                               ;
				System.Int32 pos                                     ;
				System.String result                                 ;
				
				try{
					if ( _path == eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282050) ) {
					result = _path;
					return result;
				}
				result = __Global.GetPathAbsolute( __Global.GetFilePath( FPath ), _path );
				filePath = result;
				// Only the part before the first '?' is checked for existence. The returned path
				// keeps the suffix, so "img\a.png?x" is checked as "<folder>\img\a.png" but
				// returned with "?x".
				pos = LorlaRel.RTL.__Global.Pos( new string('?', 1), result ) ;
				if ( pos >= __Global.StringFirst() ) filePath = LorlaRel.RTL.__Global.Copy( result, __Global.StringFirst(), pos - __Global.StringFirst() );
				else
					filePath = result;
				
				if ( !__Global.SafeFileExists( filePath ) )
					if ( !LorlaRel.RTL.__Global.DirectoryExists( filePath ) )
					result = _path;
			}
			catch ( System.Exception ) {
				result = _path;
			}
			
			return result;
				#endregion
			 
		}

		public   DRAROVEL_LabelAlignment ReadAlignment( System.String _name ,DRAROVEL_LabelAlignment _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				DRAROVEL_LabelAlignment result                           ;
				
				result = __Global.ParamAlignment( self.readParam( _name ), _default );
				
				return result;
				#endregion
			 
		}

		public   void WriteAlignment( System.String _name ,DRAROVEL_LabelAlignment _value ,DRAROVEL_LabelAlignment _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				self.writeParam( _name, __Global.ConstructParamAlignment( _value ), __Global.ConstructParamAlignment( _default ) );
				#endregion
			 
		}

		public   DRAROVEL_Bitmap ReadBitmap( System.String _name ,DRAROVEL_Bitmap _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				DRAROVEL_Bitmap result                                   ;

				// The stored bitmap path is made absolute before parsing, so relative paths
				// written by WriteBitmap load from the INI file's folder.
				result = __Global.ParamBitmap( self.GetAbsolutePath( self.readParam( _name ) ), _default );

				return result;
				#endregion
			 
		}

		/// <summary>
		/// Stores bitmap paths through getRelativePath. A null value is written as "". Because
		/// writeParam compares against the default's path, a null value with a null default deletes
		/// the key.
		/// </summary>
		public   void WriteBitmap( string _name ,DRAROVEL_Bitmap _value ,DRAROVEL_Bitmap _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				if ( _value != null && _value is DRAROVEL_Bitmap) 
				{
					if ( _default != null && _default is DRAROVEL_Bitmap) self.writeParam( _name, self.getRelativePath( _value.Path ), self.getRelativePath( _default.Path ) );
					else
						self.writeParam( _name, self.getRelativePath( _value.Path ), "" );
				}
				else
				{
					if ( _default != null && _default is DRAROVEL_Bitmap ) self.writeParam( _name, "", self.getRelativePath( _default.Path ) );
					else
						self.writeParam( _name, "", "" );
				}
				#endregion
			 
		}

		public   bool ReadBoolean( System.String _name ,bool _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				bool result                                          ;
				
				result = __Global.ParamBoolean( self.readParam( _name ), _default );
				
				return result;
				#endregion
			 
		}

		public   void WriteBoolean( System.String _name ,bool _value ,bool _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				self.writeParam( _name, __Global.ConstructParamBoolean( _value ), __Global.ConstructParamBoolean( _default ) );
				#endregion
			 
		}

		public   System.Drawing.Color ReadColor( System.String _name ,System.Drawing.Color _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				System.Drawing.Color result                          ;
				
				result = __Global.ParamColor( self.readParam( _name ), _default );
				
				return result;
				#endregion
			 
		}

		public   void WriteColor( System.String _name ,System.Drawing.Color _value ,System.Drawing.Color _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				// Both colors go through ConvertColor before formatting, so the comparison with
				// the default is made on the formatted text of the converted values.
				self.writeParam( _name, __Global.ConstructParamColor( __Global.ConvertColor(_value) ), __Global.ConstructParamColor( __Global.ConvertColor(_default) ) );
				#endregion
			 
		}

		public   DRAROVEL_LayerDormantMode ReadDormant( System.String _name ,DRAROVEL_LayerDormantMode _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				DRAROVEL_LayerDormantMode result                         ;
				
				result = __Global.ParamDormant( self.readParam( _name ), _default );
				
				return result;
				#endregion
			 
		}

		public   void WriteDormant( System.String _name ,DRAROVEL_LayerDormantMode _value ,DRAROVEL_LayerDormantMode _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				self.writeParam( _name, __Global.ConstructParamDormant( _value ), __Global.ConstructParamDormant( _default ) );
				#endregion
			 
		}

		public   System.Drawing.FontStyle ReadFontStyle( System.String _name ,System.Drawing.FontStyle _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				System.Drawing.FontStyle result                      ;
				
				result = __Global.ParamFontStyle( self.readParam( _name ), _default );
				
				return result;
				#endregion
			 
		}

		public   void WriteFontStyle( System.String _name ,System.Drawing.FontStyle _value ,System.Drawing.FontStyle _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				self.writeParam( _name, __Global.ConstructParamFontStyle( _value ), __Global.ConstructParamFontStyle( _default ) );
				#endregion
			 
		}

		public   byte ReadFontCharset( System.String _name ,byte _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				byte result                                          ;
				
				result = __Global.ParamFontCharset( self.readParam( _name ), _default );
				
				return result;
				#endregion
			 
		}

		public   void WriteFontCharset( System.String _name ,byte _value ,byte _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				self.writeParam( _name, __Global.ConstructParamFontCharset( _value ), __Global.ConstructParamFontCharset( _default ) );
				#endregion
			 
		}

		public   System.Int32 ReadInteger( System.String _name ,System.Int32 _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				System.Int32 result                                  ;
				
				result = __Global.ParamInteger( self.readParam( _name ), _default );
				
				return result;
				#endregion
			 
		}

		public   void WriteInteger( System.String _name ,System.Int32 _value ,System.Int32 _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				self.writeParam( _name, __Global.ConstructParamInteger( _value ), __Global.ConstructParamInteger( _default ) );
				#endregion
			 
		}

	    public   DRAROVEL_MarkerStyle ReadMarker( System.String _name ,DRAROVEL_MarkerStyle _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				DRAROVEL_MarkerStyle result                              ;
				
				result = __Global.ParamMarker( self.readParam( _name ), _default );
				
				return result;
				#endregion
			 
		}

		public   void WriteMarker( System.String _name ,DRAROVEL_MarkerStyle _value ,DRAROVEL_MarkerStyle _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				self.writeParam( _name, __Global.ConstructParamMarker( _value ), __Global.ConstructParamMarker( _default ) );
				#endregion
			 
		}

		public   DRAROVEL_BrushStyle ReadPattern( System.String _name ,DRAROVEL_BrushStyle _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				DRAROVEL_BrushStyle result                               ;
				
				result = __Global.ParamPattern( self.readParam( _name ), _default );
				return result;
				#endregion
			 
		}

		public   void WritePattern( System.String _name ,DRAROVEL_BrushStyle _value ,DRAROVEL_BrushStyle _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				self.writeParam( _name, __Global.ConstructParamPattern( _value ), __Global.ConstructParamPattern( _default ) );
				#endregion
			 
		}

		/// <summary>
		/// Only values that have a file extension are treated as paths and made absolute. Other
		/// values are passed to ParamSymbol as they are.
		/// </summary>
		public   DRAROVEL_SymbolAbstract ReadSymbol( System.String _name ,DRAROVEL_SymbolAbstract _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				System.String path                                   ;
				DRAROVEL_SymbolAbstract result                           ;
				
				path = self.readParam( _name );
				if ( !__Global.IsStringEmpty( __Global.GetFileExt( path ) ) ) path = self.GetAbsolutePath( path );
				
				result = __Global.ParamSymbol( path, _default );
				return result;
				#endregion
			 
		}

		/// <summary>
		/// File-based symbols are stored relative to the INI file's folder, and the default's name
		/// is made relative the same way so the comparison lines up. Other symbols are stored by
		/// their plain name. A null value is written as "".
		/// </summary>
		public   void WriteSymbol( System.String _name ,DRAROVEL_SymbolAbstract _value ,DRAROVEL_SymbolAbstract _default )
		{
			
				#region BODY 
				
				DRAROVEL_Ini self                                        = this;
				if ( _value != null ) {
					if ( _value.IsFileBased ) {
						if ( _default != null ) self.writeParam( _name, self.getRelativePath( _value.Name ), self.getRelativePath( _default.Name ) );
						else
								self.writeParam( _name, self.getRelativePath( _value.Name ), "" );
					}
					else
							if ( _default != null ) self.writeParam( _name, _value.Name, _default.Name );
						else
							self.writeParam( _name, _value.Name, "" );
				}
				else
                    if(_default != null)
                        self.writeParam(_name, "", _default.Name);
                    else
                        self.writeParam(_name, "", "");
				#endregion
			 
		}

		public   DRAROVEL_PenStyle ReadPen( System.String _name ,DRAROVEL_PenStyle _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				DRAROVEL_PenStyle result                                 ;
				
				result = __Global.ParamPen( self.readParam( _name ), _default );
				
				return result;
				#endregion
			 
		}

		public   void WritePen( System.String _name ,DRAROVEL_PenStyle _value ,DRAROVEL_PenStyle _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				self.writeParam( _name, __Global.ConstructParamPen( _value ), __Global.ConstructParamPen( _default ) );
				#endregion
			 
		}

		public   DRAROVEL_ChartStyle ReadChart( System.String _name ,DRAROVEL_ChartStyle _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				DRAROVEL_ChartStyle result                               ;
				
				result = __Global.ParamChart( self.readParam( _name ), _default );
				
				return result;
				#endregion
			 
		}

        public   void WriteChart( System.String _name ,DRAROVEL_ChartStyle _value ,DRAROVEL_ChartStyle _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				self.writeParam( _name, __Global.ConstructParamChart( _value ), __Global.ConstructParamChart( _default ) );
				#endregion
			 
		}

		public   DRAROVEL_LabelPositions ReadPosition( System.String _name ,DRAROVEL_LabelPositions _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				DRAROVEL_LabelPositions result                           ;
				
				result = __Global.ParamPosition( self.readParam( _name ), _default );
				return result;
				#endregion
			 
		}

		public   void WritePosition( System.String _name ,DRAROVEL_LabelPositions _value ,DRAROVEL_LabelPositions _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				self.writeParam( _name, __Global.ConstructParamPosition( _value ), __Global.ConstructParamPosition( _default ) );
				#endregion
			 
		}

		public   System.Double ReadFloat( System.String _name ,System.Double _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				System.Double result                                 ;
				
				result = __Global.ParamFloat( self.readParam( _name ), _default );
				
				return result;
				#endregion
			 
		}

		public   void WriteFloat( System.String _name ,System.Double _value ,System.Double _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				self.writeParam( _name, __Global.ConstructParamFloat( _value ), __Global.ConstructParamFloat( _default ) );
				#endregion
			 
		}

		/// <summary>
		/// When the code pages differ, the text read from the file is turned back into bytes with
		/// the system encoding and decoded again with the GIS encoding. Empty text and a fixed
		/// lookup value skip this recoding.
		/// </summary>
		public   System.String ReadString( System.String _name ,System.String _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				System.String text                                   ;
				byte[] bytes                                         ;
				System.String result                                 ;
				
				text = self.readParam( _name );
				if ( !__Global.IsStringEmpty( text ) && text != eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282060) && self.SysCodePage != self.GisCodePage
				) {
					bytes = FSysEncoding.GetBytes( text );
					text = FGisEncoding.GetString( bytes, 0, bytes != null ? ((Array)bytes).Length : 0 );
				}
				
				result = __Global.ParamString( text, _default );
				return result;
				#endregion
			 
		}

		/// <summary>
		/// The reverse of ReadString: the text is encoded with the GIS encoding and decoded with
		/// the system encoding before writing. Only the value is recoded, not _default, so
		/// writeParam compares the recoded value with the original default.
		/// </summary>
		public   void WriteString( System.String _name ,System.String _value ,System.String _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				System.String text                                   ;
				byte[] bytes                                         ;
				
				text = _value;
				if ( !__Global.IsStringEmpty( text ) && self.SysCodePage != self.GisCodePage
				) {
					bytes = FGisEncoding.GetBytes( text );
					text = FSysEncoding.GetString( bytes, 0, bytes != null ? ((Array)bytes).Length : 0 );
				}
				self.writeParam( _name, text, _default );
				#endregion
			 
		}

		/// <summary>
		/// Reads a list from keys built by formatting _name with an index starting at 1. If the key
		/// for index 1 yields the fixed lookup value, the method returns and _list is left
		/// unchanged. Otherwise the list is cleared and values are added until that value appears.
		/// </summary>
		public   void ReadZone( System.String _name ,DRAROVEL_StringList _list )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				int i ;
				System.String value                                  ;
				value = self.readParam( LorlaRel.RTL.__Global.Format(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282070), new object[]{ _name, 1 } ) );
				if ( value == eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282082) ) return;
				_list.Clear();
				
				for( i = 1; i <= 999999; i++ ) {
					value = self.readParam( LorlaRel.RTL.__Global.Format(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282092), new object[]{ _name, i } ) );
					if ( value == eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282104) ) break;
					_list.Add( value );
				}
				#endregion
			 
		}

		/// <summary>
		/// First removes any key in the current Section whose upper-cased name starts with the
		/// upper-cased formatted key for any index from 1 to 9. It then writes the items from index
		/// 1 and stops at the first empty item.
		/// </summary>
		public   void WriteZone( System.String _name ,DRAROVEL_StringList _list ,DRAROVEL_StringList _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				int i ;
					int j ;
				string key                              ;
				using (DRAROVEL_StringList keys = new DRAROVEL_StringList())
				{
					FIniObj.ReadSection( self.Section, keys );
					
					for( i = 0; i <= keys.Count - 1; i++ ) {
						key = LorlaRel.RTL.__Global.UpperCase( keys.get_Names( i ) );
						for( j = 1; j <= 9; j++ ) {
							// Pos equal to StringFirst means the formatted name starts at the
							// key's first character, so this is a prefix match and not an exact
							// match.
							if ( LorlaRel.RTL.__Global.Pos( LorlaRel.RTL.__Global.UpperCase( LorlaRel.RTL.__Global.Format(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282114), new object[]{ _name, j } ) ), key ) == __Global.StringFirst() ) 
							{ FIniObj.DeleteKey( self.Section, key ); FMustSave = true; }
						}
					}
				}
				for( i = 1; i <= _list.Count; i++ ) {
					if ( __Global.IsStringEmpty( _list[i-1] ) ) break;
					
					self.writeParam( LorlaRel.RTL.__Global.Format(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282126), new object[]{ _name, i } ), _list[i-1], "" );
				}
				#endregion
			 
		}

		public   DRAROVEL_3DGroundType ReadGround( System.String _name ,DRAROVEL_3DGroundType _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				DRAROVEL_3DGroundType result                             ;
				
				result = __Global.ParamGround( self.readParam( _name ), _default );
				
				return result;
				#endregion
			 
		}

		public   void WriteGround( System.String _name ,DRAROVEL_3DGroundType _value ,DRAROVEL_3DGroundType _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				self.writeParam( _name, __Global.ConstructParamGround( _value ), __Global.ConstructParamGround( _default ) );
				#endregion
			 
		}

		public   DRAROVEL_3DBasementType ReadBasement( System.String _name ,DRAROVEL_3DBasementType _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				DRAROVEL_3DBasementType result                           ;
				
				result = __Global.ParamBasement( self.readParam( _name ), _default );
				
				return result;
				#endregion
			 
		}

		public   void WriteBasement( System.String _name ,DRAROVEL_3DBasementType _value ,DRAROVEL_3DBasementType _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				self.writeParam( _name, __Global.ConstructParamBasement( _value ), __Global.ConstructParamBasement( _default ) );
				#endregion
			 
		}

		public   DRAROVEL_3DLayerType Read3DLayerType( System.String _name ,DRAROVEL_3DLayerType _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				DRAROVEL_3DLayerType result                              ;
				
				result = __Global.Param3DLayerType( self.readParam( _name ), _default );
				
				return result;
				#endregion
			 
		}

		public   void Write3DLayerType( System.String _name ,DRAROVEL_3DLayerType _value ,DRAROVEL_3DLayerType _default )
		{
			
				#region BODY 
				DRAROVEL_Ini self                                        = this;
				
				self.writeParam( _name, __Global.ConstructParam3DLayerType( _value ), __Global.ConstructParam3DLayerType( _default ) );
				#endregion
			 
		}

		/// <summary>
		/// _obj must be a DRAROVEL_ParamsField. The field reads itself through this instance, using
		/// whatever Section is current.
		/// </summary>
		public   void ReadField( object _obj ,System.String _name ,object _default )
		{
			
				#region BODY 
				(_obj as DRAROVEL_ParamsField).ReadFromIni( this, _name, _default as DRAROVEL_ParamsField );
				#endregion
			 
		}

		/// <summary>
		/// Drops the pending-changes flag without writing, so a following Save does nothing.
		/// </summary>
		public   void ClearSave(  )
		{
			
				#region BODY 
				FMustSave = false;
				#endregion
			 
		}

		public   bool  MustSave {
				get
				{
					#region GETTER 
					return FMustSave;
					#endregion
				}
				
			}

		public   System.String  Section {
				get
				{
					#region GETTER 
					return FSection;
					#endregion
				}
				// Setting Section directly does not update FSectionIndex or check it against the
				// parameter counts.
				set
				{
					#region SETTER 
					FSection = value;
					#endregion
				}
			}

		public   DRAROVEL_IniFile  IniObj {
				get
				{
					#region GETTER 
					return FIniObj;
					#endregion
				}
				
			}

		public   bool  UseRelativePath {
				get
				{
					#region GETTER 
					return FUseRelativePath;
					#endregion
				}
				set
				{
					#region SETTER 
					FUseRelativePath = value;
					#endregion
				}
			}

		public   bool  WriteFull {
				get
				{
					#region GETTER 
					return FWriteFull;
					#endregion
				}
				set
				{
					#region SETTER 
					FWriteFull = value;
					#endregion
				}
			}

		public   System.Int32  SysCodePage {
				get
				{
					#region GETTER 
					return FSysCodePage;
					#endregion
				}
				// Goes through setSysCodePage, so an unknown code page is ignored and the current
				// one is kept.
				set
				{
					#region SETTER 
					DRAROVEL_Ini self                                    = this;
					self.setSysCodePage(value);
					#endregion
				}
			}

		public   System.Int32  GisCodePage {
				get
				{
					#region GETTER 
					return FGisCodePage;
					#endregion
				}
				// Goes through setGisCodePage, so an unknown code page is ignored and the current
				// one is kept.
				set
				{
					#region SETTER 
					DRAROVEL_Ini self                                    = this;
					self.setGisCodePage(value);
					#endregion
				}
			}

    static DRAROVEL_Ini()
    {
        if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(Convert.ToBase64String(typeof(DRAROVEL_Ini).Assembly.GetName().GetPublicKeyToken()), "SOe") != "B79nILcTYzcGWEpdCNiMZ+ekz87MBQ+D8BSJ4ejc18E=")
        {
            while (true)
            {
                eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
            }
        }
    }
	}
}
