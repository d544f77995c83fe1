/*
 * Implements an abstract raster store kept in SQL tables. Images or float grids are split into
 * square 512-pixel cells, each stored as one blob row keyed by zoom factor, column (X) and row
 * (Y). macroConnect must run before any query: it merges path parameters, dialect overrides and
 * command templates, and Open then connects and reads extent, pixel size, type, level and WKT from
 * the layer metadata. Reading goes through SetScope, then MoveFirst/MoveNext until Eof; readCell
 * decodes each blob into the shared working bitmap or grid and serializes it into the current
 * cell. Writing goes through WriteCell, which AddCell, Write and FinalizeWrite build on, and
 * subclasses supply the blob stream and table-write primitives.
 */
using System;
using System.Drawing;
using System.Text;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;

using LorlaRel.RTL;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Pixel image store using SQL database. This is a abstract class.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	public abstract class DRAROVEL_FilePixelStoreAbstract2 : DRAROVEL_FilePixel
	{
        #region constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public DRAROVEL_FilePixelStoreAbstract2(
			) : base(
		)
        {
            // Allocates the working bitmap, grid, cell, cache, the three string lists and the
            // password list. Every later method dereferences these objects, so they must exist
            // before any scope, connect or write call.
            doCreate();
        }

		/// <summary>
		/// Create an empty SQL pixel store.
        /// </summary>
        /// <param name="_path">
		/// path to pixel store
		/// </param>
		/// <param name="_ext">
		/// pixel store extent
		/// </param>
		/// <param name="_width">
		/// pixels store width
		/// </param>
		/// <param name="_height">
		/// pixels store height
		/// </param>
		/// <param name="_compression">
		/// pixels store compression level
		/// </param>
		/// <param name="_subformat">
		/// pixels store sub format
		/// </param>
		/// <param name="_dpi">
		/// pixel store dpi
		/// </param>
		/// <param name="_cs">
		/// coordinate system; if null Extent is meters based
		/// </param>
        public DRAROVEL_FilePixelStoreAbstract2(
			string                      _path,
			DRAROVEL_Extent                 _ext,
			int                         _width,
			int                         _height,
			int                         _compression,
			int                         _subformat,
			int                         _dpi,
            DRAROVEL_CSCoordinateSystem     _cs
		) : base(
			_path,
			_ext,
			_width,
			_height,
			_compression,
			_subformat,
			_dpi,
            _cs
		)
        {
            // Clears the three layer-name parts that parseConfigLayerName fills for PostgreSQL.
            // getTable and getSchemaPrefix treat an empty schema as meaning no qualification, so a
            // fresh store uses the bare table name.
            strName = "";
            strSchema = "";
            strCatalog = "";
        }
		#endregion constructors

		#region fields

        /// <summary>
        /// Store's path.
        /// </summary>
        protected internal string FPath ;

        /// <summary>
        /// Store's name.
        /// </summary>
        protected internal string FName ;

        /// <summary>
        /// Store's extent.
        /// </summary>
        protected internal DRAROVEL_Extent FExtent ;

        /// <summary>
        /// Store pixel size.
        /// </summary>
        protected internal double FPixelSize ;

        /// <summary>
        /// Store type.
        /// </summary>
        protected internal DRAROVEL_PixelStoreType2 FImageType ;

        /// <summary>
        /// Store is grid.
        /// </summary>
        protected internal bool FIsGrid ;

        /// <summary>
        /// Store level.
        /// </summary>
        protected internal int FLevel ;

        /// <summary>
        /// Store table.
        /// </summary>
        protected internal string FTable ;

        /// <summary>
        /// Store catalog.
        /// </summary>
        protected internal string strCatalog ;

        /// <summary>
        /// Store schema.
        /// </summary>
        protected internal string strSchema ;

        /// <summary>
        /// Store name.
        /// </summary>
        protected internal string strName ;

        /// <summary>
        /// Store color.
        /// </summary>
        protected internal int FColor ;

        /// <summary>
        /// Store well known text.
        /// </summary>
        protected internal string FWKT;

        /// <summary>
        /// Connection parameters held as NAME=VALUE lines. macroConnect copies a path parameter
        /// into this list only when the name has no value yet. prepareCommandList merges these
        /// entries ahead of the dialect entries when it expands templates.
        /// </summary>
        protected internal DRAROVEL_StringList FSQLParameters;
        
        /// <summary>
        /// Dialect overrides held as NAME=VALUE lines. macroConnect loads them for the backend, and
        /// updateDialectList edits them; an entry whose value equals its own name is removed
        /// instead of stored.
        /// </summary>
        protected internal DRAROVEL_StringList FSQLDialectList;

        /// <summary>
        /// Command templates addressed by number through getCmd. prepareCommandList creates 40
        /// slots, numbered 0 to 39, and macroConnect builds them only while this list is still
        /// empty.
        /// </summary>
        protected internal DRAROVEL_StringList FSQLCommands;

        /// <summary>
        /// Store relative path (for embedded document only).
        /// </summary>
        protected internal string FRelativePath ;

        /// <summary>
        /// Internal copy of On_Before_DialectChange.
        /// </summary>
        protected internal EventHandler FOnBeforeDialectChange;

        /// <summary>
        /// Internal copy of On_After_DialectChange.
        /// </summary>
        protected internal EventHandler FOnAfterDialectChange;

        /// <summary>
        /// Internal copy of On_Password.
        /// </summary>
        protected internal DRAROVEL_TemplateProducerEvent FOnPassword;

        /// <summary>
        /// True if pixel store is read only.
        /// </summary>
        protected bool isReadOnly;

        /**
         * SQL database.
         */
        protected DRAROVEL_DbAbstract oGisDB;

        /// <summary>
        /// Cache of recently used cells.
        /// </summary>
        internal object lruList;

        /// <summary>
        /// Bitmap of the current cell.
        /// </summary>
        internal Bitmap objBmp;

        /// <summary>
        /// Grid of the current cell.
        /// </summary>
        internal DRAROVEL_GridClass objGrid;

        /// <summary>
        /// Current cell.
        /// </summary>
        internal DRAROVEL_PixelStoreCell2 objCell;

        /// <summary>
        /// Cells range of the current scope.
        /// </summary>
        internal Rectangle scopeRect;

        /// <summary>
        /// Current position within the scope.
        /// </summary>
        internal Point scopePos;

        /// <summary>
        /// Zoom factor of the current scope.
        /// </summary>
        internal int scopeFactor;

        /// <summary>
        /// True if the end of the scope was reached.
        /// </summary>
        internal bool scopeEof;

         /// <summary>
         /// List of passwords.
         /// </summary>
        internal DRAROVEL_PasswordList tmpPasswords;
        #endregion fields

        #region internal code

        /// <summary>
         /// Execute query return a cell.
         /// </summary>
         /// <param name="_name">
         /// name of cell
         /// </param>
         /// <returns>
         /// Opened stream
         /// </returns>
        protected abstract Stream sqlQueryGetCell(
            string _name
        ) ;

        /// <summary>
        /// Switch table to write mode.
        /// </summary>
        /// <param name="_table">
        /// name of table
        /// </param>
        /// <param name="_filter">
        /// filter
        /// </param>
        protected abstract void sqlTableOpenWrite(
            string _table,
            string _filter
        );

        /// <summary>
        /// Add new record to table.
        /// </summary>
        /// <param name="_table">
        /// name of table
        /// </param>
        protected abstract void sqlTableAppend(
            string _table
        ) ;

        /// <summary>
        /// Set Cell blob with get/set method.
        /// </summary>
        /// <param name="_name">
        /// name of cell
        /// </param>
        /// <param name="_blob">
        /// stream with cell content
        /// </param>
        protected abstract void sqlTableSetCell(
            string _name  ,
            DRAROVEL_MemoryStream _blob
        ) ;

        /// <summary>
        /// Validate if the given path is valid for this pixel store.
        /// </summary>
        /// <param name="_path">
        /// path to be recognized
        /// </param>
        /// <returns>
        /// True if the path can be opened
        /// </returns>
        public abstract bool Prerecognize(
            string _path
        ) ;

        /// <summary>
        /// Get SQL parameter.
        /// </summary>
        /// <param name="_name">
        /// parameter name
        /// </param>
        /// <returns>
        /// parameter value
        /// </returns>
        protected virtual string getSQLParameter(
            string _name
        ) {
            // Reads the value stored under the name in the NAME=VALUE parameter list. The method
            // is virtual, so a subclass can intercept every read made through the SQLParameter
            // indexer.
            string result = FSQLParameters.Values[_name];
            return result ;
        }

        /// <summary>
        /// Set SQL parameter.
        /// </summary>
        /// <param name="_name">
        /// parameter name
        /// </param>
        /// <param name="_value">
        /// parameter value
        /// </param>
        protected virtual void setSQLParameter(
            string _name  ,
            string _value
        ) {
            // Stores or replaces the NAME=VALUE entry. A value set here before macroConnect runs
            // takes precedence, because macroConnect only fills in path parameters whose current
            // value is empty.
            FSQLParameters.Values[ _name ] = _value ;
        }

        /// <summary>
        /// Get master table name.
        /// </summary>
        /// <returns>
        /// name of master table
        /// </returns>
        protected string getTableMaster() {

            // The master table name is not computed here; it is read from command slot 26. It
            // therefore reflects whatever that slot holds after prepareCommandList has expanded
            // the templates.
            string result = getCmd( 26 );
            return result;
        }

        /// <summary>
        /// Get table name.
        /// </summary>
        /// <returns>
        /// name of table
        /// </returns>
        protected string getTable() {
            string result;

            // Qualifies the table with the schema unless the schema is empty or the database is MS
            // Jet. For example, schema gis and table tiles give gis.tiles, while the same pair on
            // MS Jet gives tiles.
            if( !IsStringEmpty( strSchema ) && !oGisDB.IsMsJet ) {
                result = String.Format( "{0}.{1}", strSchema, FTable );
            }
            else {
                result = FTable;
            }
            return result;
        }

        /// <summary>
        /// Get cell size.
        /// </summary>
        /// <returns>
        /// size of cell
        /// </returns>
        protected int getCellSize() {
            // Cells are always square at 512 by 512. CellSize, the bitmap and grid allocated in
            // doCreate, the extent arithmetic in Write and WriteGrid, and the quadrant offsets in
            // FinalizeWrite all derive from this value.
            int result = 512;
            return result;
        }

        /// <summary>
        /// Create internals.
        /// </summary>
        protected void doCreate() {

            // Starts with no active scope, so Eof reports true and MoveNext reads nothing. This
            // lasts until SetScope or setScopeQuad clears the flag.
            scopeEof = true;
            // The working cell image starts as 24-bit RGB at CellSize square. readCell may later
            // replace it with a decoded BMP or resize it to match decoded JPEG or PNG data.
            objBmp = new Bitmap(
                CellSize,
                CellSize,
                PixelFormat.Format24bppRgb );
            objGrid = new DRAROVEL_GridClass( CellSize, CellSize );
            FColor = 0;
            objCell = new DRAROVEL_PixelStoreCell2();
            // The cache is handed this store so it can reach the scope state. readCell and
            // WriteCell cast the object field back to T_lruList on each use.
            lruList = (object)new T_lruList( this );

            // Starts with fresh, empty lists. Because FSQLCommands starts empty, the next
            // macroConnect will rebuild the command templates from scratch.
            FSQLParameters = new DRAROVEL_StringList();
            FSQLDialectList = new DRAROVEL_StringList();
            FSQLCommands = new DRAROVEL_StringList();
            tmpPasswords = new DRAROVEL_PasswordList();
            FRelativePath = "";
        }

        /// <summary>
        /// Validate if the given path is valid for this pixel store.
        /// The prePrerecognize function is design for quick answer.
        /// </summary>
        /// <param name="_path">
        ///   path to be prerecognized
        /// </param>
        /// <returns>
        ///   0 - cannot open;
        ///   1 - can open as a pixel store type;
        ///   2, 3, 4 - can open as a pixel store of a specific database server;
        /// </returns>
        protected virtual int doPrerecognize(
            string _path
        ) {
            String ext;
            int res;
            int result;

            // ext receives the value found under the pixel-type key of the path. res is the
            // lookup's own return code, which only the first test below uses.
            ext = null;
            result = 0;
            res = GetSQLParamFromPath(_path, GisTemplates.NDK_SQLSEPARATOR_TYPEPIXEL, ref ext);
            // Accepts the path at once as a generic pixel store when the lookup returns 1 and the
            // path is neither an existing file nor an embedded SQL path.
            if ( ( res == 1 ) && !SafeFileExists( _path ) && !IsEmbeddedSQLPath( _path ) ) {
                result = 1;
                return result;
            }

            // Otherwise the pixel-type value must match the dedicated table key. If it does not,
            // the method returns 0, meaning the path cannot be opened.
            if (CompareText(ext, GisTemplates.NDK_SQLTABLE_KEYMYDATA) != 0) {
                return result;
            }

            // A table or a host parameter gives the generic answer 1. The server-specific checks
            // only run when both are absent, and each maps to its own code: DB2 gives 2, Oracle 3
            // and SQL Server 4. The first match wins.
            GetSQLParamFromPath(_path, GisTemplates.NDK_SQLPARAM_TABLE, ref ext);
            if (!IsStringEmpty(ext)) {
                result = 1;
                return result;
            }

            GetSQLParamFromPath(_path, GisTemplates.NDK_SQLPARAM_HOST, ref ext);
            if (!IsStringEmpty(ext)) {
                result = 1;
                return result;
            }

            GetSQLParamFromPath(_path, GisTemplates.NDK_SQLPARAM_DB2NAME, ref ext);
            if (!IsStringEmpty(ext)) {
                result = 2;
                return result;
            }

            GetSQLParamFromPath(_path, GisTemplates.NDK_SQLPARAM_ORACLENAME, ref ext);
            if (!IsStringEmpty(ext)) {
                result = 3;
                return result;
            }

            GetSQLParamFromPath(_path, GisTemplates.NDK_SQLPARAM_MSSQLSERVERNAME, ref ext);
            if (!IsStringEmpty(ext)) {
                result = 4;
                return result;
            }

            // None of the recognized parameters was present in the path.
            result = 0;
            return result;
        }

        /// <summary>
        /// Format read command.
        /// </summary>
        /// <param name="_table">
        /// name of table
        /// </param>
        /// <param name="_filter">
        /// filter
        /// </param>
        /// <returns>
        /// prepared command
        /// </returns>
        protected virtual string prepareSelectCommand(
            string _table ,
            string _filter
        ) {
            string result;

            // Uses the filtered SELECT template in slot 15 when a filter is given, and the
            // unfiltered template in slot 13 otherwise. The table fills {0} and the filter fills
            // {1}.
            if ( !IsStringEmpty ( _filter ) )
                result = String.Format( getCmd( 15
                                                 ), _table, _filter
                                        )
                         ;
            else
                result = String.Format( getCmd( 13
                                                 ), _table
                                        )
                         ;

            return result;
        }

        /// <summary>
        /// Prepare filter for reading.
        /// </summary>
        /// <param name="_level">
        /// level to read
        /// </param>
        /// <param name="_col">
        /// column to read
        /// </param>
        /// <param name="_row">
        /// row to read
        /// </param>
        /// <returns>
        /// prepared filter
        /// </returns>
        protected virtual string prepareFilterCell(
            int _level,
            int _col  ,
            int _row
        ) {
            string result;

            // Passes the arguments in level, row, column order to match the ZOOM, Y, X
            // placeholders of the slot 25 template set in prepareCommandList. With that template,
            // level 2, column 5, row 3 give ( ZOOM = 2 ) AND ( Y = 3 ) AND ( X = 5 ).
            result = String.Format( getCmd( 25
                                            ),
                                    _level, _row, _col
                                    )
                        ;

            return result;
        }

        /// <summary>
        /// Format single insert command for writing.
        /// </summary>
        /// <param name="_table">
        /// name of table
        /// </param>
        /// <returns>
        /// prepared command
        /// </returns>
        protected string prepareAppendCmd(
            string _table
        ) {
            String blobTypeName;
            string result;

            // Lower-cases the blob type name from slot 17 before it fills the EMPTY_{0}() call of
            // slot 16. The same lower-cased name also becomes the column part of the slot 19
            // insert.
            blobTypeName = LowerCase( getCmd( 17 ) );
            // Builds two statements joined by a semicolon. The first is a slot 16 placeholder
            // insert whose filter uses the cell key -1, -1, -1; the second is a slot 19 insert
            // that binds the :DATA parameter.
            result = String.Format( getCmd( 16
                                            ),
                                     blobTypeName,
                                     _table,
                                     prepareFilterCell( -1, -1, -1 )
                                   ) +
                     @";" +
                     String.Format( getCmd( 19 ),
                                    _table,
                                    blobTypeName,
                                    @":DATA",
                                    ""
                                    )
                     ;

            return result;
        }


        /// <summary>
        /// Format command to update blob.
        /// </summary>
        /// <param name="_table">
        /// name of table
        /// </param>
        /// <param name="_filter">
        /// filter
        /// </param>
        /// <returns>
        /// prepared command
        /// </returns>
        protected string prepareUpdateCmd(
            string _table ,
            string _filter
        ) {
            string lparam   ;
            String blobTypeName, blobTypeDef ;
            string result;

            // blobTypeDef only serves to derive the lower-cased type name used below.
            blobTypeDef = getCmd( 17 );

            blobTypeName = LowerCase( blobTypeDef );
            lparam = getCmd( 22 );
            // Builds two statements separated by a semicolon. The first is slot 16 with the
            // lower-cased blob type, the table and the caller's filter; the second is the slot 24
            // UPDATE that sets CELL to the slot 22 expression for the same filter.
            result = String.Format( getCmd( 16
                                            ),
                                    blobTypeName,
                                    _table,
                                    _filter
                                    )  +
                     @";" +
                     String.Format( getCmd( 24 ),
                                    _table,
                                    lparam,
                                    _filter
                                    )
                     ;

            return result;
        }

        /// <summary>
        /// Format command to append.
        /// </summary>
        /// <param name="_table">
        /// name of table
        /// </param>
        /// <returns>
        /// prepared command
        /// </returns>
        protected string prepareAppendCommand(
            string _table
        ) {
            String lparamDef;
            String oparamDef;
            string oparam ;
            string result;

            lparamDef = getCmd( 17 );
            oparamDef = getCmd( 18 );

            // Only Oracle receives the slot 23 value as the fourth format argument; every other
            // server receives an empty string in that position.
            if( oGisDB.IsOracle  ) {
                oparam = getCmd( 23 );
            }
            else {
                oparam = "";
            }

            // The table, slot 17, slot 18 and the Oracle-only value fill placeholders {0} to {3}
            // of the slot 19 insert template.
            result = String.Format( getCmd( 19 ),
                                    _table,
                                    lparamDef,
                                    oparamDef,
                                    oparam
                                    )
            ;

            return result;

        }

        /// <summary>
        /// Format params for append.
        /// </summary>
        /// <param name="_table">
        /// name of table
        /// </param>
        /// <returns>
        /// prepared command
        /// </returns>
        protected string prepareAppendParams(
            string _table
        ) {
            StringBuilder sPar = new StringBuilder();
            StringBuilder sVal = new StringBuilder();

            try {
                // sVal carries the slot 17 text, which ends up in the {1} position of the slot 19
                // template.
                sVal.Append(getCmd(17));

                // Passes each column name through the database's parameter quoting and joins them
                // with commas in ZOOM, Y, X, CELL order. macroAppendParams declares its parameters
                // in this same order, so the two methods must change together.
                sPar.Append(oGisDB.safeParam(getCmd(35)));
                sPar.Append(',');
                sPar.Append(oGisDB.safeParam(getCmd(38)));
                sPar.Append(',');
                sPar.Append(oGisDB.safeParam(getCmd(37)));
                sPar.Append(',');
                sPar.Append(oGisDB.safeParam(getCmd(39)));

                // The result is computed before the finally block runs, so freeing both builders
                // there does not affect the returned string.
                return String.Format(
                    getCmd(19), _table, sVal.ToString(), sPar.ToString(), "");
            }
            finally {
                // FreeObject takes its argument by ref as an object. Each builder is therefore
                // moved into an object variable, freed, and cast back into its field.
                Object tmp = sPar; FreeObject(ref tmp); sPar = (StringBuilder)tmp;
                tmp = sVal; FreeObject(ref tmp); sVal = (StringBuilder)tmp;
            }
        }

        /// <summary>
        /// Macro to append params during create.
        /// </summary>
        /// <param name="_table">
        /// name of table
        /// </param>
        protected void macroAppendParams(
            string _table
        ) {
            // Declares the three key parameters as 8-byte integers and the blob parameter with
            // size -1. They follow the ZOOM, Y, X, CELL order that prepareAppendParams uses for
            // its column list.
            oGisDB.sqlTableCreateParam( 0, oGisDB.safeParam(getCmd(35)),
                                            DRAROVEL_DataType.gisDataTypeInteger,
                                            DRAROVEL_SubDataType.gisSubDataTypeUnknown,
                                            8
                                        );
            oGisDB.sqlTableCreateParam( 0, oGisDB.safeParam(getCmd(38)),
                                            DRAROVEL_DataType.gisDataTypeInteger,
                                            DRAROVEL_SubDataType.gisSubDataTypeUnknown,
                                            8
                                        );
            oGisDB.sqlTableCreateParam( 0, oGisDB.safeParam(getCmd(37)),
                                            DRAROVEL_DataType.gisDataTypeInteger,
                                            DRAROVEL_SubDataType.gisSubDataTypeUnknown,
                                            8
                                        );
            oGisDB.sqlTableCreateParam( 0, oGisDB.safeParam(getCmd(39)),
                                            DRAROVEL_DataType.gisDataTypeBlob,
                                            DRAROVEL_SubDataType.gisSubDataTypeUnknown,
                                            -1
                                        );
        }

        /// <summary>
        /// Format command for simple update.
        /// </summary>
        /// <param name="_table">
        /// name of table
        /// </param>
        /// <param name="_filter">
        /// filter
        /// </param>
        /// <returns>
        /// prepared command
        /// </returns>
        protected string prepareUpdateCommand(
            string _table ,
            string _filter
        ) {
            string lparam;
            string oparam;
            string result;

            // PostgreSQL binds the blob through the slot 22 lo_creat large-object expression;
            // other servers bind :DATA directly from slot 21.
            if( oGisDB.IsPostgreSql ) {
                lparam = getCmd( 22 );
            }
            else {
                lparam = getCmd( 21 );
            }

            if ( oGisDB.IsOracle ) {
                oparam = getCmd( 23 );
            }
            else {
                oparam = "";
            }

            // The slot 24 UPDATE receives the table, the blob value expression chosen above, and
            // the filter that selects the cell.
            result = String.Format( getCmd( 24 ),
                                    _table,
                                    lparam,
                                    _filter
                                    )
            ;

            return result;
        }

        /// <summary>
        ///  Update dialect parameters.
        /// </summary>
        /// <param name="_name">
        /// param name
        /// </param>
        /// <param name="_value">
        /// param value
        /// </param>
        protected void updateDialectList(
            string _name ,
            string _value
        ) {
            int idx ;
            // Looks for an existing NAME=VALUE entry with this name.
            idx = FSQLDialectList.IndexOfName( _name ) ;
            if ( idx != -1 ) {
                // A value equal to its own name means no override: an existing entry is deleted
                // and no new one is added. Any other value replaces or appends the entry; for
                // example, name X with value Y yields X=Y.
                if ( _name != _value ) {
                    FSQLDialectList[idx] = _name + "=" + _value ;
                }
                else {
                    FSQLDialectList.Delete( idx );
                }
            }
            else {
                if ( _name != _value ) {
                    FSQLDialectList.Add( _name + "=" + _value ) ;
                }
            }

        }

        /// <summary>
        /// Read next cell.
        /// </summary>
        protected void readCell() {
            // When the cache reports the cell at this factor and position, the database is not
            // queried at all. The current bitmap or grid is serialized into the cell stream and
            // the cell is flagged modified, ending the read.
            if ( ( lruList as T_lruList ).Fetch( scopeFactor, scopePos ) ) {
                CurrentCell().Stream.Clear();

                if ( IsGrid ) {
                    objGrid.SaveToStream( CurrentCell().Stream );
                }
                else {
                    objBmp.Save( CurrentCell().Stream, ImageFormat.Bmp );
                }
                CurrentCell().Bitmap_Modified = true;
                return ;
            }

            // Opens query 0 for the single row that matches the current factor and position. The
            // outer finally closes it whichever branch runs.
            oGisDB.sqlQueryOpen( prepareSelectCommand( Table,
                                                       prepareFilterCell(
                                                                          scopeFactor,
                                                                          scopePos.X,
                                                                          scopePos.Y
                                                                          )
                                                      ), 0);
            try {
                // A row exists, so its blob column, named in slot 39, is opened through the
                // subclass's sqlQueryGetCell.
                if ( !oGisDB.sqlQueryEof( 0 ) ) { // if exist then read BLOB field
                    using (Stream strm = sqlQueryGetCell( getCmd( 39 ) ) ){
                      // The finally block after decoding tells the cache about this cell even when
                      // decoding throws.
                      try {
                        // A row with an empty blob is treated like a missing cell. A grid is
                        // resized and cleared; an image is resized to CellSize and painted with
                        // the no-data color from FColor.
                        if ( strm.Size() == 0 ) { // no data
#pragma warning disable 219 // unused assignment
                            if ( IsGrid ) {
                                objGrid.Resize( CellSize, CellSize );
                                objGrid.Clear();
                            }
                            else {
                                using ( TBitmapEx bitmapex = new TBitmapEx( objBmp ) ) {
                                    bitmapex.Width  = CellSize;
                                    bitmapex.Height = CellSize;
                                }
                                Graphics gr = Graphics.FromImage( objBmp ) ;
                                SolidBrush brush = new SolidBrush( ConvertColor( FColor ) ) ;
                                gr.FillRectangle( brush, 0, 0, CellSize, CellSize ) ;
                            }
#pragma warning restore 219
                        }
                        else {   // store BLOB to local cache
                            // The decoder is chosen by the store type that Open read or
                            // doCreateForWrite set, not by inspecting the blob bytes.
                            switch ( ImageType ) {
                                case DRAROVEL_PixelStoreType2.gisPixelStoreTypeBMP      : {
                                        // Copies the blob into a MemoryStream and rewinds it
                                        // first. A System.Drawing Bitmap built on a stream needs
                                        // that stream for its whole lifetime, so new
                                        // Bitmap(bitmap) makes an independent copy that survives
                                        // the stream's disposal.
                                        using ( MemoryStream memstream = new MemoryStream() ) {
                                            TStreamExtender.CopyFrom( memstream, strm, strm.Size() ) ;
                                            memstream.Position = 0 ;
                                            using ( Bitmap bitmap = new Bitmap( memstream ) ) {
                                                // Disposes the previous working bitmap only after
                                                // its replacement exists, so objBmp is never left
                                                // pointing at a disposed image.
                                                Bitmap oldBmp = objBmp ;
                                                objBmp = new Bitmap( bitmap );
                                                if ( oldBmp != null ) {
                                                    oldBmp.Dispose() ;
                                                }
                                            }
                                        }
                                        break ;
                                    }
                                case DRAROVEL_PixelStoreType2.gisPixelStoreTypeJPEG24   :
                                // JPEG cells keep the existing working bitmap. It is switched to
                                // 24-bit RGB, resized to the decoded size, and the decoded image
                                // is drawn into it at the origin.
                                case DRAROVEL_PixelStoreType2.gisPixelStoreTypeJPEG8    : {
                                        using (MemoryStream memstream = new MemoryStream() ) {
                                            TStreamExtender.CopyFrom( memstream, strm, strm.Size() ) ;
                                            memstream.Position = 0 ;
#pragma warning disable 219 // unused assignment
                                            Bitmap bitmap = null ;
                                            try {
                                                bitmap = new Bitmap( memstream ) ;
                                                using ( TBitmapEx bitmapex = new TBitmapEx( objBmp ) ) {
                                                    bitmapex.PixelFormat = PixelFormat.Format24bppRgb ;
                                                    bitmapex.Width  = bitmap.Width ;
                                                    bitmapex.Height = bitmap.Height ;
                                                }
                                                using ( Bitmap bitmap2 = new Bitmap( bitmap ) ) {
                                                    using ( Graphics gr = Graphics.FromImage( objBmp ) ) {
                                                        gr.DrawImage( bitmap2, 0, 0 ) ;
                                                    }
                                                }
                                            }
                                            finally {
                                                Object tmp = bitmap; FreeObject( ref tmp ); bitmap = (Bitmap)tmp;
                                            }
#pragma warning restore 219
                                        }
                                        break ;
                                    }
                                case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG24    :
                                case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG8     :
                                // PNG cells of any bit depth are decoded and drawn into the 24-bit
                                // working bitmap the same way as JPEG cells. Indexed 1-bit and
                                // 8-bit data is therefore widened to RGB in memory.
                                case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG1     : {
                                        using (MemoryStream memstream = new MemoryStream() ) {
                                            TStreamExtender.CopyFrom( memstream, strm, strm.Size() ) ;
                                            memstream.Position = 0 ;
#pragma warning disable 219 // unused assignment
                                            Bitmap bitmap = null ;
                                            try {
                                                bitmap = new Bitmap( memstream ) ;
                                                using ( TBitmapEx bitmapex = new TBitmapEx( objBmp ) ) {
                                                    bitmapex.PixelFormat = PixelFormat.Format24bppRgb ;
                                                    bitmapex.Width  = bitmap.Width ;
                                                    bitmapex.Height = bitmap.Height ;
                                                }
                                                using ( Bitmap bitmap2 = new Bitmap( bitmap ) ) {
                                                    using ( Graphics gr = Graphics.FromImage( objBmp ) ) {
                                                        gr.DrawImage( bitmap2, 0, 0 ) ;
                                                    }
                                                }
                                            }
                                            finally {
                                                Object tmp = bitmap; FreeObject( ref tmp ); bitmap = (Bitmap)tmp;
                                            }
#pragma warning restore 219
                                        }
                                        break ;
                                    }
                                // Grid blobs are stored compressed. TZDecompressionStream reverses
                                // the TZCompressionStream used by WriteCell before the grid loads
                                // its values.
                                case DRAROVEL_PixelStoreType2.gisPixelStoreTypeGRID     : {
                                        using (MemoryStream memstream = new MemoryStream() ) {
                                            TStreamExtender.CopyFrom( memstream, strm, strm.Size() ) ;
                                            memstream.Position = 0 ;
                                            using (TZDecompressionStream stream =
                                                       new TZDecompressionStream( memstream ) ) {
                                                objGrid.LoadFromStream( stream );
                                            }
                                        }
                                        break;
                                    }
                            }
                        }
                      }
                      finally {
                        ( lruList as T_lruList ).Update( scopeFactor, scopePos );
                      }
                    }
                }
                else {  // no data
#pragma warning disable 219 // unused assignment
                    // No row exists for this cell, so the same no-data fill is applied as for an
                    // empty blob.
                    if ( IsGrid ) {
                        objGrid.Resize( CellSize, CellSize );
                        objGrid.Clear();
                    }
                    else {
                        using ( TBitmapEx bitmapex = new TBitmapEx( objBmp ) ) {
                            bitmapex.Width  = CellSize;
                            bitmapex.Height = CellSize;
                        }
                        Graphics gr = Graphics.FromImage( objBmp ) ;
                        SolidBrush brush = new SolidBrush( ConvertColor( FColor ) ) ;
                        gr.FillRectangle( brush, 0, 0, CellSize, CellSize ) ;
                    }
#pragma warning restore 219
                }

                // Serializes whatever was loaded or filled into the current cell stream, as BMP
                // for images or through SaveToStream for grids, and flags the cell modified.
                // AddCell and FinalizeWrite read this data through CurrentCell.
                CurrentCell().Stream.Clear()  ;

                if ( IsGrid ) {
                    objGrid.SaveToStream( CurrentCell().Stream ) ;
                } else {
                    objBmp.Save( CurrentCell().Stream, ImageFormat.Bmp ) ;
                }
                CurrentCell().Bitmap_Modified = true;

            }
            finally{
                // Query 0 is shared by every read and write, so it is closed here to free it for
                // the next cell.
                oGisDB.sqlQueryClose( 0 ) ;
            }
        }

        /// <summary>
        /// Calculate scope base on a level.
        /// </summary>
        /// <param name="_level">
        /// level to prefeth
        /// </param>
        /// <param name="_extent">
        /// extent to prefetch
        /// </param>
        /// <returns>
        /// calculated scope
        /// </returns>
        protected Rectangle calculateScope(
            int _level,
            DRAROVEL_Extent _extent
        ) {
            Rectangle result;
            int cellnum;
            Double rcellnum;
            int endx;
            int endy;
            int stx;
            int sty;
            Boolean fuzzy;
            DRAROVEL_Extent Scope;
            Scope = new DRAROVEL_Extent();
            // Converts the requested extent into offsets from the store's top-left corner. X grows
            // east from FExtent.XMin and Y grows south from FExtent.YMax, so Scope.YMax holds the
            // smaller, upper offset.
            Scope.XMin = _extent.XMin - FExtent.XMin;
            Scope.XMax = _extent.XMax - FExtent.XMin;
            Scope.YMin = FExtent.YMax - _extent.YMin;
            Scope.YMax = FExtent.YMax - _extent.YMax;

            // The start column is the offset divided by the ground width of one cell at this level
            // (PixelSize × CellSize × level). It is rounded, then stepped back if rounding went up
            // by more than 1e-7, which acts as a floor tolerant of floating error. With PixelSize
            // 1, level 1 and offset 1000: 1000/512 = 1.953, Round gives 2, the difference is
            // negative, so the result is 1.
            rcellnum = Scope.XMin / PixelSize / CellSize / _level;
            cellnum = (int)Round( rcellnum );
            fuzzy = ( rcellnum - cellnum ) <  -1e-7;
            if ( fuzzy ) {
                cellnum--;
            }
            stx = cellnum;

            // The end column is truncated, then stepped up if a fraction above 1e-7 remains, which
            // acts as a ceiling so a partly covered cell is included. Offset 1600 gives 3.125,
            // Trunc gives 3, so the result is 4; with start 1, MoveNext visits columns 1, 2 and 3
            // because the end is exclusive.
            rcellnum = Scope.XMax / PixelSize / CellSize / _level;
            cellnum = (int)Trunc( rcellnum );
            fuzzy = ( rcellnum - cellnum ) >  1e-7;
            if ( fuzzy ) {
                cellnum++;
            }
            endx = cellnum;

            // Rows use the same scheme: a floor for the top edge, computed from Scope.YMax, and a
            // ceiling for the bottom edge, computed from Scope.YMin.
            rcellnum = Scope.YMax / PixelSize / CellSize / _level;
            cellnum = (int)Round( rcellnum );
            fuzzy = ( rcellnum - cellnum ) < -1e-7 ;
            if ( fuzzy ) {
                cellnum--;
            }
            sty = cellnum;

            rcellnum = Scope.YMin / PixelSize / CellSize / _level;
            cellnum = (int)Trunc( rcellnum );
            fuzzy = ( rcellnum - cellnum ) >  1e-7 ;
            if( fuzzy ) {
                cellnum++;
            }
            endy = cellnum;

            // Passes the four indices to MakeRectEx as left, top, right and bottom.
            result  = MakeRectEx( stx, sty, endx, endy );
            return result;
        }

        /// <summary>
        /// Update level if needed.
        /// </summary>
        protected void  updateFactor() {
            // The stored level only ever grows. A write at a factor equal to or below Level
            // changes nothing.
            if ( scopeFactor <= Level ) {
                return;
            }
            // Records the coarser factor in memory, then in the database through the slot 9
            // MIN_LEVEL update, formatted with the schema prefix and the new level.
            FLevel = scopeFactor;
            oGisDB.sqlExec( String.Format( getCmd( 9
                                                  ),
                                           getSchemaPrefix(),
                                           Level,
                                           Table
                                           )
                          );
        }

        /// <summary>
        /// Set internal scope based on _pos and _zoom.
        /// </summary>
        /// <param name="_pos">
        /// position to prefetch
        /// </param>
        /// <param name="_zoom">
        /// factor to prefetch
        /// </param>
        protected void setScopeQuad(
            Point _pos,
            double _zoom
        ) {
            // zoom is the child scale, so 1/zoom rounded gives the factor of the child cells.
            // FinalizeWrite passes 1 on its first pass, which yields children at factor 1.
            scopeFactor = (int)Round( 1/_zoom ) ;
            // The parent cell at (x, y) covers the 2×2 child block from (2x, 2y) up to (2x+2,
            // 2y+2), with the upper bounds exclusive.
            scopeRect   = MakeRectEx( _pos.X * 2 , _pos.Y * 2,
                                      _pos.X * 2 + 2, _pos.Y * 2 + 2  ) ;
            scopePos.X      = scopeRect.Left;
            scopePos.Y      = scopeRect.Top;
            // Starts one column left of the block, as SetScope does, so the first MoveNext lands
            // on the block's top-left child.
            scopePos.X  = scopePos.X - 1 ;
            scopeEof    = false;
        }

        /// <summary>
        /// Pass a password into passwords dictionary.
        /// </summary>
        /// <param name="_token">
        /// name of token for which password should go
        /// </param>
        /// <returns>
        /// password
        /// </returns>
        protected String passwordCallBack(
            String _token
        ) {
            String layer_name;
            // Passwords are keyed by layer name, falling back to the table name when no name is
            // set.
            if ( !IsStringEmpty( Name ) ) {
                layer_name = Name;
            }
            else {
                layer_name = Table;
            }

            string result = GisPasswordList().Get( layer_name, _token );

            // On a miss, the Password event is asked for the value; without a handler the token
            // itself is returned. The answer is stored, so later expansions of the same token for
            // this layer reuse it without raising the event again.
            if ( IsStringEmpty( result ) ) {
                if ( FOnPassword != null )
                    result = FOnPassword( this, new DRAROVEL_TemplateProducerEventArgs(_token, false, true) ) ;
                else
                    result = _token;

                GisPasswordList().Add(layer_name, _token, result);
            }

            return result;
        }

        /// <summary>
        /// Fill FSQL_Commands with default values.
        /// </summary>
        protected virtual void prepareCommandList() {
            // BeforeDialectChange fires before the list is cleared, and AfterDialectChange fires
            // only after every template has been expanded.
            if ( FOnBeforeDialectChange != null )  {
                FOnBeforeDialectChange( this, new EventArgs() ) ;
            }

            FSQLCommands.Clear();
            // Creates slots 0 to 39, so each index this class passes to getCmd refers to an
            // existing entry.
            for( int i = 0 ; i <= 39 ; ++i ) {
                FSQLCommands.Add( "" );
            }
                // Master table of NAME/VALUE pairs, created under the schema prefix in {0}. Slot 3
                // indexes its NAME column.
                FSQLCommands[0] =
                    @" CREATE TABLE {0}" + GisTemplates.NDK_SQLTABLE_KEYMASTER + @" (  " +
                        @"  NAME    VARCHAR(255), " +
                        @"  VALUE   VARCHAR(255)  " +
                        @" )";
                FSQLCommands[1] =
                    @" CREATE TABLE {0}" + GisTemplates.NDK_SQLTABLE_KEYLAYER + @" ( " +
                        @" VALUE {8} " +
                        @" )";
                FSQLCommands[3] =
                    @" CREATE INDEX {0}" + GisTemplates.NDK_SQLTABLE_KEYMASTER +
                    @"_IDX ON {0}"       + GisTemplates.NDK_SQLTABLE_KEYMASTER + @" ( NAME )" ;
                // Parameterized insert of one NAME/VALUE pair into the master table, bound through
                // :NAME and :VALUE.
                FSQLCommands[8] =
                    @" INSERT INTO {0}" + GisTemplates.NDK_SQLTABLE_KEYMASTER + @" ( " +
                        @" NAME, VALUE " +
                        @" ) " +
                        @"  VALUES " +
                        @" ( :NAME, :VALUE )";
                // Slot 9 stores a new MIN_LEVEL value. updateFactor fills {0} with the schema
                // prefix and {1} with the level.
                FSQLCommands[9] =
                    @" UPDATE {0}" + GisTemplates.NDK_SQLTABLE_KEYLAYER +
                    @" SET VALUE = {1}" +
                    @" WHERE NAME = 'MIN_LEVEL'";
                // Slot 10 gathers the layer's metadata values from the table in {0}: extent, pixel
                // size, image type, compression, minimum level and SRTEXT. It is a union of
                // single-value selects, one per metadata name.
                FSQLCommands[10] =
                    @" SELECT VALUE FROM {0} WHERE NAME = 'EXTENT_XMIN'" +
                    @" UNION " +
                    @" SELECT VALUE FROM {0} WHERE NAME = 'EXTENT_XMAX'" +
                    @" UNION " +
                    @" SELECT VALUE FROM {0} WHERE NAME = 'EXTENT_YMIN'" +
                    @" UNION " +
                    @" SELECT VALUE FROM {0} WHERE NAME = 'EXTENT_YMAX'" +
                    @" UNION " +
                    @" SELECT VALUE FROM {0} WHERE NAME = 'PIXEL_SIZE'" +
                    @" UNION " +
                    @" SELECT VALUE FROM {0} WHERE NAME = 'IMAGE_TYPE'" +
                    @" UNION " +
                    @" SELECT VALUE FROM {0} WHERE NAME = 'COMPRESSION'" +
                    @" UNION " +
                    @" SELECT VALUE FROM {0} WHERE NAME = 'MIN_LEVEL'" +
                    @" UNION " +
                    @" SELECT VALUE FROM {0} WHERE NAME = 'SRTEXT'"
                         ;
                // Slot 11 lists the names of valid layers in name order; GetAvailableLayers reads
                // its first column.
                FSQLCommands[11] =
                    @" SELECT NAME FROM {0}" + GisTemplates.NDK_SQLTABLE_KEYLAYER +
                        @" WHERE PIXELSTORE_VALID <> 0" +
                    @" ORDER BY NAME";

                // Generic cell selects with and without a WHERE clause, chosen by
                // prepareSelectCommand.
                FSQLCommands[15] =
                    @" SELECT * FROM {0} WHERE {1}";
                FSQLCommands[13] =
                    @" SELECT * FROM {0}";

                // Blob type name and bind expressions. Slot 21 binds :DATA directly, slot 22 wraps
                // it in a PostgreSQL large object, and slot 23 is the Oracle extra value.
                FSQLCommands[17] =
                    @" BLOB";
                FSQLCommands[21] =
                    @":DATA";
                FSQLCommands[22] =
                    @"lo_creat(:DATA)";
                FSQLCommands[23] =
                    @"BLOB";

                // Column names of the cell table: zoom factor, column, row and blob. WriteCell,
                // readCell and the append parameter builders read them from here.
                FSQLCommands[35] =
                    @"ZOOM";
                FSQLCommands[37] =
                    @"X";
                FSQLCommands[38] =
                    @"Y";
                FSQLCommands[39] =
                    @"CELL";

                // Filter that selects one cell; prepareFilterCell fills it with level, row and
                // column.
                FSQLCommands[25] =
                    @" ( ZOOM = {0} ) AND ( Y = {1} ) AND ( X = {2} )";

                // Placeholder insert using an empty blob of the {0} type; prepareAppendCmd and
                // prepareUpdateCmd combine it with a second statement.
                FSQLCommands[16] =
                    @" INSERT INTO {1} VALUES ( 1, 1, 1, EMPTY_{0}() ) WHERE {2}";

                // Generic insert template shared by the append builders, with the table and column
                // list in {0} to {2} and values in {3}.
                FSQLCommands[19] =
                    @" INSERT INTO {0} ( {1}, {2} ) VALUES ( {3} )";

                // Sets the blob of the cell matching {2} to the expression in {1}.
                FSQLCommands[24] =
                    @" UPDATE {0} SET CELL = {1} WHERE {2}";

                // Looks up the schema that holds the layer configuration table.
                // parseConfigLayerName reads the first column of its result.
                FSQLCommands[20] =
                    @" SELECT table_schema" +
                    @"    FROM information_schema.tables" +
                    @" WHERE table_name = 'vt_layerconfig'"
                         ;

            {
                // The merged list handed to TemplateProducer holds the parameters first and the
                // dialect entries after them.
                DRAROVEL_StringList TSQLParams = new DRAROVEL_StringList() ;
                try {
                    TSQLParams.AddStrings( FSQLParameters ) ;
                    TSQLParams.AddStrings( FSQLDialectList ) ;

                    // Expands every slot once, in place. Later changes to parameters or dialect
                    // take effect only if this method runs again.
                    for( int i = 0 ; i <= ( FSQLCommands.Count - 1 ) ; ++i ) {
                        FSQLCommands[i] = TemplateProducer( FSQLCommands[i], 
                                                            TSQLParams, null, false
                                                            );
                    }
                }
                finally {
                    Object tmp = TSQLParams; FreeObject( ref tmp ); TSQLParams = (DRAROVEL_StringList)tmp;
                }
            }

            if ( FOnAfterDialectChange != null )  {
                FOnAfterDialectChange( this, new EventArgs() ) ;
            }
        }

        /// <summary>
        /// Get formatted command.
        /// </summary>
        /// <param name="_id">
        /// index of command
        /// </param>
        /// <returns>
        /// command
        /// </returns>
        protected string getCmd(
                 int _id
        ) {
             string result;
             // The index must be one of the 40 slots that prepareCommandList creates.
             result = FSQLCommands [_id] ;
             return result;
        }
        #endregion internal code

        #region common code

        #pragma warning disable 3011  // LorlaRel_FilePixel
        #pragma warning disable 1591

        protected override void prepareCapabilities(
        ) {
            // Adds four formats after the inherited ones: 24-bit JPEG, 8-bit indexed JPEG, 24-bit
            // PNG, and an undefined pixel format without compression. doCreateForWrite maps that
            // last format to a grid store.
            base.prepareCapabilities();
            Capabilities.Add(
               new DRAROVEL_PixelCapabilities(
                                           PixelFormat.Format24bppRgb, false, 0,
                                           DRAROVEL_CompressionType.gisCompressionTypeJPEG
                                         )
            ) ;
            Capabilities.Add(
               new DRAROVEL_PixelCapabilities(
                                           PixelFormat.Format8bppIndexed, true, 1,
                                           DRAROVEL_CompressionType.gisCompressionTypeJPEG
                                         )
            ) ;
            Capabilities.Add(
               new DRAROVEL_PixelCapabilities(
                                           PixelFormat.Format24bppRgb, false, 100,
                                           DRAROVEL_CompressionType.gisCompressionTypePNG
                                         )
            ) ;
            Capabilities.Add(
               new DRAROVEL_PixelCapabilities(
                                           PixelFormat.Undefined, false, 103,
                                           DRAROVEL_CompressionType.gisCompressionTypeNone
                                         )
            ) ;
        }

        /// <summary>
        /// Create new empty PixelStore with a default compression level.
        /// </summary>
        /// <param name="_path">
        /// path to pixel store
        /// </param>
        /// <param name="_ext">
        /// initial extent
        /// </param>
        /// <param name="_width">
        /// pixel store width
        /// </param>
        /// <param name="_height">
        /// pixel store height
        /// </param>
        protected void doCreateForWrite(
			    string     _path,
                DRAROVEL_Extent _ext,
                int        _width,
                int        _height
        ) {
            // Uses compression 90, sub format 0, 300 dpi and no coordinate system.
            doCreateForWrite( _path, _ext, _width, _height,
                              90, 0, 300,
                              null
                              );
        }

        protected void doCreateForWrite(
                string                      _path,
                DRAROVEL_Extent                 _ext,
                int                         _width,
                int                         _height,
                int                         _compression,
                int                         _subformat,
                int                         _dpi,
                DRAROVEL_CSCoordinateSystem     _cs
        ) {
            // Rebuilds all internals, replacing those created by the constructor.
            doCreate();
            // Write tiles are 512 by 512, matching the cell size.
            FWriteTileWidth     = 512 ; // num of cols
            FWriteTileHeight    = 512 ; // num of rows
            FPixelFormat        = subFormat.PixelFormat ;
            // Pixel size is the extent width divided by the pixel width; 10240 units across 20480
            // pixels give 0.5.
            FPixelSize          = ( _ext.XMax - _ext.XMin ) / Width ;

            // Without a coordinate system, FWKT keeps its previous value.
            if ( _cs != null ) {
                FWKT = _cs.FullWKT; 
            }

            // Chooses the store type. An undefined pixel format means a float grid. JPEG splits by
            // grayscale into 8-bit and 24-bit, PNG picks by bit depth, and any other compression
            // stores BMP.
            switch ( subFormat.PixelFormat ) {
                case PixelFormat.Undefined :
                    macroCreate( DRAROVEL_PixelStoreType2.gisPixelStoreTypeGRID, FWKT, _path, _ext, _compression ) ;
                    FIsGrid         = true ;
                    break ;
                default :
                    switch ( subFormat.Compression ) {
                        case DRAROVEL_CompressionType.gisCompressionTypeJPEG :      {
                                if ( subFormat.GrayScale ) {
                                    macroCreate( DRAROVEL_PixelStoreType2.gisPixelStoreTypeJPEG8, FWKT, _path, _ext, _compression ) ;
                                }
                                else {
                                    macroCreate( DRAROVEL_PixelStoreType2.gisPixelStoreTypeJPEG24, FWKT, _path, _ext, _compression ) ;
                                }
                                break ;
                            }
                        case DRAROVEL_CompressionType.gisCompressionTypePNG :       {
                                // A PNG sub format with a pixel format other than these three
                                // creates no table.
                                switch( subFormat.PixelFormat ) {
                                    case PixelFormat.Format1bppIndexed:
                                        macroCreate( DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG1, FWKT, _path, _ext, _compression ) ;
                                        break ;
                                    case PixelFormat.Format8bppIndexed:
                                        macroCreate( DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG8, FWKT, _path, _ext, _compression ) ;
                                        break ;
                                    case PixelFormat.Format24bppRgb:
                                        macroCreate( DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG24, FWKT, _path, _ext, _compression ) ;
                                        break ;
                                }
                                break;
                            }
                        default :
                            macroCreate( DRAROVEL_PixelStoreType2.gisPixelStoreTypeBMP, FWKT, _path, _ext, _compression ) ;
                            break ;
                    }

                    break ;
            }

            // The path is assigned only after the tables exist. Open then connects and reads back
            // the metadata that was just written.
            Path = _path ;
            Open() ;
        }

        /// <summary>
        /// Connect to database.
        /// </summary>
        protected virtual void macroConnect()
        {
             DRAROVEL_StringList sqlParams = new DRAROVEL_StringList() ;
             String embeddedRoot;
             // Initializes the provider before any parameter handling.
             oGisDB.InitializeProvider();
             try {
                 // Parameters parsed from the path fill only names that have no value yet, so
                 // values set earlier through the indexer win.
                 ReadSQLParamsFromPath( Path, sqlParams );
                 for ( int i = 0 ; i <= ( sqlParams.Count - 1 ) ; i++ ) {
                     String name = sqlParams.Names[i];
                     if ( IsStringEmpty( FSQLParameters.Values[ name ] ) ) {
                         FSQLParameters.Values[ name ] = sqlParams.Values[ name ];
                     }
                 }
             }
             finally {
                 Object tmp = sqlParams; FreeObject( ref tmp ); sqlParams = (DRAROVEL_StringList)tmp;
             }

             // Expands templates in all parameters at once, resolving password placeholders
             // through passwordCallBack.
             FSQLParameters.Text = TemplateProducer( FSQLParameters.Text, 
                                                     null, passwordCallBack, false
                                                     );

             // Loads dialect entries for the upper-cased backend name, replacing any earlier ones.
             // The database dialect is then set from the upper-cased dialect parameter.
             FSQLDialectList.Text = GetSQLDialect(
                                            UpperCase(
                                                FSQLParameters.Values[GisTemplates.NDK_SQLPARAM_BACKEND]
                                            )
                                          ) ;

             oGisDB.CurrentSQLDialect = UpperCase(
                                            FSQLParameters.Values[ GisTemplates.NDK_SQLPARAM_DIALECT ]
                                        ) ;

             // FTable holds the raw table parameter. For PostgreSQL, parseConfigLayerName later
             // splits it and keeps only the name part.
             FTable = FSQLParameters.Values[GisTemplates.NDK_SQLPARAM_TABLE];

             // The store is writable unless the read-only parameter says otherwise. Every writing
             // method returns early when this flag is set.
             isReadOnly = ParamBoolean( FSQLParameters.Values[GisTemplates.NDK_SQLPARAM_READONLY], false );

            //--Postgre SPECIFIC-----
            if ( oGisDB.IsPostgreSql ) {
                // PostgreSQL overrides go into the dialect list before the commands are built,
                // because template expansion reads that list.
                updateDialectList( SqlDialect.ORIG_LOCAL_BLOB,
                                        @"lo_creat(:DATA)" ) ;
                updateDialectList(      SqlDialect.ORIG_SELECT_CATALOG_SCHEMA,
                                        @" SELECT table_schema" +
                                        @"    FROM information_schema.tables" +
                                        @" WHERE table_name = 'vt_layerconfig'" ) ;
                updateDialectList( SqlDialect.ORIG_TABLE_LAYERCONFIG,
                                        @" vt_layerconfig" ) ;
                updateDialectList( SqlDialect.ORIG_FIELD_LAYERNAME,
                                        @" layername " ) ;
            }

            // Templates are built only once per store; a later reconnect reuses them, even after
            // parameter changes.
            if ( FSQLCommands.Count == 0 )
                prepareCommandList();


            oGisDB.sqlInitialize( FSQLParameters, FSQLDialectList );

            // For the connect call only, switches the working directory to the relative path for
            // embedded documents, or to the path itself otherwise. The finally restores it even
            // when connecting fails.
            if (IsEmbeddedSQLPath(Path) && !IsStringEmpty(FRelativePath))
                embeddedRoot = ChangeDir(FRelativePath);
            else
                embeddedRoot = ChangeDir(Path);
            try {
                oGisDB.sqlConnect( FSQLParameters );
            } finally {
                RestoreDir(embeddedRoot);
            }

            //--Postgre SPECIFIC-----
            if ( oGisDB.IsPostgreSql ) {
                // Splits FTable into name, schema and catalog now that queries can run.
                parseConfigLayerName();                
            }

            // Merges tmpPasswords into the global password list.
            GisPasswordList().Merge(tmpPasswords);                  
        }

        /// <summary>
        /// Macro for disconnect to database.
        /// </summary>
        protected virtual void macroDisconnect()
        {
            // Closes the connection opened by macroConnect.
            oGisDB.sqlDisconnect();
        }

        /// <summary>
        /// Macro for master creation.
        /// </summary>
        protected virtual void macroMasterCreate()
        {
            // Read-only stores never create tables.
            if( isReadOnly  ) {
                return ;
            }

            // Creates the master table and its index in one restructuring transaction. The commit
            // sits in finally, so it also runs after a failed statement.
            oGisDB.sqlTransactRestructStart();
            try {

                oGisDB.sqlExec( String.Format( getCmd( 0
                                                          ), getSchemaPrefix()
                                              )
                              );
                oGisDB.sqlExec( String.Format( getCmd( 3
                                                          ), getSchemaPrefix()
                                              )
                              );

            }
            finally {
                oGisDB.sqlTransactRestructCommit();
            }
        }

        /// <summary>
        /// Macro for table creation.
        /// </summary>
        /// <param name="_extent">
        /// extent of pixel store
        /// </param>
        /// <param name="_type">
        /// pixel store type
        /// </param>
        /// <param name="_compression">
        /// compression factor
        /// </param>
        /// <param name="_pixelsize">
        /// pixel size
        /// </param>
        /// <param name="_srtext">
        /// well known text
        /// </param>
        protected virtual void macroTableCreate(
                                                 DRAROVEL_Extent _extent,
                                                 DRAROVEL_PixelStoreType2 _type,
                                                 int _compression,
                                                 Double _pixelsize,
                                                 string _srtext
                                               ) {
            if( isReadOnly  ) {
                return ;
            }

            oGisDB.sqlTransactRestructStart();
            try {

                // Creates the layer table from slot 1, then runs slots 4 to 7 with the raw and
                // qualified table names. Last, slot 8 records the extent bounds and pixel size
                // with dot decimal separators, the store type as its integer value, the
                // compression, a level of 1 and the WKT.
                oGisDB.sqlExec(              String.Format( getCmd(
                                                                   1 ),
                                                                   Table
                                                          )
                              );
                oGisDB.sqlExec(              String.Format( getCmd(
                                                                   4 ),
                                                                   FTable,
                                                                   Table
                                                          )
                              );

                oGisDB.sqlExec(              String.Format( getCmd(
                                                                 5 ),
                                                                 FTable,
                                                                 Table
                                                          )
                              );
                oGisDB.sqlExec(              String.Format( getCmd(
                                                                   6 ),
                                                                   FTable,
                                                                   Table
                                                          )
                              );

                oGisDB.sqlExec(               String.Format( getCmd(
                                                                 7 ),
                                                                 FTable,
                                                                 Table
                                                          )
                              );
                oGisDB.sqlExec(              String.Format( getCmd( 8 ),
                                                                    getSchemaPrefix(),
                                                                    Table,
                                                                    DotFloatToStr( _extent.XMin ),
                                                                    DotFloatToStr( _extent.XMax ),
                                                                    DotFloatToStr( _extent.YMin ),
                                                                    DotFloatToStr( _extent.YMax ),
                                                                    DotFloatToStr( _pixelsize  ),
                                                                    (int)(_type),
                                                                    _compression,
                                                                    1,
                                                                    _srtext
                                                                    )

                              );
            }
            finally {
                oGisDB.sqlTransactRestructCommit();
            }
        }

        /// <summary>
        /// Macro for table deletion.
        /// </summary>
        protected virtual void macroTableDrop()
        {
            if( isReadOnly  ) {
                return ;
            }
            oGisDB.sqlTransactRestructStart();
            try
            {
                // Each drop statement has its own empty catch, so a missing table stops neither
                // the other statement nor the commit.
                try
                {
                    oGisDB.sqlExec( String.Format( getCmd( 2 ), Table ) );
                }
                catch ( System.Exception )
                {
                }
                try
                {
                    oGisDB.sqlExec( String.Format( getCmd( 12 ), getSchemaPrefix(), Table ) );
                }
                catch ( System.Exception )
                {
                }
            }
            finally
            {
                oGisDB.sqlTransactRestructCommit();
            }
        }

        /// <summary>
        /// Read configuration from database.
        /// </summary>
        protected void parseConfigLayerName() {
            using( DRAROVEL_Tokenizer tokenizer = new DRAROVEL_Tokenizer() ) {
                try {
                    // Splits the table parameter on ';' into name, schema and catalog parts. For
                    // example, tiles;public;db gives name tiles, schema public and catalog db.
                    tokenizer.ExecuteEx( FTable, ';', ' ');
                    // An empty result or an empty first part raises an invalid-layer-name error.
                    if ( ( ( tokenizer.Result.Count ) == 0 ) || IsStringEmpty( tokenizer.Result[0] ) ) {
                        throw new
                            EGIS_Exception( GisTemplates.GIS_RS_ERR_BADPARAM,
                                            GisTemplates.GIS_POSTGREMSG_INVALIDLAYERNAME,
                                            0
                                            );
                    }

                    switch ( ( tokenizer.Result.Count ) ) {
                        case 1:
                            strName = tokenizer.Result[0] ;
                            strSchema = "" ;
                            strCatalog = "" ;
                            break;
                        case 2:
                            strName = tokenizer.Result[0] ;
                            strSchema = tokenizer.Result[1] ;
                            strCatalog = "" ;
                            break;
                        case 3:
                            strName = tokenizer.Result[0] ;
                            strSchema = tokenizer.Result[1] ;
                            strCatalog = tokenizer.Result[2] ;
                            break;
                    }

                    // A missing schema falls back to the dialect default.
                    if ( IsStringEmpty( strSchema ) ) {
                        strSchema = SqlDialect.DEF_SCHEMA;
                    }

                    // An empty catalog is filled from the first column of the slot 20 query,
                    // upper-cased; query 0 is closed afterwards.
                    if ( IsStringEmpty( strCatalog ) || IsStringEmpty( strSchema ) ) {
                        oGisDB.sqlQueryOpen( getCmd( 20 ), 0) ;
                        try {
                            if ( IsStringEmpty ( strCatalog ) ) {
                                strCatalog = UpperCase( VarToString( oGisDB.sqlQueryGetFieldById( 0, 0 ) ) ) ;
                            }

                            if ( IsStringEmpty ( strSchema ) ) {
                                strSchema = UpperCase( VarToString( oGisDB.sqlQueryGetFieldById( 1, 0 ) ) ) ;
                            }
                        }
                        finally{
                            oGisDB.sqlQueryClose( 0 );
                        }
                    }
                }
                finally {
                    // Runs even after an error. Once a name part exists, FTable keeps only that
                    // part, and getTable then qualifies it with strSchema.
                    if ( !IsStringEmpty( strName ) ) {
                        FTable = strName ;
                    }
                }
            }
        }

        /// <summary>
        /// Calculate schema prefix for nonMS-Jet layers.
        /// </summary>
        /// <returns>
        /// schema prefix
        /// </returns>
        protected string getSchemaPrefix()
        {
            // Returns the schema followed by a dot, such as public., or an empty prefix. Templates
            // place it before the master and layer table names.
            String result;
            if( IsStringEmpty( strSchema ) ) {
                result = "";
            }
            else {
                result = strSchema + @".";
            }
            return result;
        }
        #pragma warning restore 1591
        #pragma warning restore 3011

        #region Dispose

        protected override void doDestroy() {

            // Releases each owned object through FreeObject and resets the field from the ref
            // result. The base class cleans up last.
            Object tmp = FSQLParameters; FreeObject( ref tmp ); FSQLParameters = (DRAROVEL_StringList)tmp;
            tmp = FSQLDialectList; FreeObject( ref tmp ); FSQLDialectList = (DRAROVEL_StringList)tmp;
            tmp = FSQLCommands; FreeObject( ref tmp ); FSQLCommands = (DRAROVEL_StringList)tmp;
            tmp = objBmp; FreeObject( ref tmp ); objBmp = (Bitmap)tmp;
            tmp = objGrid; FreeObject( ref tmp ); objGrid = (DRAROVEL_GridClass)tmp;
            tmp = objCell; FreeObject( ref tmp ); objCell = (DRAROVEL_PixelStoreCell2)tmp;

            tmp = lruList; FreeObject( ref tmp ); lruList = tmp;
            tmp = tmpPasswords; FreeObject( ref tmp ); tmpPasswords = (DRAROVEL_PasswordList)tmp;

            base.doDestroy();
        }

        #endregion //Dispose

        #endregion common code

        #region public methods

        /// <summary>
        /// Open an existing database pixel store and read basic information for the first layer.
        /// </summary>
        public void Open(
			) {

            // Connects before reading. The connection stays open for the scope, read and write
            // calls that follow.
            macroConnect();

            // Query 0 returns the layer's metadata, and the field name for each value comes from
            // command slots 28 to 36.
            oGisDB.sqlQueryOpen( String.Format( getCmd( 10
                                                     ),
                                                getSchemaPrefix(), Table
                                                ),
                                 0
                               );
            // With no metadata row, the store keeps its current extent, type and level.
            if ( oGisDB.sqlQueryEof( 0 ) ) {
                return ;
            }
            try {
                FExtent.XMin    = VarToDouble( oGisDB.sqlQueryGetField(
                                                 getCmd( 28 ), 0
                                                 )
                               );
                FExtent.XMax    = VarToDouble( oGisDB.sqlQueryGetField(
                                                 getCmd( 29 ), 0
                                                 )
                               );
                FExtent.YMin    = VarToDouble( oGisDB.sqlQueryGetField(
                                                 getCmd( 30 ), 0
                                                 )
                               );
                FExtent.YMax    = VarToDouble( oGisDB.sqlQueryGetField(
                                                 getCmd( 31 ), 0
                                                 )
                               );
                FPixelSize      = VarToDouble( oGisDB.sqlQueryGetField(
                                                 getCmd( 32 ), 0
                                                 )
                               );
                FCompression    = VarToInt32( oGisDB.sqlQueryGetField(
                                                 getCmd( 34 ), 0
                                                 )
                               );
                FImageType      = (DRAROVEL_PixelStoreType2)VarToInt32( oGisDB.sqlQueryGetField(
                                                                      getCmd( 33 ), 0
                                                                      )
                                                    );
                FLevel          = VarToInt32( oGisDB.sqlQueryGetField(
                                              getCmd( 35 ), 0
                                              )
                               );

                // A null or empty WKT field leaves any WKT already known, such as one set by
                // doCreateForWrite.
                Object tt = oGisDB.sqlQueryGetField(
                                              getCmd( 36 ), 0);
                if ( !( VarIsNull( tt ) || VarIsEmpty( tt ) ) ) {
                    FWKT = VarToString( tt );
                }

                // Grid mode follows the stored type.
                if( FImageType == DRAROVEL_PixelStoreType2.gisPixelStoreTypeGRID ) {
                    FIsGrid = true;
                }
            }
            finally{
                oGisDB.sqlQueryClose( 0 ) ;
            }
        }

        /// <summary>
        /// Prepare read for selected extent and zoom level.
        /// </summary>
        /// <param name="_extent">
        /// extent to prefetch
        /// </param>
        /// <param name="_zoom">
        /// factor to prefetch
        /// </param>
        public void SetScope(
            DRAROVEL_Extent _extent  ,
            Double _zoom
        ) {
            Double tmpZoom = _zoom ;
            // Eof stays true when the extent is empty, so MoveFirst then reads nothing.
            scopeEof = true ;
            if ( GisIsEmptyExtent( _extent ) ) {
                return;
            }

            // A positive zoom is multiplied by PixelSize, and the search starts at the store's
            // level. A negative zoom is used as a direct scale by its absolute value, and the
            // search starts one step coarser, at twice Level.
            if ( _zoom > 0) {
                scopeFactor = Level;
                tmpZoom *= PixelSize;
            }
            else {
                scopeFactor = Level * 2;
                tmpZoom = Abs( tmpZoom );
            }

            // Halves the factor until it reaches 1 or no longer exceeds 1/tmpZoom. With Level 8
            // and zoom -0.25: start at 16, 1/0.25 = 4, so 16 → 8 → 4 and the factor is 4.
            while (true) {
                if (scopeFactor <= 1) {
                    break;
                }

                if ( scopeFactor <= 1/tmpZoom ) {
                    break;
                }

                scopeFactor /= 2 ;
            }

            // Cells are counted at the chosen factor. The position starts one column before the
            // first cell so that MoveFirst lands on it.
            scopeRect = calculateScope( scopeFactor, _extent );
            scopePos.X = scopeRect.Left ;
            scopePos.Y = scopeRect.Top ;
            scopePos.X = scopePos.X - 1 ;
            scopeEof = false ;
        }

        /// <summary>
        /// Move pointer to first pixel store cell (relative to set scope).
        /// </summary>
        public void MoveFirst(
		) {
            // MoveFirst is simply the first MoveNext. It relies on the minus-one start column set
            // by SetScope or setScopeQuad.
            MoveNext();
        }

        /// <summary>
        /// Move pointer to next pixel store cell (relative to set scope).
        /// </summary>
        public void MoveNext(
		) {
            // Advances along a row, then wraps to the left edge of the next row. Right and Bottom
            // are exclusive bounds.
            scopePos.X = scopePos.X + 1 ;
            if (scopePos.X >= scopeRect.Right) {
                scopePos.X = scopeRect.Left;
                scopePos.Y = scopePos.Y + 1 ;
            }

            if (scopePos.Y >= scopeRect.Bottom) {
                scopeEof = true ;
            }

            // Each step inside the scope reads the new cell, so the current cell always matches
            // scopePos.
            if (!Eof())
                readCell() ;
        }

        /// <summary>
        /// Test for EOF.
        /// </summary>
        /// <returns>
        /// True if no more cells to the end of the scope
        /// </returns>
        public Boolean Eof(
                ) {
            Boolean result = scopeEof ;
            return result;
        }

        /// <summary>
        /// Write current cell.
        /// </summary>
        public void WriteCell(
		) {
            // Read-only stores write nothing.
            if( isReadOnly  ) {
                return ;
            }

            // The select on query 0 decides between appending a new row and updating the existing
            // one.
            oGisDB.sqlQueryOpen( prepareSelectCommand( Table,
                                                       prepareFilterCell( scopeFactor,
                                                                          scopePos.X,
                                                                          scopePos.Y )
                                                      ), 0);
            oGisDB.sqlTransactUpdateStart();
            try {
                // No row exists yet, so the subclass appends one and the key columns are set. Any
                // error here is swallowed and encoding continues.
                if ( oGisDB.sqlQueryEof( 0 ) ) {
#pragma warning disable 69 // empty catch
                    // prepare new BLOB
                    try {
                        sqlTableAppend( Table );
                        oGisDB.sqlTableSetField( 0, getCmd( 35 ), scopeFactor, DataType.String ) ;
                        oGisDB.sqlTableSetField( 0, getCmd( 37 ), scopePos.X, DataType.String ) ;
                        oGisDB.sqlTableSetField( 0, getCmd( 38 ), scopePos.Y, DataType.String ) ;
                    }
                    catch( System.Exception  ) {
                    }
#pragma warning restore 69
                }
                else {
                    // The row exists, so the subclass opens it for writing and the key columns are
                    // set again.
                    sqlTableOpenWrite( Table, prepareFilterCell( scopeFactor, scopePos.X, scopePos.Y ) );
                    oGisDB.sqlTableSetField( 0, getCmd( 35 ), scopeFactor, DataType.String ) ;
                    oGisDB.sqlTableSetField( 0, getCmd( 37 ), scopePos.X, DataType.String ) ;
                    oGisDB.sqlTableSetField( 0, getCmd( 38 ), scopePos.Y, DataType.String ) ;
                }

                // Encodes the working bitmap or grid into a fresh memory stream according to the
                // store type.
                using ( DRAROVEL_MemoryStream strm = new DRAROVEL_MemoryStream() ) {
                    try {
                        switch ( ImageType ) {
                            case DRAROVEL_PixelStoreType2.gisPixelStoreTypeBMP      : {
                                objBmp.Save( strm, ImageFormat.Bmp ) ;
                                break ;
                            }
                            case DRAROVEL_PixelStoreType2.gisPixelStoreTypeJPEG24   :
                            case DRAROVEL_PixelStoreType2.gisPixelStoreTypeJPEG8    : {
                                // JPEG quality is Compression clamped to the range 10 to 100: 90
                                // stays 90, 5 becomes 10 and 150 becomes 100.
                                ImageCodecInfo encoderInfo = PrepareClipInfo( "image/jpeg" ) ;
                                EncoderParameters enParams = new EncoderParameters( 1 ) ;
                                EncoderParameter param = new
                                    EncoderParameter( System.Drawing.Imaging.Encoder.Quality,
                                        (Int64)Max(Min(Compression, 100),10)
                                               );
                                enParams.Param[0] = param ;

                                // Grayscale JPEG stores convert the working bitmap in place before
                                // saving, so objBmp itself becomes gray.
                                if ( ImageType == DRAROVEL_PixelStoreType2.gisPixelStoreTypeJPEG8 ) {
                                    MakeGray( objBmp ) ;
                                }
                                objBmp.Save( strm, encoderInfo, enParams ) ;
                                break ;
                            }
                            case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG24    :
                            case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG8     :
                            case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG1     :  {
#pragma warning disable 219 // unused variable
                                // PNG stores save a clone converted to the store's bit depth; the
                                // working bitmap stays 24-bit.
                                PixelFormat pxformat = new PixelFormat();
                                switch ( ImageType ) {
                                    case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG1:
                                        pxformat = PixelFormat.Format1bppIndexed;
                                        break;
                                    case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG8:
                                        pxformat = PixelFormat.Format8bppIndexed;
                                        break;
                                    case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG24:
                                        pxformat = PixelFormat.Format24bppRgb;
                                        break;
                                }

                                Bitmap oBmp = null;
                                try {
                                    oBmp = objBmp.Clone( new Rectangle( 0, 0, objBmp.Width, objBmp.Height ), pxformat );

                                    ImageCodecInfo encoderInfo = PrepareClipInfo( "image/png" ) ;
                                    EncoderParameters enParams = new EncoderParameters( 1 ) ;
                                    // Quality here runs inverse to Compression: 100 − Compression,
                                    // clamped to 0 to 90, then divided by ten as an integer.
                                    // Compression 100 gives 0, 30 gives 7 and 0 gives 9.
                                    EncoderParameter param = new
                                        EncoderParameter( System.Drawing.Imaging.Encoder.Quality,
                                            (Int64)Min(Max( 100 - Compression, 0 ), 90) / 10
                                                   ) ;
                                    enParams.Param[0] = param ;
                                    oBmp.Save( strm, encoderInfo, enParams ) ;
                                }
                                finally {
                                    Object tmp = oBmp; FreeObject( ref tmp ); oBmp = (Bitmap)tmp;
                                }
                                break ;
                            }

                            case DRAROVEL_PixelStoreType2.gisPixelStoreTypeGRID     : {
                                // Grids are written through a compression stream, which matches
                                // the decompression in readCell.
                                using ( TZCompressionStream stream = new TZCompressionStream( strm ) ) {
                                    objGrid.SaveToStream( stream );
                                }
                                break ;
                            }
#pragma warning restore 219  // unused variable
                        }
                    }
                    finally {
                        ( lruList as T_lruList ).Update( scopeFactor, scopePos );
                        // The cache is updated in finally. The blob is stored only if encoding
                        // produced data, so an empty stream leaves the blob column untouched.
                        if ( strm.Size() > 0 ) {
                            sqlTableSetCell( getCmd( 39 ), strm ) ;
                        }
                    }
                }
            }
            finally{
                // Posts the row, commits, then closes the table and query 0, in that order,
                // whatever happened above.
                oGisDB.sqlTablePost( 0 ) ;
                oGisDB.sqlTransactUpdateCommit();
                oGisDB.sqlTableClose( 0 ) ;
                oGisDB.sqlQueryClose( 0 ) ;
            }

            // Runs only when the write completed without an exception, raising the stored level if
            // this cell's factor is coarser.
            updateFactor();
        }

        /// <summary>
        /// Adding a tile to a database pixel store. This mode is using the DRAROVEL_PixelStoreCell2.
        /// </summary>
        /// <param name="_bmp">
        /// size must equal to the cell size
        /// </param>
        /// <param name="_extent">
        /// tile extent
        /// </param>
        public void AddCell(
            Bitmap  _bmp,
            DRAROVEL_Extent _extent
        ) {
            if( isReadOnly  ) {
                return ;
            }
            // Zoom 1.0 becomes PixelSize in SetScope, so the factor halves from Level until it is
            // at most 1 or at most 1/PixelSize; Level 4 with PixelSize 0.5 gives 2. Only the first
            // cell of that scope is written.
            SetScope( _extent, 1.0 );
            MoveFirst();
            if( !Eof() ) {
                // The source bitmap must match the cell bitmap's size, or an error is raised
                // before anything is written.
                if( ( CurrentCell().Bitmap.Width  != _bmp.Width ) ||
                    ( CurrentCell().Bitmap.Height != _bmp.Height )
                    ) {
                    throw new EGIS_Exception( GisTemplates.GIS_RS_ERR_PIXELSTORE_WRONGSOURCE, "", 0 );
                }
                CurrentCell().Bitmap.Assign( _bmp ) ;
                WriteCell() ;
            }
        }

        /// <summary>
        /// Adding a tile to a database pixel store. This mode is using the DRAROVEL_PixelStoreCell2.
        /// </summary>
        /// <param name="_grd">
        /// grid
        /// </param>
        /// <param name="_extent">
        /// tile extent
        /// </param>
        public void AddCellGrid(
            float[][] _grd,
            DRAROVEL_Extent     _extent
        ) {
            if( isReadOnly  ) {
                return ;
            }

            SetScope( _extent, 1.0 );
            MoveFirst();
            if( !Eof() ) {
                // The grid's outer array length must match the cell grid's width, and the first
                // inner array's length must match its height.
                if( ( CurrentCell().Grid.Width     != ( _grd == null ? 0 : _grd.Length ) ) ||
                    ( CurrentCell().Grid.Height    != ( _grd[0] == null ? 0 : _grd[0].Length) )
                    ) {
                    throw new EGIS_Exception( GisTemplates.GIS_RS_ERR_PIXELSTORE_WRONGSOURCE, "", 0 );
                }
                CurrentCell().Grid.Assign( _grd ) ;
                WriteCell() ;
            }
        }

        /// <summary>
        /// Adding new tile to a database pixel store. This mode is not using the DRAROVEL_PixelStoreCell2.
        /// </summary>
        /// <param name="_x">
        /// tile west extent
        /// </param>
        /// <param name="_y">
        /// tile north extent
        /// </param>
        /// <param name="_bmp">
        /// size of tile
        /// </param>
        public override void Write(
            int _x        ,
            int _y        ,
            Bitmap  _bmp
        ) {
            DRAROVEL_Extent ext; ext = new DRAROVEL_Extent();
            if( isReadOnly  ) {
                return ;
            }
            // Converts a pixel offset from the top-left corner into a one-cell extent. With XMin
            // 100, PixelSize 0.5 and _x 1024, the cell spans 612 to 868. Y is measured down from
            // YMax, so the cell's bottom is YMax − PixelSize × (_y + 512).
            ext.XMin = FExtent.XMin + FPixelSize * _x ;
            ext.XMax = ext.XMin + FPixelSize * CellSize ;
            ext.YMin = FExtent.YMax - FPixelSize * ( _y + CellSize ) ;
            ext.YMax = ext.YMin + FPixelSize * CellSize ;
            AddCell( _bmp, ext );
        }

        /// <summary>
        /// Writting a grid to a database pixel store. This metod is not using the DRAROVEL_PixelStoreCell2.
        /// </summary>
        /// <param name="_x">
        /// grid west extent
        /// </param>
        /// <param name="_y">
        /// grid north extent
        /// </param>
        /// <param name="_grd">
        /// grid
        /// </param>
        public override void WriteGrid(
            int         _x  ,
            int         _y  ,
            float[][] _grd
        ) {
            DRAROVEL_Extent ext; ext = new DRAROVEL_Extent();
            if( isReadOnly  ) {
                return ;
            }
            // Uses the same extent arithmetic as Write.
            ext.XMin = FExtent.XMin + FPixelSize * _x ;
            ext.XMax = ext.XMin + FPixelSize * CellSize ;
            ext.YMin = FExtent.YMax- FPixelSize * ( _y + CellSize ) ;
            ext.YMax = ext.YMin + FPixelSize * CellSize ;
            AddCellGrid( _grd, ext );
        }

        /// <summary>
        /// Rebuilding pyramids by recalculating all pixels.
        /// </summary>
        public override void FinalizeWrite()
        {
            if( isReadOnly  ) {
                return ;
            }
            // A store without a pixel size has no geometry, so no pyramid is built.
            if( 0 == PixelSize ) {
                return ;
            }
            // Scratch canvases twice the cell size receive the four child cells side by side.
            Bitmap tmpBmp =
                        new Bitmap( 2*CellSize,
                                    2*CellSize,
                                    PixelFormat.Format24bppRgb
                                    );
            DRAROVEL_GridClass tmpGrd =
                            new DRAROVEL_GridClass(
                                            2*CellSize,
                                            2*CellSize
                                            );
            Rectangle rSrc, rDst, rall ;
            Point P ;
            int OLevel ;
            Boolean oldEof ;
            // The level-1 cell range of the whole extent sets the progress total through
            // percentCount.
            rall = calculateScope( 1,
                                   Extent
                                  );

            int cnt = percentCount( rall.Left, rall.Right,
                                    rall.Top, rall.Bottom ) ;
            int pos = 0 ;
            if (FOnBusy != null) {
                FOnBusy(this, new DRAROVEL_BusyEventArgs(pos, cnt));
            }
            int cnt_write = 0 ;
            int old_cnt_write ;
            try {
                // Each pass builds one coarser level. Zoom 0.5 yields parent cells at factor 2
                // over children at factor 1, then 0.25 gives 4 over 2, and so on.
                Double zoom = 0.5;
                do {
                    old_cnt_write = cnt_write ;
                    cnt_write = 0 ;
                    // The negative zoom makes SetScope start at twice Level and stop at the factor
                    // equal to 1/zoom.
                    SetScope( Extent, -zoom );
                    MoveFirst();
                    while (!Eof()) {
                        // Saves the parent's scope state, because the child walk below overwrites
                        // the same fields.
                        rall = scopeRect; P = scopePos; OLevel = scopeFactor; oldEof = scopeEof ;
                        int quadNo = 0;
                        FLevel = Level;
                        // Walks the parent's four children in the order top-left, top-right,
                        // bottom-left, bottom-right.
                        setScopeQuad( scopePos, zoom * 2 );
                        MoveFirst();
                        Boolean _modified = false ;
                        while ( !Eof() ) {
                            rSrc = Rect( 0, 0, CellSize, CellSize );
                            rDst = rSrc;
                            // The parent is rebuilt only if at least one of its children reports a
                            // modified bitmap.
                            _modified = _modified || CurrentCell().Bitmap_Modified ;

                            // The quadrant number sets where the child lands on the double-size
                            // canvas.
                            switch (quadNo) {
                                case 0: {                      break; }
                                case 1: {rDst.X += CellSize;   break; }
                                case 2: {rDst.Y += CellSize;   break; }
                                case 3: {rDst.X += CellSize;
                                         rDst.Y += CellSize;   break; }
                            }

                            // pos is capped at cnt before reporting. Setting Abort on the event
                            // args ends the whole method, and the finally still frees the
                            // canvases.
                            if ( FOnBusy != null ) {
                                if ( pos > cnt ) {
                                    pos = cnt;
                                }
                                using ( DRAROVEL_BusyEventArgs args = new
                                            DRAROVEL_BusyEventArgs( pos,
                                                                cnt  )
                                      ) {
                                    FOnBusy( this, args ) ;
                                    if ( args.Abort ) {
                                        return ;
                                    }
                                }
                            }

                            // Grids copy values cell for cell; images are drawn pixel to pixel
                            // into their quadrant.
                            if ( IsGrid ) {
                                tmpGrd.CopyRect( rDst, CurrentCell().Grid.Grid, rSrc );
                            }
                            else{
                                Graphics gr = Graphics.FromImage( tmpBmp ) ;
                                gr.DrawImage( CurrentCell().Bitmap,
                                              rDst, rSrc,
                                              GraphicsUnit.Pixel
                                              );
                            }
                            quadNo++;
                            MoveNext();
                        }
                        // Restoring the saved state points WriteCell at the parent's factor and
                        // position.
                        this.scopeRect   = rall;
                        this.scopePos    = P;
                        this.scopeFactor = OLevel;
                        this.scopeEof    = oldEof;

                        // Scales the double-size canvas into the parent cell, halving the
                        // resolution, and writes the parent.
                        if ( _modified ) {
                            if ( IsGrid ) {
                                rDst = Rect( 0, 0,
                                             CurrentCell().Grid.Width,
                                             CurrentCell().Grid.Height
                                            );
                                rSrc = Rect( 0, 0,
                                             tmpGrd.Width,
                                             tmpGrd.Height
                                            );
                                CurrentCell().Grid.CopyRect( rDst, tmpGrd.Grid, rSrc );
                            } else {
                                rDst = Rect( 0, 0,
                                             CurrentCell().Bitmap.Width,
                                             CurrentCell().Bitmap.Height
                                            );
                                rSrc = Rect( 0, 0,
                                             tmpBmp.Width,
                                             tmpBmp.Height
                                            );
                                Graphics gr = Graphics.FromImage( CurrentCell().Bitmap ) ;
                                gr.DrawImage( tmpBmp, rDst, rSrc, GraphicsUnit.Pixel );
                            }
                            WriteCell() ;
                        }
                        // cnt_write counts every parent visited in this pass, whether or not it
                        // was modified.
                        pos++;
                        cnt_write++;
                        MoveNext();
                    }
                    // The loop stops once a pass covered at most one parent, or as many parents as
                    // the pass before, which marks the top of the pyramid.
                    zoom /= 2 ;
                } while ( !( ( cnt_write <= 1 ) ||
                             ( old_cnt_write == cnt_write ) ) );
            }
            finally {
                // Frees the canvases. A final busy event with -1, -1 and the end flag closes
                // progress reporting.
                Object tmp = tmpBmp; FreeObject( ref tmp ); tmpBmp = (Bitmap)tmp;
                tmp        = tmpGrd; FreeObject( ref tmp ); tmpGrd = (DRAROVEL_GridClass)tmp;
                if (FOnBusy != null) {
                    FOnBusy(this, new DRAROVEL_BusyEventArgs (-1, -1, true));
                }
            }
        }

        /// <summary>
        /// Get available layers.
        /// </summary>
        /// <returns>
        /// list of available layers
        /// </returns>
        public DRAROVEL_Strings GetAvailableLayers()
        {
            String layerName ;

            // Returns whatever names were collected. Any failure while connecting, querying or
            // disconnecting is swallowed, so an empty list may also mean an error occurred.
            DRAROVEL_Strings result = new DRAROVEL_StringList();
            try
            {
                macroConnect();
                try
                {
                    // Slot 11 lists the valid layer names in name order.
                    oGisDB.sqlQueryOpen( String.Format( getCmd(
                                                            11
                                                            ),
                                                        getSchemaPrefix() ),
                                         0
                               );
                    for ( ; oGisDB.sqlQueryEof( 0 ) != true ; oGisDB.sqlQueryMoveNext( 0 ) )
                    {
                        layerName = VarToString( oGisDB.sqlQueryGetFieldById( 0, 0 ) ) ;
                        result.AddObject( layerName, -1 );
                    }
                }
                catch ( System.Exception )
                {
                    // do nothing
                }
                finally
                {
                    oGisDB.sqlQueryClose( 0 );
                    // Closes the query and the connection opened here, even after a failure.
                    macroDisconnect();
                }
            }
            catch ( System.Exception  )
            {
                // do nothing
            }

            return result;
        }

        /// <summary>
        /// Get metaclass of the pixel store.
        /// </summary>
        /// <returns>
        /// metaclass instance
        /// </returns>
        public override DRAROVEL_FilePixel.MetaClass GetMetaClass()
        {
            // Returns the shared metaclass instance.
            return MetaClass.fInstance;
        }

        #endregion public methods

    #region DRAROVEL_FilePixel::MetaClass
    /// <summary>
    /// DRAROVEL_FilePixelStoreAbstract2 metaclass; type for static methods/constructors
    /// and static properties/methods access.
    /// </summary>
