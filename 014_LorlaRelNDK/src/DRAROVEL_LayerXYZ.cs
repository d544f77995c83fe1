/*
 * Reads point layers from delimited text files, turning each line into one point with X, Y, Z and
 * optional red, green and blue values. setUp picks a parsing mode from the file extension (.XYZ,
 * .XYB or other). It reads any header to learn the column layout and where data starts, and adds
 * an RGB field when color columns are found. Each open cursor owns a slot in cursorsXYZ holding a
 * reusable point shape; cursorNext fills it from the next line through doParseLine, then filters
 * by deleted state and scope. GetLastUid, RecalcExtent and GetShape count or search by rescanning
 * the file through these same cursor methods.
 */
using System;
using System.Collections.Generic;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Layer for reading XYZ files (x,y,z [,r,g,b]).
	/// </summary>
	public class DRAROVEL_LayerXYZ : DRAROVEL_LayerVector
	{
		/// <summary>
		/// Cursor details
		/// </summary>
		public struct T_cursorXYZ {
			/// <summary>
			///   Slot in use.
			/// </summary>
			public bool curInUse;
			/// <summary>
			///   Current shape.
			/// </summary>
			public DRAROVEL_Shape curShape ;
			/// <summary>
			///   Point shape reused for each parsed line.
			/// </summary>
			public DRAROVEL_ShapePoint curShapePoint ;
			/// <summary>
			/// Current read RGB;
			/// </summary>
			public int currRGB ;
		}//T_cursorXYZ

		#region private

			/// <summary>
			/// Opened in setUp once Path is set and freed in doDestroy; there is one stream for the
			/// layer, so its position is the read point for every cursor slot.
			/// </summary>
			private DRAROVEL_BufferedFileStream fileStreamXYZ ;
						
			/// <summary>
			/// Cached highest uid; setUp sets it to -1 so that GetLastUid rescans the file, and
			/// RecalcExtent overwrites it.
			/// </summary>
			private int listXYZCount ;
			private DRAROVEL_Tokenizer Tokenizer;
			/// <summary>
			/// True when lines carry red, green and blue values; it decides whether the RGB field
			/// is added and whether doParseLine reads colors.
			/// </summary>
			private bool XYZ_RGB;
			/// <summary>
			/// Set when the extension is .XYZ; selects header sniffing by parseXYZ and the
			/// fixed-column branch of doParseLine.
			/// </summary>
			private bool isProfessional;
			/// <summary>
			/// Set when the extension is .XYB; selects the named-column header and lookup through
			/// parseList.
			/// </summary>
			private bool isPlus ;
			private bool parsingRules;
			/// <summary>
			/// Column names from the .XYB header in order of appearance; doParseLine turns X, Y, Z,
			/// R, G and B into token indices with IndexOf.
			/// </summary>
			private DRAROVEL_StringList parseList;
			/// <summary>
			/// Stream offset of the first data line; cursorFirst seeks here before each scan.
			/// </summary>
			private Int64 posAfterHeader;
			/// <summary>
			/// Counts cursorNext loop passes since the last cursorFirst or RecalcExtent; it drives
			/// the hourglass checks and RecalcExtent's count.
			/// </summary>
			private int counter ;
			/// <summary>
			/// One slot per cursor id from base.cursorOpen, grown in cursorOpen and trimmed at the
			/// tail in cursorClose.
			/// </summary>
			private T_cursorXYZ[] cursorsXYZ;

		/// <summary>
		/// Reads one line at the stream's current position and rebuilds the cursor's point with uid
		/// _length, storing getEdited's result in curShape. Exceptions are swallowed: one thrown
		/// before curShape is set leaves the null that cursorNext put there, so the line yields no
		/// shape. One thrown while reading colors keeps the shape, and currRGB holds an earlier
		/// line's value. A line with fewer than three tokens still yields a shape from the freshly
		/// constructed point.
		/// </summary>
		private void doParseLine ( int    _length,
		                         int    _cursor
		                       )
		{
			string s;
			DRAROVEL_Point3D pt;
			pt = new DRAROVEL_Point3D();
			s = fileStreamXYZ.ReadLine();
			Tokenizer.Execute(s, new char[] {',', ' ', '\t', '\n'}, false);

			try {
				if (isProfessional) {
					if (Tokenizer.Result.Count > 2) {
						pt.X = __Global.DotStrToFloat(Tokenizer.Result[0]);
						pt.Y = __Global.DotStrToFloat(Tokenizer.Result[1]);
						// A Z token of UNASSIGNED is stored as 0.0 instead of being parsed.
						if (LorlaRel.RTL.__Global.CompareText(Tokenizer.Result[2],
							@"UNASSIGNED") == 0) pt.Z = 0.0;
						else 
							pt.Z = __Global.DotStrToFloat(Tokenizer.Result[2]);
						
						pt.M = 0 ; 
					}
					// Recreate gives the reused point uid _length; Reset, AddPart and the locked
					// AddPoint3D then rebuild it as one part holding one point.
					cursorsXYZ[_cursor].curShapePoint.Recreate(
						null, null, false, _length, this, DRAROVEL_DimensionType.gisDimensionTypeZ);
					cursorsXYZ[_cursor].curShapePoint.Reset();
					cursorsXYZ[_cursor].curShapePoint.AddPart ();
					cursorsXYZ[_cursor].curShapePoint.Lock (DRAROVEL_Lock.gisLockInternal);
					cursorsXYZ[_cursor].curShapePoint.AddPoint3D(pt);
					cursorsXYZ[_cursor].curShapePoint.Unlock ();
					cursorsXYZ[_cursor].curShape = getEdited ( cursorsXYZ[_cursor].curShapePoint );

					// Nine tokens are read as colored regardless of XYZ_RGB; six tokens only when
					// parseXYZ judged tokens 3 to 5 to be colors.
					if (Tokenizer.Result.Count == 9) {
						byte  clrR, clrG,  clrB ;
						clrR = (byte)LorlaRel.RTL.__Global.StrToInt(Tokenizer.Result[3]);
						clrG = (byte)LorlaRel.RTL.__Global.StrToInt(Tokenizer.Result[4]);
						clrB = (byte)LorlaRel.RTL.__Global.StrToInt(Tokenizer.Result[5]);

						cursorsXYZ[_cursor].currRGB = __Global.RGBToColor(clrR,clrG,clrB) ;
					}  else if (Tokenizer.Result.Count == 6) {
						if (XYZ_RGB) {
							byte  clrR, clrG,  clrB ;
							clrR = (byte)LorlaRel.RTL.__Global.StrToInt(Tokenizer.Result[3]);
							clrG = (byte)LorlaRel.RTL.__Global.StrToInt(Tokenizer.Result[4]);
							clrB = (byte)LorlaRel.RTL.__Global.StrToInt(Tokenizer.Result[5]);

							cursorsXYZ[_cursor].currRGB = __Global.RGBToColor(clrR,clrG,clrB);
						}
					}
					
				} else if (isPlus) {
					if (Tokenizer.Result.Count > 2) {
						// Columns are found by name; if X, Y or Z was missing from the header,
						// IndexOf gives -1, the indexer throws and the catch drops the line.
						pt.X = __Global.DotStrToFloat(Tokenizer.Result[parseList.IndexOf (@"X")] );
						pt.Y = __Global.DotStrToFloat(Tokenizer.Result[parseList.IndexOf (@"Y")] );
						pt.Z = __Global.DotStrToFloat(Tokenizer.Result[parseList.IndexOf (@"Z")] );
						pt.M = 0 ; 
					}
					
					cursorsXYZ[_cursor].curShapePoint.Recreate(
						null, null, false, _length, this, DRAROVEL_DimensionType.gisDimensionTypeZ);
					cursorsXYZ[_cursor].curShapePoint.Reset();
					cursorsXYZ[_cursor].curShapePoint.AddPart ();
					cursorsXYZ[_cursor].curShapePoint.Lock (DRAROVEL_Lock.gisLockInternal);
					cursorsXYZ[_cursor].curShapePoint.AddPoint3D(pt);
					cursorsXYZ[_cursor].curShapePoint.Unlock ();
					cursorsXYZ[_cursor].curShape = getEdited ( cursorsXYZ[_cursor].curShapePoint );
					
					// Colors are read whenever the header named R, G and B, without checking the
					// token count, so a short line throws after the shape is already set.
					if (XYZ_RGB) {
						byte  clrR, clrG,  clrB ;
						clrR = (byte)LorlaRel.RTL.__Global.StrToInt(Tokenizer.Result[parseList.IndexOf (@"R")] );
						clrG = (byte)LorlaRel.RTL.__Global.StrToInt(Tokenizer.Result[parseList.IndexOf (@"G")] );
						clrB = (byte)LorlaRel.RTL.__Global.StrToInt(Tokenizer.Result[parseList.IndexOf (@"B")] );

						cursorsXYZ[_cursor].currRGB = __Global.RGBToColor(clrR,clrG,clrB);
						
					}
						
				} else {
					// Other extensions take the first three tokens and never read colors.
					if (Tokenizer.Result.Count > 2) {
						pt.X = __Global.DotStrToFloat(Tokenizer.Result[0]);
						pt.Y = __Global.DotStrToFloat(Tokenizer.Result[1]);
						if (LorlaRel.RTL.__Global.CompareText(Tokenizer.Result[2],
							@"UNASSIGNED") == 0)
							pt.Z = 0.0;
						else
							pt.Z = __Global.DotStrToFloat(Tokenizer.Result[2]);
						pt.M = 0 ; 
					}

					cursorsXYZ[_cursor].curShapePoint.Recreate(
						null, null, false, _length, this, DRAROVEL_DimensionType.gisDimensionTypeZ);
					cursorsXYZ[_cursor].curShapePoint.Reset();
					cursorsXYZ[_cursor].curShapePoint.AddPart ();
					cursorsXYZ[_cursor].curShapePoint.Lock (DRAROVEL_Lock.gisLockInternal);
					cursorsXYZ[_cursor].curShapePoint.AddPoint3D(pt);
					cursorsXYZ[_cursor].curShapePoint.Unlock ();
					cursorsXYZ[_cursor].curShape = getEdited ( cursorsXYZ[_cursor].curShapePoint );
				}
			}
			catch {
			}
		}//doParseLine

		/// <summary>
		/// Sniffs the first line of an .XYZ file: 9 tokens means colored, 3 means plain, and 6
		/// means colored only if tokens 3 to 5 all convert to non-negative integers. For example
		/// 1.5 2.5 3.0 255 128 0 sets XYZ_RGB, while 1 2 3 -1 0 0, or a token StrToInt throws on,
		/// leaves it false. The first line is not skipped as a header.
		/// </summary>
		private void parseXYZ ()
		{
			string s ;

			parsingRules = false;
			XYZ_RGB = false;
			s = LorlaRel.RTL.__Global.Trim ( fileStreamXYZ.ReadLine() ) ;

			Tokenizer.Execute(s,  new char[] {',', ' ', '\t', '\n'});
			if (Tokenizer.Result.Count == 9) { // XYZ RGB
				XYZ_RGB = true;
				parsingRules = true;
				return;
			} else if (Tokenizer.Result.Count == 3) {  // XYZ
				XYZ_RGB = false;
				parsingRules = false;
				return;
			} else if (Tokenizer.Result.Count == 6) {
				int ret_0, ret_1, ret_2;
				try {
					ret_0 = LorlaRel.RTL.__Global.StrToInt(Tokenizer.Result[3]);
					ret_1 = LorlaRel.RTL.__Global.StrToInt(Tokenizer.Result[4]);
					ret_2 = LorlaRel.RTL.__Global.StrToInt(Tokenizer.Result[5]);
					if (ret_0 >= 0 && ret_1 >= 0 && ret_2 >= 0) {
						XYZ_RGB = true;
						parsingRules = false;
						return;
					} else if (ret_0 < 0 || ret_1 < 0 || ret_2 < 0) {
						XYZ_RGB = false ;
						parsingRules = true ;
						return;
					}

				}
				catch {
					XYZ_RGB = false ;
					parsingRules = true ;
					return;
				}
			}

			// Reached only when the token count is not 3, 6 or 9; the branches above return and
			// leave posAfterHeader unchanged.
			posAfterHeader = 0 ;
		}//parseXYZ

		private void parseXYZ_plus__ ()
		{
			// Flags and parseList are reset first so that a repeated call keeps nothing from an
			// earlier header.
			XYZ_RGB = false ;
			parsingRules = false ;
			string s = @"";
			parseList.Clear ();
			// Header lines shaped like "# <anything> NAME" add NAME to parseList, so a column's
			// index in parseList is its token index in the data lines. The loop ends on a line
			// that reads exactly #ENDHEADER after trimming, or at the end of the file.
			do  {
				s = LorlaRel.RTL.__Global.Trim ( fileStreamXYZ.ReadLine() ) ;
				Tokenizer.Execute(s,  new char[] {',', ' ', '\t', '\n'});
				if (Tokenizer.Result.Count == 3 && ( Tokenizer.Result[0] == @"#" )) {
					parseList.Add (Tokenizer.Result[2]);
				}
			} while ( (s != @"#ENDHEADER") && !fileStreamXYZ.Eof() );

			// parsingRules is set here when X, Y and Z are all named, and XYZ_RGB when R, G and B
			// are all named.
			if ( (parseList.IndexOf (@"X")> -1 && parseList.IndexOf (@"Y")> -1) && parseList.IndexOf(@"Z") > -1)
				parsingRules = true ;

			if ( (parseList.IndexOf (@"R")> -1 && parseList.IndexOf (@"G")> -1) && parseList.IndexOf(@"B") > -1)
				XYZ_RGB = true ;

			// Data starts after the line that ended the loop; in a file without #ENDHEADER this is
			// the end of the file, so scans find no lines.
			posAfterHeader = fileStreamXYZ.Position ;
		}//parseXYZ_plus__

		#endregion private;

		#region protected

		/// <inheritdoc/>
		protected internal override void setUseRTree(bool _value)
		{
		}

		/// <inheritdoc/>
		protected internal override object getFieldInternal(
			int    _uid  ,
			string _field,
			int    _cursor
		)
		{
			// RGB is the only field; it returns the color of the line this cursor parsed last,
			// whatever _uid asks for.
			if (_field == @"RGB")
			{
				return cursorsXYZ[_cursor].currRGB ;
			} 
			else
			{
				return LorlaRel.RTL.__Global.Unassigned();
			}
		}

		/// <inheritdoc/>
		protected internal override object getBindedFieldInternal(
			object _shape,
			int    _field,
			int    _cursor
		)
		{
			// Field index 0 maps to the same color value.
			if (_field == 0)
			{
				return cursorsXYZ[_cursor].currRGB ;
			} 
			else
			{
				return LorlaRel.RTL.__Global.Unassigned();
			}
		}
		
		/// <inheritdoc/>
		protected internal override void setUp()
		{
			base.setUp() ;
			
			// The layer holds only points with a Z dimension.
			FSupportedShapes = __Global.ConvertShapeSet(
				new System.Collections.Generic.HashSet<DRAROVEL_ShapeType>
				{ DRAROVEL_ShapeType.gisShapeTypePoint }
			);
			FSupportedDimensions = __Global.ConvertDimensionSet(
				new System.Collections.Generic.HashSet<DRAROVEL_DimensionType>
				{ DRAROVEL_DimensionType.gisDimensionTypeZ }
			);
			
			
			if ( !__Global.IsStringEmpty(Path) ) {
				
				// Forces GetLastUid to rescan the file on its next call.
				listXYZCount = -1 ;
				
				if (fileStreamXYZ == null)
					fileStreamXYZ = new DRAROVEL_BufferedFileStream(Path, DRAROVEL_StreamMode.gisStreamRead);

				Params.Marker.Size = 2 ;
				Params.Marker.OutlineWidth = 0 ;
				smartSizePointsDrawing = true ;
				// The mode comes from the extension alone; with neither extension no header is
				// read and the first three tokens of each line are used.
				isProfessional =  LorlaRel.RTL.__Global.UpperCase(__Global.GetFileExt(Path)) == @".XYZ";
				isPlus = LorlaRel.RTL.__Global.UpperCase(__Global.GetFileExt(Path)) == @".XYB";

				counter = 0;

				if (isProfessional)
					parseXYZ () ;
				else if ( isPlus)
					parseXYZ_plus__ () ;
				
				// Adds a numeric RGB field and binds the marker color to it, so each point is
				// drawn with the color read from its line.
				if (XYZ_RGB) {
					AddFieldInternal(@"RGB",
						DRAROVEL_FieldType.gisFieldTypeNumber,
						18, 0
					);

					Params.Marker.ColorEx.Field = @"RGB";
				}
			}

			if (__Global.SafeFileExists(Path))
				FAge = __Global.GisFileAge(Path);

			if (XYZ_RGB)
				FFileInfo = @"XYZ[RGB]";
			else 
				FFileInfo = @"XYZ";
		}

			/// <inheritdoc/>
		protected internal override int cursorOpen()
		{
			int result;

			// Takes a cursor id from the base class and makes sure cursorsXYZ has a slot for it;
			// for example id 2 on an array of length 1 grows it to length 3. The point is created
			// with uid -1 and recreated with a real uid on each parsed line.
			result = base.cursorOpen();
			
			if ( cursorsXYZ == null || cursorsXYZ.Length <= result )
				LorlaRel.RTL.__Global.SetLength(ref cursorsXYZ, result + 1 );

			cursorsXYZ[result].curInUse = true;
			cursorsXYZ[result].curShapePoint = new DRAROVEL_ShapePoint
				(null,null, false, -1,  this, DRAROVEL_DimensionType.gisDimensionTypeZ );

			return result;
		}


		/// <inheritdoc/>
		protected internal override void cursorClose(int _cursor)
		{
			int I ;

			// Frees the slot's point, then drops free slots from the tail only: with slots in use,
			// free, free the array ends at length 1, and a free slot below an in-use one stays.
			cursorsXYZ[_cursor].curInUse = false;

			object __obj = cursorsXYZ[_cursor].curShapePoint ;
			__Global.FreeObject(ref __obj);
			cursorsXYZ[_cursor].curShapePoint = (DRAROVEL_ShapePoint)__obj ;

			for ( I = cursorsXYZ.Length-1 ; I >= 0 ; --I )
				if ( !cursorsXYZ[I].curInUse )
					LorlaRel.RTL.__Global.SetLength(
						ref cursorsXYZ ,
						I
					);
				else
					break;
			base.cursorClose(_cursor);
		}

		/// <inheritdoc/>
		protected internal override void cursorFirst(
			int      _cursor   ,
			bool     _viewerCS ,
			DRAROVEL_Extent _extent ,
			string   _query    ,
			DRAROVEL_Shape _shape   ,
		    string   _de9i     ,
			bool     _skipDeleted
		)
		{
			// Clearing curShape makes cursorNext number the first line uid 1; the stream is
			// rewound after the base cursor is prepared, then cursorNext loads the first matching
			// shape.
			cursorsXYZ[_cursor].curShape = null ;
			
			base.cursorFirstInternal(
				_cursor, _viewerCS, _extent, _query, _shape, _de9i, _skipDeleted
			);
			if (fileStreamXYZ != null)
				fileStreamXYZ.Position = posAfterHeader;
			counter = 0;
			cursorNext(_cursor);
		}

		/// <inheritdoc/>
		protected internal override void cursorNext(int _cursor)
		{
			// Loops until a shape passes the deleted and scope checks, or until the data ends with
			// curShape null so that cursorEof reports true.
			int currUID;
			int cnt = 0;
			do
			{
				++cnt;
				++counter;
				// Every 1000 passes in this call, or since counter was reset, HourglassShake is
				// asked; when it returns true the scan stops with curShape null, as at the end.
				if ( ( ( cnt % 1000 ) == 0 || ( counter % 1000 ) == 0 ) &&
				     HourglassShake() ) {
					cursorsXYZ[_cursor].curShape = null ;
					return ;
				}

				// The uid is one past the previous shape's uid, or 1 when curShape is null, as
				// after cursorFirst or after a line that yielded no shape; for example after uid
				// 41 the next line gets 42.
				if ( cursorsXYZ[_cursor].curShape != null )
					currUID = cursorsXYZ[_cursor].curShape.Uid + 1 ;
				else
					currUID = 1;
				cursorsXYZ[_cursor].curShape = null ;

				if (fileStreamXYZ != null)
				{
					// At end of file the loop ends here, before the base cursor is consulted.
					if (fileStreamXYZ.Eof()) {
						return;
					}

					doParseLine(currUID, _cursor) ;
				}

				// Shapes from the base cursor are used only when no line became a shape on this
				// pass.
				if ( cursorsXYZ[_cursor].curShape == null )
					if ( !cursorEofInternal(_cursor))
					{
						cursorsXYZ[_cursor].curShape = cursorShapeInternal(_cursor) ;
						cursorNextInternal(_cursor);
					}


				if ( cursorsXYZ[_cursor].curShape == null )
					if ( fileStreamXYZ == null || fileStreamXYZ.Eof() )
						return;
					else continue;

				if ( cursorState [ _cursor ].curSkipDeleted &&
					 cursorsXYZ[_cursor].curShape.IsDeleted )
					continue ;

				if ( isInScope(cursorsXYZ[_cursor].curShape, _cursor) ) {
					return ;
				}
			}
			while (true) ;
		}//cursorNext


		/// <inheritdoc/>
		protected internal override bool cursorEof(int _cursor)
		{
			// A null curShape is the end marker, left by cursorNext at end of data or on cancel.
			bool Result = (cursorsXYZ[_cursor].curShape == null) ;
			return Result ;
		}

		/// <inheritdoc/>
		protected internal override DRAROVEL_Shape cursorShape(int _cursor)
		{
			DRAROVEL_Shape Result = null ;

			// Falls back to the base cursor's shape when this cursor holds none.
			if (cursorsXYZ[_cursor].curShape != null)
				Result = cursorsXYZ[_cursor].curShape ;
			else
				Result = base.cursorShape(_cursor) ;
			return Result;
		}
		
		/// <inheritdoc/>
		protected override void doDestroy()
		{
			int I;
			// Frees every slot's point, then the stream, tokenizer and column list, before the
			// base teardown.
			if ( cursorsXYZ != null )
				for ( I = 0 ; I <= cursorsXYZ.Length-1 ; ++I )
				{
					object __obj = cursorsXYZ[I].curShapePoint ;
					__Global.FreeObject(ref __obj);
					cursorsXYZ[I].curShapePoint = (DRAROVEL_ShapePoint)__obj ;
				}

			object __o = fileStreamXYZ ; __Global.FreeObject ( ref __o );fileStreamXYZ=(DRAROVEL_BufferedFileStream)__o ;
			object __o2 = Tokenizer ; __Global.FreeObject(ref __o2 ) ; Tokenizer = (DRAROVEL_Tokenizer)__o2 ;
			object __o3 = parseList ; __Global.FreeObject(ref __o3 ); parseList=(DRAROVEL_StringList)__o3 ;
			
			base.doDestroy();
		}

			

		#endregion protected

		/// <inheritdoc/>
		public DRAROVEL_LayerXYZ()
		{
			FSubType |= DRAROVEL_LayerSubType.Vertices ;
			Tokenizer = new DRAROVEL_Tokenizer() ;
			parseList = new DRAROVEL_StringList() ;
			// The stream is not opened here; setUp opens it once Path is known.
			fileStreamXYZ = null ;
		}//New

		/// <inheritdoc/>
		public override int GetLastUid()
		{
			string _oldScope;
			DRAROVEL_Shape _shp = null ;

			_oldScope = Scope ;
			try
			{
				// Computed once by scanning the whole world on cursor 0 with no query and keeping
				// the uid of the last shape, or 0 when there is none; Scope is restored even if
				// the scan throws.
				if ( listXYZCount < 0 ) {
					_shp = null;
					cursorFirst(0, false, __Global.GisWholeWorld(), @"", null, @"", true);
					while (!cursorEof(0)) {
						_shp = cursorShape(0);
						cursorNext(0);
					}

					if (_shp != null)
						listXYZCount = _shp.Uid ;
					else
						listXYZCount = 0 ;
				}

				return listXYZCount;
			}
			finally
			{
				Scope = _oldScope;
			}
		}//GetLastUID

		/// <inheritdoc/>
		public override void RecalcExtent()
		{
			// counter counts the cursorNext passes made during the extent pass; the final pass
			// that finds the end also counts, so one is taken off. A single scan of 100 lines ends
			// with counter at 101 and listXYZCount at 100.
			counter = 0 ;
			if (Viewer != null)
				Viewer.HourglassPrepare();
			
			try {
				base.RecalcExtent();
				listXYZCount = counter-1;
			}
			finally {
				if (Viewer != null) 
					Viewer.HourglassRelease();
			}
		}//RecalcExtent

		/// <inheritdoc/>
		public override DRAROVEL_Shape GetShape(int _uid, int _cursor)
		{
			DRAROVEL_Shape _shp = null;

			// Searches the base class, then the cursor's current shape, then forward from the
			// current position, and finally from the file's start. It returns null when _uid is
			// not positive, there is no stream, or no line has that uid.
			if ( _uid <= 0)
				return _shp;

			_shp = base.GetShape(_uid, _cursor);
			if (_shp != null)
				return _shp;

			if ( fileStreamXYZ == null) return _shp;
			if (cursorsXYZ[_cursor].curShape != null && _uid == cursorsXYZ[_cursor].curShape.Uid) {
				_shp = cursorsXYZ[_cursor].curShape;
				return _shp;
			}

			// The forward scan calls cursorNext first because the current shape was already
			// checked above.
			while (!cursorEof(_cursor)) {
				cursorNext(_cursor);
				if (cursorShape(_cursor) != null && cursorShape(_cursor).Uid == _uid) {
					_shp = cursorShape(_cursor);
					return _shp;
				}
			}

			// The rewind leaves the cursor set to the whole world with deleted shapes skipped.
			cursorFirst(_cursor, false, __Global.GisWholeWorld(), @"", null, @"", true);
			while (!cursorEof(_cursor)) {
				if (cursorShape(_cursor).Uid == _uid) {
					_shp = cursorShape(_cursor);
					return _shp;
				}
				cursorNext(_cursor);
			}
			return _shp;
		}//GetShape

		/// <inheritdoc/>
		public override DRAROVEL_LayerAbstract.MetaClass GetMetaClass()
		{
			return DRAROVEL_LayerXYZ.MetaClass.fInstance ;
		}

		/// <summary>
		///   Meta class of the layer.
		/// </summary>
		public class MetaClass : DRAROVEL_LayerVector.MetaClass
		{
			internal static readonly DRAROVEL_LayerXYZ.MetaClass fInstance = new DRAROVEL_LayerXYZ.MetaClass() ;

			/// <summary>
			///   Create the meta class.
			/// </summary>
			public MetaClass()
			{
			}

			/// <summary>
			///   Shared instance.
			/// </summary>
			public static DRAROVEL_LayerXYZ.MetaClass Instance
			{
				get { return fInstance ; }
			}

			/// <inheritdoc/>
			public override System.Type ActualType
			{
				get { return typeof(DRAROVEL_LayerXYZ) ; }
			}

			/// <inheritdoc/>
			public override object @new()
			{
				return new DRAROVEL_LayerXYZ() ;
			}
		}//MetaClass

	}//DRAROVEL_LayerXYZ
}