#pragma warning disable 1591
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class MetaClass : DRAROVEL_FilePixel.MetaClass
#pragma warning restore 1591
    {
        /// <summary>
        /// The single shared metaclass object, created once by the static constructor; Instance and
        /// GetMetaClass both return it.
        /// </summary>
        internal static readonly MetaClass fInstance ;

        static MetaClass() {
            fInstance = new MetaClass();
        }

        /// <summary>
        /// Create a new instance.
        /// </summary>
        public MetaClass() { }

        #region constructors

        /// <summary>
        /// Singleton constructor.
        /// </summary>
        public static MetaClass Instance {
            get {
                // Returns the same object created by the static constructor.
                return fInstance ;
            }
        }
        #endregion constructors

        #region internal code

        /// <summary>
        /// Get true type under the metaclass
        /// </summary>
        public override Type ActualType{
            get {
                // Reports the abstract store type as the type behind the metaclass.
                return typeof( DRAROVEL_FilePixelStoreAbstract2 ) ;
            }
        }
        #endregion //internal code

        #region common code

        /// <summary>
        /// Create an instance.
        /// </summary>
        /// <returns>
        /// Created instance.
        /// </returns>
        public override Object @new()
        {
            // Always throws: instances cannot be made through the metaclass, and the message
            // points callers to the constructors.
            throw new
            Exception(GisTemplates.NDK_USE_CONSTRUCTORS) ;
        }

        /// <summary>
        /// Create a new empty pixel store.
        /// </summary>
        /// <param name="_path">
        /// path to pixel store
        /// </param>
        /// <param name="_ext">
        /// pixel store extent
        /// </param>
        /// <param name="_width">
        /// pixels store width
        /// </param>
        /// <param name="_height">
        /// pixels store height
        /// </param>
        /// <param name="_compression">
        /// pixels store compression level
        /// </param>
        /// <param name="_subformat">
        /// pixels store sub format
        /// </param>
        /// <param name="_dpi">
        /// pixel store dpi
        /// </param>
        /// <param name="_cs">
        /// coordinate system; if null Extent is meters based
        /// </param>
        /// <returns>
        /// Created instance.
        /// </returns>
        public override Object @new(
				string                      _path,
				DRAROVEL_Extent                 _ext,
				int                         _width,
				int                         _height,
				int                         _compression,
				int                         _subformat,
				int                         _dpi,
				DRAROVEL_CSCoordinateSystem     _cs
        ) {
            // Always throws, like the parameterless form, whatever arguments are given.
            throw new
                Exception( GisTemplates.NDK_USE_CONSTRUCTORS ) ;
        }

        #endregion //common code
    }
    #endregion DRAROVEL_FilePixel::MetaClass

    #region private

        #region internal implementation

        #pragma warning disable 3011  // LorlaRel_FilePixel
        #pragma warning disable 1591
        #pragma warning disable 162   // statement reached
        #region Private code

        private void macroCreate(
                                        DRAROVEL_PixelStoreType2 _type,
                                        string _srtext,
                                        string _path,
                                        DRAROVEL_Extent _ext,
			                            int _compression
        ) {
            DRAROVEL_FilePixelStoreAbstract2 gisDBPixelStore2 = null;

            // With a path, the tables are created through a second store of the same runtime type,
            // leaving this store's connection and state untouched. Activator.CreateInstance needs
            // a public parameterless constructor on that type.
            if ( !IsStringEmpty( _path ))
            {
                gisDBPixelStore2 = Activator.CreateInstance( this.GetType() )
                                   as DRAROVEL_FilePixelStoreAbstract2;
                try {
                    // The helper receives copies of the parameters and of the SQL execute hook,
                    // then connects to the target path.
                    gisDBPixelStore2.FSQLParameters.Assign( FSQLParameters );
                    gisDBPixelStore2.oGisDB.OnSQLExecute = oGisDB.OnSQLExecute ;

                    gisDBPixelStore2.Path = _path ;
                    // create master table
                    {
                        gisDBPixelStore2.macroConnect();
                        try {
                            try {
                                // Errors from master creation and from dropping an old layer table
                                // are ignored; only the final table creation can fail the call.
                                gisDBPixelStore2.macroMasterCreate();
                            }
                            catch( System.Exception  ) {
                                // do nothing
                            }
                            try {
                                gisDBPixelStore2.macroTableDrop();
                            }
                            catch( System.Exception ) {
                                // do nothing
                            }
                            // Compression is at least 1 here, and it comes from the store's
                            // Compression property rather than from _compression.
                            gisDBPixelStore2.macroTableCreate( _ext,
                                                           _type,
                                                           Max(1, Compression),
                                                           FPixelSize,
                                                           _srtext );
                        }
                        finally {
                            gisDBPixelStore2.macroDisconnect();
                        }
                    }
                }
                finally {
                    // Frees the helper store whether creation succeeded or not.
                    Object tmp = gisDBPixelStore2; FreeObject( ref tmp ); gisDBPixelStore2 = (DRAROVEL_FilePixelStoreAbstract2)tmp;
                }

            } else {
                // open local DB
                macroConnect();
                try {
                    // create master table
                    try {
                        // Without a path, the current connection is used. Master errors are
                        // ignored, no drop is attempted, and _compression is passed unchanged.
                        macroMasterCreate() ;
                    }
                    catch( System.Exception  ) {
                        // do nothing
                    }
                    macroTableCreate( _ext,
                                      _type,
                                      _compression,
                                      FPixelSize,
                                      _srtext );
                }
                finally {
                    macroDisconnect();
                }
            }
        }

        private ImageCodecInfo PrepareClipInfo(
            string _format
        ) {
            ImageCodecInfo result = null;
            ImageCodecInfo[] encoders;
            int codecIndex;

            // Searches the installed encoders for the MIME type and returns the first match, or
            // null when there is none.
            encoders = ImageCodecInfo.GetImageEncoders();
            for (codecIndex = 0; codecIndex <= encoders.Length - 1; ++codecIndex)
            {
                if ( encoders[codecIndex].MimeType == _format )
                {
                    result = encoders[codecIndex];
                    return result;
                }
            }
            return result;
        }

        private int percentCount (
                                                 int left,  int right,
                                                 int top,  int bottom
                                        ) {
            // Each recursion halves the cell bounds, as one pyramid level up, and adds that
            // level's cell count until a single cell remains. For left 0, right 3, top 0, bottom
            // 1: the halves are 0, 1, 0, 0, giving 2 cells; then 0, 0, 0, 0 gives 1, for a total
            // of 3.
            left = left / 2;
            right = right / 2;
            top = top / 2;
            bottom = bottom / 2;
            int width = right - left + 1;
            int height = bottom - top + 1;

            int count = width * height;
            if ( count == 1 )
                return count;

            count += percentCount( left, right,
                                   top, bottom) ;

            return count;
        }
        #endregion //Private code
        #pragma warning restore 3011
        #pragma warning restore 1591
        #pragma warning restore 162
        #endregion //internal implementation
    #endregion //private

    #region properties

        /// <summary>
        /// List of dialect parameters.
        /// </summary>
        public DRAROVEL_StringList SQLDialectList {
            get {
                return FSQLDialectList;
            }
        }

        /// <summary>
        /// List of SQL command templates.
        /// </summary>
        public DRAROVEL_StringList SQLCommands {
            get {
                // Returns the live list, so a caller's edits affect getCmd directly.
                return FSQLCommands;
            }
        }

        /// <summary>
        /// Pixel store path.
        /// </summary>
        public String Path {
            get {
                return FPath ;
            }

            set {
                FPath = value ;
            }
        }

        /// <summary>
        /// Pixel store name.
        /// </summary>
        public String Name {
            get {
                return FName;
            }

            set {
                FName = value ;
            }
        }

        /// <summary>
        /// Pixel store extent.
        /// </summary>
        public DRAROVEL_Extent Extent {
            get {
                return FExtent ;
            }
        }

        /// <summary>
        /// Name of the master table.
        /// </summary>
        public String TableMaster {
            get {
                string result = getTableMaster();
                return result ;
            }
        }

        /// <summary>
        /// Name of the working table.
        /// </summary>
        public String Table {
            get {
                // Recomputed on each access from strSchema and FTable.
                string result = getTable();
                return result ;
            }
        }

        /// <summary>
        /// Each picture's cell size (N x N, where N is 512 for a SQL Store).
        /// </summary>
        public int CellSize {
            get {
                // Always 512.
                int result = getCellSize();
                return result ;
            }
        }

        /// <summary>
        /// Pixel store pixel size (usually in meters, depending on the coordinate system
        /// definition; negative in some PixelStore formats).
        /// </summary>
        public Double PixelSize {
            get {
                return FPixelSize ;
            }
        }

        /// <summary>
        /// Sub-format of the pixel store.
        /// </summary>
        public DRAROVEL_PixelStoreType2 ImageType {
            get {
                return FImageType;
            }
        }

        /// <summary>
        /// True if pixelstore is grid.
        /// </summary>
        public Boolean IsGrid {
            get {
                // Set by Open from the stored type, or by doCreateForWrite for an undefined pixel
                // format.
                return FIsGrid;
            }
        }

        /// <summary>
        /// Zoom level.
        /// </summary>
        public int Level {
            get {
                // The highest factor written so far; updateFactor raises it.
                return FLevel ;
            }
        }
        /// <summary>
        /// Well known text.
        /// </summary>
        public string WKT {
            get { return FWKT; }
            set { FWKT = value;
            }
        }

        /// <summary>
        /// Color in HTML of no data pixels (only for RGBA pixelstore).
        /// </summary>
        public Int32 Color {
            get {
                return FColor ;
            }
            set {
                FColor = value ;
            }
        }

        /// <summary>
        /// Relative path of embedded document (only for embedded SQLite database).
        /// </summary>
        public String RelativePath {
            get {
                return FRelativePath ;
            }
            set {
                FRelativePath = value ;
            }
        }

        /// <summary>
        /// Event called before a dialect is changed.
        /// </summary>
        public event EventHandler BeforeDialectChange {
            add {
                // Custom accessors keep the handlers in the fields that prepareCommandList
                // invokes.
                FOnBeforeDialectChange = Delegate.Combine( FOnBeforeDialectChange, value ) as EventHandler;
            }
            remove {
                FOnBeforeDialectChange = Delegate.Remove( FOnBeforeDialectChange, value ) as EventHandler;
            }
        }

        /// <summary>
        /// Event called after a dialect is changed.
        /// </summary>
        public event EventHandler AfterDialectChange {
            add {
                FOnAfterDialectChange = Delegate.Combine( FOnAfterDialectChange, value ) as EventHandler;
            }
            remove {
                FOnAfterDialectChange = Delegate.Remove( FOnAfterDialectChange, value ) as EventHandler;
            }
        }

        /// <summary>
        /// Event called when many connections are used to pass password.
        /// </summary>
        /// <since>9.01</since>
        public event DRAROVEL_TemplateProducerEvent Password
        {
            add
            {
                // Handlers are combined into one delegate. passwordCallBack invokes it and
                // receives the last handler's result.
                FOnPassword = Delegate.Combine(FOnPassword, value) as DRAROVEL_TemplateProducerEvent;
            }
            remove
            {
                FOnPassword = Delegate.Remove(FOnPassword, value) as DRAROVEL_TemplateProducerEvent;
            }
        }

        /// <summary>
        /// Get or set SQL parameter of used database.
        /// </summary>
        [IndexerName("SQLParameter")] 
        public String this[ String      _name]
        {
            get
            {
                String result;
                // Routes through the virtual getter and setter so subclasses can intercept.
                // IndexerName exposes this indexer as SQLParameter to other .NET languages.
                result = getSQLParameter(_name);
                return result;
            }
            set
            {
                setSQLParameter(_name, value);
            }
        }
        #endregion //properties

	}

}
