/*
 * Imports an OSM XML file into a SQLite database file next to it, then writes vector layers from
 * that database. LoadOSMFile runs the import as a fixed sequence: reconnect, create six tables,
 * stream the XML through a SAX handler given this provider, close table slots, build indexes, then
 * compute per-line extents and geometry. Progress goes to the viewer on a 14-step scale.
 * buildPoints, buildLines and buildPolygons read the finished tables back, make one shape per row,
 * attach tags from RELATION_TAGS, and stream the shapes into a layer through a direct-write
 * helper. All steps share one Db connection and its numbered query, cursor and table slots, so the
 * order of open and close calls on those slots matters.
 */
namespace LorlaRel.NDK {

    using System;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class T_OsmProvider : DRAROVEL_ObjectDisposable {
        /// <summary>
        /// The single SQLite connection, created in the constructor and freed in doDestroy. Loops
        /// read on query slot 0, while the helpers they call run their own queries on slot 1.
        /// </summary>
        protected internal DRAROVEL_DbSqlite Db;

        /// <summary>
        /// Database file path, built in the constructor from the source file's directory and name
        /// with ".ddb" added. OpenDatabase checks that this file exists.
        /// </summary>
        protected internal string DbPath;

        /// <summary>
        /// Path of the OSM file that parseOsmFile hands to the SAX parser and that its error
        /// messages quote.
        /// </summary>
        protected internal string FilePath;

        protected internal long ObjectId;

        protected internal long PosId;

        protected internal long FirstId;

        protected internal long LastId;

        protected internal int ObjectType;

        protected internal string RelType;

        /// <summary> 
        /// Current viwer;
        /// </summary>
        protected internal DRAROVEL_Viewer vwr;

        /// <summary>
        /// Current step on the progress scale. connectDatabase, createTables and parseOsmFile set
        /// it to 1, 2 and 3, and each later import step adds one, so after computeExtents it is 10.
        /// During layer writing busyShake overwrites it with a row count.
        /// </summary>
        protected internal int lastPos;

        /// <summary>
        /// End value last passed to busyShake; busyShakeEx resends it together with lastPos.
        /// </summary>
        protected internal int maxPos;

        /// <summary>
        /// Optional callback that receives each log line; every logging method checks it for null
        /// before calling.
        /// </summary>
        protected internal LorlaRel.RTL.TGetStrProc logEvent;

        /// <summary>
        /// Tick count captured by startStopwatch, the base that getElapsedTime measures from.
        /// </summary>
        protected internal long elapsed;

        /// <summary>
        /// Last text sent through logBegin or logEnd.
        /// </summary>
        protected internal string logText;

        /// <summary>
        /// Streams the OSM file through a SAX parser inside one global update transaction, with the
        /// database in batch mode. A missing file is not an error: parsing is skipped and the empty
        /// transaction is still committed. The commit sits after the try block, so it runs only
        /// when parsing did not throw. Batch mode is switched off and the parser freed in either
        /// case.
        /// </summary>
        private void parseOsmFile() {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            lastPos = 3;

            __self.log( @"Create tables" );

            Db.sqlTransactGlobalUpdateStart();
            Db.InBatchMode = true;

            // The handler is constructed with this provider, which gives it access to Db and the
            // other fields of this instance.
            DRAROVEL_XML _xml = new DRAROVEL_XML( new T_OsmSaxSqlHdl( this ) );
            try {
                if ( __Global.SafeFileExists( FilePath ) ) {
                    _xml.SAX.ParseURL( FilePath );
                }
            } catch ( System.Exception ee ) {
                if ( !__Global.IsStringEmpty( _xml.ErrorMessage ) ) {
                    throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_TXTFILESTRUCT ) +
                        @" [" + _xml.ErrorMessage, FilePath, _xml.ErrorLine
                    );
                } else {
                    throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEBADFORMAT ) +
                        @" [" + ee.Message, FilePath, 0
                    );
                }
            } finally {
                // Batch mode is reset here, before the commit that follows the try block.
                Db.InBatchMode = false;

                {
                    // The round trip through an object variable lets FreeObject take a ref to a
                    // plain object and write its result back into the typed local.
                    object obj = (object)(_xml);
                    __Global.FreeObject( ref obj );
                    _xml = (DRAROVEL_XML)(obj);
                }
            }

            Db.sqlTransactGlobalUpdateCommit();
            #endregion Body
        }

        /// <summary>
        /// Opens Db on DbPath using settings passed as a name=value string list. The list sets a
        /// commit interval of 128 and switches mutex and flush handling off. It also sets SQLite
        /// options for an exclusive lock, in-memory temporary storage, no synchronous writes and an
        /// in-memory journal, followed by the SQLite dialect text. The same list goes to both
        /// sqlInitialize and sqlConnect, and it is freed even if connecting fails.
        /// </summary>
        private void connectDatabase() {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            // Step 1 on the 14-step progress scale.
            __self.lastPos = 1;

            __self.log( @"Create base" );

            DRAROVEL_StringList _sl = new DRAROVEL_StringList();
            try {
                _sl.set_Values( @"DB", DbPath );
                _sl.set_Values( @"COMMITINTERVAL", @"128" );
                _sl.set_Values( @"IGNORE_MUTEX",   @"TRUE" );
                _sl.set_Values( @"IGNORE_FLUSH",   @"TRUE" );

                _sl.Text = _sl.Text + @"LOCKING_MODE=EXCLUSIVE;TEMP_STORE=2;SYNCHRONOUS=OFF;JOURNAL_MODE=MEMORY;" + __Global.GetSQLDialect( @"sqlite" );

                Db.sqlInitialize( _sl, _sl );
                Db.sqlConnect( _sl );

            } finally {
                {
                    object obj = (object)(_sl);
                    __Global.FreeObject( ref obj );
                    _sl = (DRAROVEL_StringList)(obj);
                }
            }

            #endregion Members
        }

        /// <summary>
        /// Creates the six tables the import fills. BOUNDS, NODES and LINES hold geometry with
        /// extent columns. RELATION, RELATION_MEMBERS and RELATION_TAGS hold relation links,
        /// members and tag name/value pairs. The statements have no IF NOT EXISTS clause, so they
        /// expect a database without these tables. No index is created here, so inserts during
        /// parsing update no index.
        /// </summary>
        private void createTables() {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            __self.lastPos = 2;

            __self.log( @"Create tables" );

            // BOUNDS holds an ID and a lon/lat box; indexExtents later indexes the four box
            // columns together.
            Db.sqlExec( @"CREATE TABLE BOUNDS ( ID INT, MINLON REAL, MAXLON REAL, MINLAT REAL, MAXLAT REAL );" );

            Db.sqlExec( 
                @"CREATE TABLE NODES ( " +
                @"ID INT, SEGMENT INT, TYP INT, LAYER INT, LON_X REAL, LAT_Y REAL, " +
                @"PREV INT, NEXT INT, " +
                @"TXT VARCHAR(254) COLLATE NOCASE, ELE VARCHAR(254) COLLATE NOCASE, " +
                @"VTAGS TEXT COLLATE NOCASE, VATTR TEXT COLLATE NOCASE, " +
                @"EXTENT_Z1 INT, EXTENT_Z2 INT, MINLON REAL, MAXLON REAL, MINLAT REAL, MAXLAT REAL " +
                @");"
            );

            // LINES rows point into NODES through ID_FIRST_NODE and ID_LAST_NODE.
            // computeLineExtent and buildLines join on those columns, and ISAREA = 1 marks the
            // rows buildPolygons reads.
            Db.sqlExec(
                @"CREATE TABLE LINES ( " +
                @"ID INT, ID_FIRST_NODE INT, ID_LAST_NODE INT, ID_FIRST_SEG INT, ID_LAST_SEG INT, TYP INT, LAYER INT, ISAREA INT, " +
                @"VTAGS TEXT COLLATE NOCASE, VATTR TEXT COLLATE NOCASE, " +
                @"EXTENT_Z1 INT, EXTENT_Z2 INT, MINLON REAL, MAXLON REAL, MINLAT REAL, MAXLAT REAL " +
                @");"
            );

            // RELATION links an ID to an element ID with a one-character REL kind. buildRelations
            // selects 'A' rows for polygons and 'L' rows for lines.
            Db.sqlExec(
                @"CREATE TABLE RELATION ( " +
                @"ID INT, ID_ELEM INT, REL CHAR(1) " +
                @");"
            );

            // buildRelations reads only rows with MEMBER_TYPE 'C' and a role of outer, inner or
            // empty.
            Db.sqlExec(
                @"CREATE TABLE RELATION_MEMBERS ( " +
                @"ID INT, MEMBER_TYPE CHAR(1), MEMBER_ID INT, MEMBER_ROLE VARCHAR(64) " +
                @");"
            );

            // Tag pairs are keyed by ID; setShapeAttributes looks them up by a shape's uid.
            Db.sqlExec(
                @"CREATE TABLE RELATION_TAGS ( " +
                @"ID INT, TAG_NAME VARCHAR(64), TAG_VALUE VARCHAR(254) " +
                @");"
            );

            #endregion Members
        }

        /// <summary>
        /// Advances the progress step and closes table slots 0 through 5 on Db, timing the calls
        /// through logBegin and logEnd. LoadOSMFile runs it after parsing and before any index is
        /// built.
        /// </summary>
        private void closeTables() {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            // Called right after parseOsmFile, this makes it step 4.
            __self.lastPos = __self.lastPos + 1;

            __self.logBegin( @"Close all tables" );
            Db.sqlTableClose( (int)(0) );
            Db.sqlTableClose( (int)(1) );
            Db.sqlTableClose( (int)(2) );
            Db.sqlTableClose( (int)(3) );
            Db.sqlTableClose( (int)(4) );
            Db.sqlTableClose( (int)(5) );
            __self.logEnd( 0 );

            #endregion Members
        }

        /// <summary>
        /// Indexes the ID column of BOUNDS, NODES and LINES, timing each build separately and
        /// resending progress after each. The later per-line queries filter LINES and NODES by ID.
        /// </summary>
        private void buildIndexes() {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            __self.lastPos = __self.lastPos + 1;

            __self.log( @"Build indexes" );
            // busyShakeEx resends the unchanged lastPos and maxPos. The viewer gets a call between
            // the long index builds without the step moving.
            __self.busyShakeEx();

            __self.logBegin( @"Indexing bounds" );
            Db.sqlExec( @"CREATE INDEX IDX_BOUNDS_ID ON BOUNDS (ID COLLATE NOCASE);" );
            __self.logEnd( 0 );

            __self.busyShakeEx();

            __self.logBegin( @"Indexing nodes" );
            Db.sqlExec( @"CREATE INDEX IDX_NODES_ID ON NODES (ID COLLATE NOCASE);" );
            __self.logEnd( 0 );

            __self.busyShakeEx();

            __self.logBegin( @"Indexing lines" );
            Db.sqlExec( @"CREATE INDEX IDX_LINES_ID ON LINES (ID COLLATE NOCASE);" );
            __self.logEnd( 0 );

            __self.busyShakeEx();

            #endregion Members
        }

        /// <summary>
        /// Indexes RELATION on ID_ELEM and on ID. The log labels count these as 1/3 and 2/3; the
        /// third part is indexRelationMembers, which LoadOSMFile calls later, after indexExtents.
        /// </summary>
        private void indexRelations() {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            __self.lastPos = __self.lastPos + 1;

            __self.log( @"Index relations" );

            __self.logBegin( @"Indexing Relation 1/3" );
            Db.sqlExec( @"CREATE INDEX IDX_RELATION1 ON RELATION ( ID_ELEM COLLATE NOCASE );" );
            __self.logEnd( 0 );

            __self.busyShakeEx();

            __self.logBegin( @"Indexing Relation 2/3" );
            Db.sqlExec( @"CREATE INDEX IDX_RELATION2 ON RELATION ( ID COLLATE NOCASE );" );
            __self.logEnd( 0 );

            __self.busyShakeEx();

            #endregion Members
        }

        /// <summary>
        /// Indexes RELATION_MEMBERS on ID, the column buildRelations filters members by, and on
        /// MEMBER_ID.
        /// </summary>
        private void indexRelationMembers() {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            __self.lastPos = __self.lastPos + 1;

            __self.log( @"Index members" );

            __self.logBegin( @"Indexing Relation 3a/3" );
            Db.sqlExec( @"CREATE INDEX IDX_RELMEMSA ON RELATION_MEMBERS ( ID COLLATE NOCASE );" );
            __self.logEnd( 0 );

            __self.busyShakeEx();

            __self.logBegin( @"Indexing Relation 3b/3" );
            Db.sqlExec( @"CREATE INDEX IDX_RELMEMSB ON RELATION_MEMBERS ( MEMBER_ID COLLATE NOCASE );" );
            __self.logEnd( 0 );

            __self.busyShakeEx();

            #endregion Members
        }

        /// <summary>
        /// Indexes RELATION_TAGS on ID, the key setShapeAttributes queries by, and on TAG_VALUE.
        /// </summary>
        private void indexTags() {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            __self.lastPos = __self.lastPos + 1;

            __self.log( @"Index tags" );

            __self.logBegin( @"Indexing Tags Rel 1/2" );
            Db.sqlExec( @"CREATE INDEX IDX_RELTAGSA ON RELATION_TAGS ( ID COLLATE NOCASE );" );
            __self.logEnd( 0 );

            __self.busyShakeEx();

            __self.logBegin( @"Indexing Tags Rel 2/2" );
            Db.sqlExec( @"CREATE INDEX IDX_RELTAGSB ON RELATION_TAGS ( TAG_VALUE COLLATE NOCASE );" );
            __self.logEnd( 0 );

            __self.busyShakeEx();

            #endregion Members
        }

        /// <summary>
        /// Builds composite indexes on the EXTENT_Z1/EXTENT_Z2 pairs of NODES and LINES and on the
        /// four box columns of BOUNDS, each followed by a progress resend.
        /// </summary>
        private void indexExtents() {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            __self.lastPos = __self.lastPos + 1;

            __self.log( @"Index other" );

            __self.logBegin( @"Indexing Node extent" );
            Db.sqlExec( @"CREATE INDEX IDX_NODEEXT ON NODES ( EXTENT_Z1 COLLATE NOCASE, EXTENT_Z2 COLLATE NOCASE );" );
            __self.logEnd( 0 );

            __self.busyShakeEx();

            __self.logBegin( @"Indexing Line extent" );
            Db.sqlExec( @"CREATE INDEX IDX_LINEEXT ON LINES ( EXTENT_Z1 COLLATE NOCASE, EXTENT_Z2 COLLATE NOCASE );" );
            __self.logEnd( 0 );

            __self.busyShakeEx();

            __self.logBegin( @"Indexing Bound extent" );
            Db.sqlExec( @"CREATE INDEX IDX_BNDEXT ON BOUNDS ( MINLON COLLATE NOCASE, MAXLON COLLATE NOCASE, MINLAT COLLATE NOCASE, MAXLAT COLLATE NOCASE );" );
            __self.logEnd( 0 );

            __self.busyShakeEx();

            #endregion Members
        }

        /// <summary>
        /// Walks every line in ID order, letting computeLineExtent write each line's extent and
        /// geometry, all inside one global update transaction. Cursor 1 is opened for the node
        /// query computeLineExtent runs on slot 1. The inner finally closes the line query, the
        /// cursor, and the table slot left open by the last computeLineExtent call. The outer
        /// finally commits even when a line fails, so work done before the failure is committed.
        /// </summary>
        private void computeExtents() {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            __self.lastPos = __self.lastPos + 1;

            __self.log( @"Extents computing" );

            long _counter;
            int _id;
            int _typ;

            _counter = 0;

            Db.sqlTransactGlobalUpdateStart();

            try {
                Db.sqlQueryOpen( @"SELECT ID, TYP FROM LINES ORDER BY ID COLLATE NOCASE;", (int)(0) );
                Db.cursorOpen( (int)(1) );

                // Table slot 0 is closed before the loop; each computeLineExtent call then opens
                // it for writing LINES.
                Db.sqlTableClose( (int)(0) );

                __self.logBegin( @"Lines extent" );
                try {
                    while ( true ) {
                        if ( Db.sqlQueryEof( (int)(0) ) ) {
                            break;
                        }

                        // ID and TYP are read by their position in the SELECT, 0 and 1. TYP
                        // decides arc or polygon geometry in computeLineExtent.
                        _id = (int)__Global.VarToInt32( Db.sqlQueryGetFieldById( (int)(0), (int)(0) ) );
                        _typ = (int)__Global.VarToInt32( Db.sqlQueryGetFieldById( (int)(1), (int)(0) ) );

                        __self.computeLineExtent(
                            _id, _typ
                        );

                        _counter += 1;
                        if ( ( _counter % 1000 ) == 0 ) {
                            __self.busyShakeEx();
                        }

                        Db.sqlQueryMoveNext( (int)(0) );
                    }
                } finally {
                    Db.sqlQueryClose( (int)(0) );
                    Db.cursorClose( (int)(1) );
                    Db.sqlTableClose( (int)(0) );
                    __self.logEnd( 0 );
                }


                __self.busyShakeEx();
            } finally {
                Db.sqlTransactGlobalUpdateCommit();
            }

            __self.busyShakeEx();

            #endregion Members
        }

        /// <summary>
        /// Builds geometry for one line from the coordinates of its first and last nodes and writes
        /// it back to LINES through table slot 0. The node query matches NODES rows whose ID equals
        /// either end node ID, so with one row per node ID it yields at most two points. The stored
        /// box is their bounding box: nodes at (10, 50) and (12, 48) give MINLON 10, MAXLON 12,
        /// MINLAT 48, MAXLAT 50. TYP 0 produces an arc; any other value produces a polygon.
        /// </summary>
        private void computeLineExtent(
              long  _id,
              int  _typ
        ) {
            #region Body

            object obj = null;
            // LINES is opened for writing on table slot 0; computeExtents closes that slot after
            // its loop.
            Db.sqlTableOpenWrite( (int)(0), "LINES" );

            // The node query runs on slot 1, so the caller's line query on slot 0 keeps its
            // current row.
            Db.sqlQueryOpen(
                @"SELECT f.LON_X, f.LAT_Y " +
                @"FROM LINES l JOIN NODES f ON f.ID IN ( l.ID_FIRST_NODE, l.ID_LAST_NODE ) " +
                @"WHERE l.ID = " + LorlaRel.RTL.__Global.IntToStr( _id ) + @" COLLATE NOCASE" +
                @";",
                (int)(1)
            );

            double _x, _y;

            DRAROVEL_Shape _shp;

            if ( _typ == 0 ) {
                _shp = new DRAROVEL_ShapeArc();
            } else {
                _shp = new DRAROVEL_ShapePolygon();
            }

            try {
                _shp.Lock( DRAROVEL_Lock.gisLockInternal );

                // A single part is added; each node row returned adds one point to it.
                _shp.AddPart();
                while ( true ) {
                    if ( Db.sqlQueryEof( (int)(1) ) ) {
                        break;
                    }

                    _x = __Global.VarToDouble( Db.sqlQueryGetFieldById( (int)(0), (int)(1) ) );
                    _y = __Global.VarToDouble( Db.sqlQueryGetFieldById( (int)(1), (int)(1) ) );

                    _shp.AddPoint( __Global.GisPoint( _x, _y ) );

                    Db.sqlQueryMoveNext( (int)(1) );
                }
                Db.sqlQueryClose( (int)(1) );

                _shp.Unlock();

                // The exported variant becomes THE_GEOM, and the four box fields come from the
                // shape's Extent after all points are in.
                _shp.ExportToVAR( ref obj );

                Db.sqlTableSetField( (int)(0), "ID", _id, (int)(-1) );
                Db.sqlTableSetField( (int)(0), "MINLON", _shp.Extent.XMin, (int)(-1) );
                Db.sqlTableSetField( (int)(0), "MAXLON", _shp.Extent.XMax, (int)(-1) );
                Db.sqlTableSetField( (int)(0), "MINLAT", _shp.Extent.YMin, (int)(-1) );
                Db.sqlTableSetField( (int)(0), "MAXLAT", _shp.Extent.YMax, (int)(-1) );

                Db.sqlTableSetGeometry( (int)(0), "THE_GEOM", obj, null );
            } finally {
                {
                    object obj_ = (object)(_shp);
                    __Global.FreeObject( ref obj_ );
                    _shp = (DRAROVEL_Shape)(obj_);
                }
            }

            // The post sits after the finally, so it is reached only if building the shape and
            // setting its fields did not throw.
            Db.sqlTablePost( (int)(0) );

            #endregion Body
        }

        /// <summary>
        /// Persists layer settings after writing. If the layer has a config file object, its
        /// parameter list is saved into that file and the file saved; otherwise the layer writes
        /// its own config.
        /// </summary>
        private void saveLayerConfig(
              DRAROVEL_LayerVector  _layer
        ) {
            #region Members

            if ( _layer.ConfigFile != null ) {
                _layer.ParamsList.SaveToIni( _layer.ConfigFile );
                _layer.ConfigFile.Save();
            } else {
                _layer.WriteConfig();
            }
            #endregion Members
        }

        /// <summary>
        /// Stores _uid in the uid field, then copies the tags of RELATION_TAGS rows with that ID
        /// into the shape. Keys and values are trimmed, and pairs with an empty value are skipped.
        /// A key that names a layer field is written to that field. Any other key is appended to
        /// TAGS as key=value; unless that exact text is already present. The query runs on slot 1,
        /// so callers must not have another query open on that slot.
        /// </summary>
        private void setShapeAttributes(
              DRAROVEL_Shape  _shp,
              long  _uid
        ) {
            #region Body

            _shp.SetField( "uid", _uid );

            Db.sqlQueryOpen(
                @"SELECT TAG_NAME, TAG_VALUE FROM RELATION_TAGS WHERE ID = " +
                LorlaRel.RTL.__Global.IntToStr( _uid ),
                (int)(1)
            );

            try {
                string _key, _value;
                string _tags;

                // TAGS is read once at the start and grown locally; each addition is written back
                // to the shape right away.
                _tags = __Global.VarToString( _shp.GetField( "TAGS" ) );

                while ( true ) {
                    if ( Db.sqlQueryEof( (int)(1) ) ) {
                        break;
                    }

                    _key = LorlaRel.RTL.__Global.Trim(
                        __Global.VarToString( Db.sqlQueryGetFieldById( (int)(0), (int)(1) ) )
                    );
                    _value = LorlaRel.RTL.__Global.Trim(
                        __Global.VarToString( Db.sqlQueryGetFieldById( (int)(1), (int)(1) ) )
                    );

                    if ( !__Global.IsStringEmpty( _value ) ) {
                        string _s;

                        int _fld = (int)(_shp.Layer.FindField( _key ));
                        if ( _fld == -1 ) {
                            // For key "name" and value "Main St" with no matching field this gives
                            // "name=Main St;". A TAGS value that already contains that text gets
                            // nothing added.
                            _s = _key + @"=" + _value + @";";

                            // Pos returns a value below StringFirst when the text is not found,
                            // which is the case that appends the pair.
                            if ( LorlaRel.RTL.__Global.Pos( _s, _tags ) < __Global.StringFirst() ) {
                                _tags = _tags + _s;
                                _shp.SetField( @"TAGS", _tags );
                            }

                            // NewWidth 250 is set on the layer's last field, whichever field that
                            // is. This happens for every unmatched key, including pairs that were
                            // already in TAGS.
                            _shp.Layer.FieldInfo( _shp.Layer.Fields.Count - 1 ).NewWidth = 250;
                        } else {
                            _shp.SetField( _key, _value );

                            // For a matched field, a pending NewWidth that differs from the
                            // current Width is set back to Width.
                            if ( _shp.Layer.FieldInfo( (int)( _fld ) ).NewWidth != 
                                 _shp.Layer.FieldInfo( (int)( _fld ) ).Width ) {
                                _shp.Layer.FieldInfo( (int)( _fld ) ).NewWidth = _shp.Layer.FieldInfo( (int)( _fld ) ).Width;
                            }
                        }
                    }

                    Db.sqlQueryMoveNext( (int)(1) );
                }
            } finally {
                Db.sqlQueryClose( (int)(1) );
            }

            #endregion Members
        }

        /// <summary>
        /// Writes one point shape per NODES row into _layer through a direct-write helper built as
        /// a 2D point layer over the layer's path and extent. Each point takes LON_X/LAT_Y as x/y,
        /// and its tags come through setShapeAttributes keyed by the node ID. The total comes from
        /// getElementsCount before the node query opens, because that helper opens and closes slot
        /// 0 itself. The layer config is saved only after the helper has been closed and writing
        /// did not throw.
        /// </summary>
        protected internal void buildPoints(
              DRAROVEL_LayerVector  _layer
        ) {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            __self.log( @"Writing nodes" );

            DRAROVEL_LayerVectorDirectWriteHelper _dwh;

            DRAROVEL_Shape _shp;
            long _id;
            long _cnt;
            long _lct;
            object obj;

            _dwh = new DRAROVEL_LayerVectorDirectWriteHelper( _layer );
            try {
                // The styler configures the layer before the helper's Build is called on it.
                T_OsmStyler.SetPointLayer( _layer );

                _dwh.Build(
                    _layer.Path, _layer.Extent, DRAROVEL_ShapeType.gisShapeTypePoint, DRAROVEL_DimensionType.gisDimensionType2D
                );

                _lct = __self.getElementsCount( @"SELECT count(*) FROM NODES;" );

                // Cursor 1 is opened for the tag queries that setShapeAttributes runs on slot 1
                // inside the loop.
                Db.cursorOpen( (int)(1) );
                Db.sqlQueryOpen( @"SELECT ID, LON_X, LAT_Y FROM NODES;", (int)(0) );

                try {
                    _cnt = 0;
                    while ( true ) {
                        if ( Db.sqlQueryEof( (int)(0) ) ) {
                            break;
                        }

                        _shp = new DRAROVEL_ShapePoint();
                        try {
                            _shp.Layer = _layer;
                            // Reset clears the new shape after it is attached to the layer. The
                            // lock spans only the point insertion, and attributes are set after
                            // unlocking.
                            _shp.Reset();
                            _shp.Lock( DRAROVEL_Lock.gisLockInternal );
                            _shp.AddPart();

                            _shp.AddPoint(
                                __Global.GisPoint( (double)(__Global.VarToDouble( Db.sqlQueryGetFieldById( (int)(1), (int)(0) ) )), (double)(__Global.VarToDouble( Db.sqlQueryGetFieldById( (int)(2), (int)(0) ) )) )
                            );

                            _shp.Unlock();

                            // Node IDs are read as 64-bit values here, while the line and relation
                            // writers read theirs as 32-bit.
                            _id = __Global.VarToInt64( Db.sqlQueryGetFieldById( (int)(0), (int)(0) ) );
                            __self.setShapeAttributes(
                                _shp, _id
                            );

                            _dwh.AddShape( _shp );

                            Db.sqlQueryMoveNext( (int)(0) );
                        } finally {
                            obj = (object)(_shp);
                            __Global.FreeObject( ref obj );
                            _shp = (DRAROVEL_Shape)(obj);
                        }

                        _cnt += 1;

                        // Progress goes out every 1000 points with the NODES count as the end. At
                        // 3000 of 12000 nodes, busyShake(3000, 12000) stores both values in
                        // lastPos and maxPos.
                        if ( ( _cnt % 1000 ) == 0 ) {
                            __self.busyShake( (int)( _cnt ), (int)( _lct ) );
                        }
                    }
                }

                finally {
                    Db.sqlQueryClose( (int)(0) );
                    Db.cursorClose( (int)(1) );
                }


            } finally {
                _dwh.Close();

                {
                    object obj_ = (object)(_dwh);
                    __Global.FreeObject( ref obj_ );
                    _dwh = (DRAROVEL_LayerVectorDirectWriteHelper)(obj_);
                }
            }

            __self.saveLayerConfig(
                _layer
            );

            #endregion Body
        }

        /// <summary>
        /// Writes LINES rows into _layer as 2D arcs, then adds shapes assembled from 'L' relations
        /// through buildRelations, using the same helper before it is closed. The inner joins to
        /// NODES on the first and last node drop any line whose end node has no NODES row. The
        /// shape geometry comes from the row's LWKB geometry field. Rows where that value is empty
        /// or null are skipped but still counted for progress.
        /// </summary>
        protected internal void buildLines(
              DRAROVEL_LayerVector  _layer
        ) {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            __self.log( @"Writing lines" );

            DRAROVEL_LayerVectorDirectWriteHelper _dwh;

            DRAROVEL_Shape _shp;
            long _id;
            long _cnt;
            long _lct;
            object obj;

            _dwh = new DRAROVEL_LayerVectorDirectWriteHelper( _layer );
            try {
                T_OsmStyler.SetLineLayer( _layer );

                _dwh.Build(
                    _layer.Path, _layer.Extent, DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionType2D
                );

                _lct = __self.getElementsCount( @"SELECT count(*) FROM LINES;" );

                Db.cursorOpen( (int)(1) );
                Db.sqlQueryOpen( 
                    @"SELECT l.ID, f.LON_X, f.LAT_Y, t.LON_X, t.Lat_Y " +
                    @"FROM LINES l JOIN NODES f ON l.ID_FIRST_NODE = f.ID JOIN NODES t ON l.ID_LAST_NODE = t.ID " +
                    @"ORDER BY l.ID;",
                    (int)(0)
                );

                try {
                    _cnt = 0;
                    while ( true ) {
                        if ( Db.sqlQueryEof( (int)(0) ) ) {
                            break;
                        }

                        obj = Db.sqlQueryGetGeomVAR( @"LWKB", @"", (int)(0), false );
                        // The test is true only when obj is neither empty nor null. An empty value
                        // makes the inner conditional true, a non-empty value makes it the null
                        // check, and the outer ! inverts the result.
                        if ( !( !LorlaRel.RTL.__Global.VarIsEmpty( obj ) ? LorlaRel.RTL.__Global.VarIsNull( obj ) : true ) ) {
                            _shp = new DRAROVEL_ShapeArc();
                            try {
                                _shp.Layer = _layer;
                                _shp.Reset();

                                _shp.Lock( DRAROVEL_Lock.gisLockInternal );

                                _shp.AddPart();

                                // ImportFromVAR fills the arc from the fetched geometry after one
                                // part has been added.
                                _shp.ImportFromVAR( ref obj );

                                _shp.Unlock();

                                _id = __Global.VarToInt32( Db.sqlQueryGetFieldById( (int)(0), (int)(0) ) );
                                __self.setShapeAttributes(
                                    _shp, _id
                                );

                                _dwh.AddShape( _shp );
                            } finally {
                                obj = (object)(_shp);
                                __Global.FreeObject( ref obj );
                                _shp = (DRAROVEL_Shape)(obj);
                            }
                        }

                        Db.sqlQueryMoveNext( (int)(0) );

                        _cnt += 1;

                        if ( ( _cnt % 1000 ) == 0 ) {
                            __self.busyShake( (int)( _cnt ), (int)( _lct ) );
                        }
                    }
                }

                finally {
                    Db.sqlQueryClose( (int)(0) );
                    Db.cursorClose( (int)(1) );
                }


                // Relation shapes are written into the same helper while it is still open, before
                // the finally closes it.
                __self.buildRelations(
                    _dwh, false
                );

            } finally {
                _dwh.Close();

                {
                    object obj_ = (object)(_dwh);
                    __Global.FreeObject( ref obj_ );
                    _dwh = (DRAROVEL_LayerVectorDirectWriteHelper)(obj_);
                }
            }

            __self.saveLayerConfig(
                _layer
            );

            #endregion Body
        }

        /// <summary>
        /// Writes LINES rows flagged ISAREA = 1 into _layer as 2D polygons, then adds shapes from
        /// 'A' relations through the same helper. Its query selects only ID, and unlike buildLines
        /// no part is added before ImportFromVAR. Geometry again comes from the LWKB field of the
        /// current row, and empty or null values are skipped but counted.
        /// </summary>
        protected internal void buildPolygons(
              DRAROVEL_LayerVector  _layer
        ) {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            __self.log( @"Writing polygons" );

            DRAROVEL_LayerVectorDirectWriteHelper _dwh;

            DRAROVEL_Shape _shp;
            long _id;
            long _cnt;
            long _lct;
            object obj;

            _dwh = new DRAROVEL_LayerVectorDirectWriteHelper( _layer );
            try {
                T_OsmStyler.SetPolygonLayer( _layer );
                _dwh.Build(
                    _layer.Path, _layer.Extent, DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_DimensionType.gisDimensionType2D
                );

                // The progress end counts only area lines. It is taken before the main query opens
                // slot 0, which getElementsCount also uses.
                _lct = __self.getElementsCount( @"SELECT count(*) FROM LINES WHERE ISAREA=1;" );

                Db.cursorOpen( (int)(1) );
                Db.sqlQueryOpen( @"SELECT ID FROM LINES WHERE ISAREA = 1 ORDER BY ID;", (int)(0) );

                try {
                    _cnt = 0;
                    while ( true ) {
                        if ( Db.sqlQueryEof( (int)(0) ) ) {
                            break;
                        }

                        obj = Db.sqlQueryGetGeomVAR( @"LWKB", @"", (int)(0), false );
                        if ( !( !LorlaRel.RTL.__Global.VarIsEmpty( obj ) ? LorlaRel.RTL.__Global.VarIsNull( obj ) : true ) ) {
                            _shp = new DRAROVEL_ShapePolygon();
                            try {
                                _shp.Layer = _layer;
                                _shp.Reset();

                                _shp.Lock( DRAROVEL_Lock.gisLockInternal );

                                _shp.ImportFromVAR( ref obj );

                                _shp.Unlock();

                                _id = __Global.VarToInt32( Db.sqlQueryGetFieldById( (int)(0), (int)(0) ) );
                                __self.setShapeAttributes(
                                    _shp, _id
                                );

                                _dwh.AddShape( _shp );
                            } finally {
                                obj = (object)(_shp);
                                __Global.FreeObject( ref obj );
                                _shp = (DRAROVEL_Shape)(obj);
                            }
                        }

                        Db.sqlQueryMoveNext( (int)(0) );

                        _cnt += 1;
                        if ( ( _cnt % 1000 ) == 0 ) {
                            __self.busyShake( (int)( _cnt ), (int)( _lct ) );
                        }
                    }
                }

                finally {
                    Db.sqlQueryClose( (int)(0) );
                    Db.cursorClose( (int)(1) );
                }


                __self.buildRelations(
                    _dwh, true
                );

            } finally {
                _dwh.Close();

                {
                    object obj_ = (object)(_dwh);
                    __Global.FreeObject( ref obj_ );
                    _dwh = (DRAROVEL_LayerVectorDirectWriteHelper)(obj_);
                }
            }

            __self.saveLayerConfig(
                _layer
            );

            #endregion Body
        }

        /// <summary>
        /// Builds one shape per relation of the requested kind and adds each non-empty result to
        /// the helper: polygons for 'A' rows when _poly is true, arcs for 'L' rows otherwise. For
        /// each relation it loads members of type 'C' with role outer, inner or empty. Each
        /// member's LWKB geometry is imported into a temporary arc carrying the member ID. Every
        /// part of every member is then copied into the relation shape as its own part. Member tags
        /// are applied first and the relation's own tags last.
        /// </summary>
        protected internal void buildRelations(
              DRAROVEL_LayerVectorDirectWriteHelper  _dwh,
              bool  _poly
        ) {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            __self.log( @"Writing relations" );

            Db.cursorOpen( (int)(1) );

            if ( _poly ) {
                Db.sqlQueryOpen(
                    @"SELECT * FROM RELATION WHERE REL = 'A' ORDER BY ID;",
                    (int)(0)
                );
            } else {
                Db.sqlQueryOpen(
                    @"SELECT * FROM RELATION WHERE REL = 'L' ORDER BY ID;",
                    (int)(0)
                );
            }

            DRAROVEL_Shape _shp, _shp2, _shp3;
            long _id;
            long _eid;
            object obj;
            DRAROVEL_ObjectList _lst;
            int _pt;
            int _prt;
            int _pns;

            long _cnt;

            _cnt = 0;

            while ( true ) {
                if ( Db.sqlQueryEof( (int)(0) ) ) {
                    break;
                }

                // The relation ID is the first column of SELECT * on RELATION, read as a 32-bit
                // integer.
                _id = (int)__Global.VarToInt32( Db.sqlQueryGetFieldById( (int)(0), (int)(0) ) );

                if ( _poly ) {
                    _shp = new DRAROVEL_ShapePolygon();
                } else {
                    _shp = new DRAROVEL_ShapeArc();
                }
                try {
                    _shp.Layer = _dwh.Layer;
                    _shp.Lock( DRAROVEL_Lock.gisLockInternal );
                    _shp.Reset( );

                    // The member query runs on slot 1, so the relation loop on slot 0 keeps its
                    // row.
                    Db.sqlQueryOpen(
                        @"SELECT  * FROM RELATION_MEMBERS " +
                            @"WHERE ID = " + LorlaRel.RTL.__Global.IntToStr( _id ) + @" AND MEMBER_TYPE = 'C' " +
                            @"AND MEMBER_ROLE IN ('outer','inner','' ) " +  
                            @"COLLATE NOCASE ORDER BY ID;",
                        (int)(1)
                    );

                    _lst = new DRAROVEL_ObjectList();
                    try {
                        while ( true ) {
                            if ( Db.sqlQueryEof( (int)(1) ) ) {
                                break;
                            }

                            obj = Db.sqlQueryGetGeomVAR( @"LWKB", @"", (int)(1), false );
                            // MEMBER_ID is read by name. It is passed to the temporary arc, whose
                            // Uid later selects that member's tags.
                            _eid = __Global.VarToInt32( Db.sqlQueryGetField( @"MEMBER_ID", (int)(1) ) );

                            if ( !( !LorlaRel.RTL.__Global.VarIsEmpty( obj ) ? LorlaRel.RTL.__Global.VarIsNull( obj ) : true ) ) {

                                // _eid goes into the arc here, and _shp3.Uid is what the tag
                                // lookup uses for this member.
                                _shp2 = new DRAROVEL_ShapeArc( null, null, false, (int)( _eid ), null,
                                    DRAROVEL_DimensionType.gisDimensionType2D );
                                _shp2.ImportFromVAR( ref obj );

                                // A member whose imported geometry is empty is dropped here, so it
                                // adds neither parts nor tags.
                                if ( !_shp2.IsEmpty ) {
                                    _lst.Add( _shp2 );
                                }
                            }

                            Db.sqlQueryMoveNext( (int)(1) );
                        }
                        Db.sqlQueryClose( (int)(1) );

                        // The member query on slot 1 is already closed here, which the
                        // setShapeAttributes calls in this loop need. A member with two parts of 4
                        // and 6 points adds two parts totalling 10 points, copied point by point
                        // in 3D.
                        for ( _pt = 0; _pt <= _lst.Count - 1; _pt++ ) {
                            _shp3 = _lst[ _pt ] as DRAROVEL_Shape;
                            _shp3.Lock( DRAROVEL_Lock.gisLockProjection );
                            if ( !_shp3.IsEmpty ) {
                                for ( _prt = 0; _prt <= _shp3.GetNumParts() - 1; _prt++ ) {
                                    _shp.AddPart();

                                    for ( _pns = 0; _pns <= _shp3.GetPartSize( _prt ) - 1; _pns++ ) {
                                        _shp.AddPointUnconditional3D( _shp3.GetPoint3D( _prt, _pns ) );
                                    }
                                }

                                // Member tags go onto the relation shape under the member's uid.
                                // The uid field therefore takes each member ID in turn until the
                                // relation's own call sets it to the relation ID.
                                __self.setShapeAttributes(
                                    _shp, _shp3.Uid
                                );
                            }
                            _shp3.Unlock();
                        }
                    } finally {
                        obj = (object)(_lst);
                        __Global.FreeObject( ref obj );
                        _lst = (DRAROVEL_ObjectList)(obj);
                    }

                    _shp.Unlock();

                    // This runs after all members, so the stored uid is the relation ID and its
                    // tag values land last in matched fields. TAGS pairs accumulate across members
                    // and relation.
                    __self.setShapeAttributes(
                        _shp, _id
                    );

                    // A relation without any usable member geometry produces an empty shape, which
                    // is not written.
                    if ( !_shp.IsEmpty ) {
                        _dwh.AddShape( _shp );
                    }
                } finally {
                    obj = (object)(_shp);
                    __Global.FreeObject( ref obj );
                    _shp = (DRAROVEL_Shape)(obj);
                }

                _cnt += 1;
                // Every 1000 relations the current progress values are resent unchanged.
                if ( ( _cnt % 1000 ) == 0 ) {
                    __self.busyShakeEx();
                }

                Db.sqlQueryMoveNext( (int)(0) );
            }

            Db.sqlQueryClose( (int)(0) );
            Db.cursorClose( (int)(1) );

            #endregion Body
        }

        /// <summary>
        /// Stores the position and end in lastPos and maxPos so busyShakeEx can resend them, then
        /// forwards both to the viewer if there is one. Both arrive as int, so the callers' long
        /// counts are narrowed. The abort flag is a local that starts false and is not read after
        /// the call.
        /// </summary>
        protected internal void busyShake(
              int  _pos,
              int  _end
        ) {
            #region Members

            bool _abort = false;
            this.lastPos = _pos;
            this.maxPos = _end;
            if ( ( vwr != null ) ) {
                vwr.BusyShake( null, (int)( _pos ), (int)( _end ), ref _abort );
            }
            #endregion Members
        }

        /// <summary>
        /// Resends lastPos and maxPos unchanged. Before any busyShake call, maxPos holds its
        /// default of 0.
        /// </summary>
        protected internal void busyShakeEx() {
            #region Members

            bool _abort = false;
            if ( ( vwr != null ) ) {
                vwr.BusyShake( null, (int)( lastPos ), (int)( maxPos ), ref _abort );
            }
            #endregion Members
        }

        /// <summary>
        /// Sends one line to logEvent when it is set; otherwise the text is dropped.
        /// </summary>
        protected internal void log(
              string  _txt
        ) {
            #region Members

            if ( logEvent != null ) {
                logEvent( _txt );
            }
            #endregion Members
        }

        /// <summary>
        /// Stores and emits the text, then restarts the stopwatch, so the time logEnd reports
        /// covers only the work between the two calls.
        /// </summary>
        protected internal void logBegin(
              string  _txt
        ) {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            logText = _txt;
            if ( logEvent != null ) {
                logEvent( logText );
            }

            __self.startStopwatch(
            );
            #endregion Body
        }

        /// <summary>
        /// Emits the elapsed time as a follow-up line. After 2.5 seconds, logEnd(500) gives " 500
        /// [2.5 sec]" and logEnd(0) gives " [2.5 sec". Every call in this class passes 0.
        /// </summary>
        protected internal void logEnd(
              long  _count
        ) {
            #region Members

            T_OsmProvider __self = this;

            #endregion Members

            #region Body

            if ( _count > 0 ) {
                logText = LorlaRel.RTL.__Global.Format(
                    @" %d [%s]", new object[] { _count, __self.getElapsedTime() } );
            } else {
                logText = @" [" + __self.getElapsedTime();
            }

            if ( logEvent != null ) {
                logEvent( logText );
            }
            #endregion Body
        }

        /// <summary>
        /// Stores the current tick count; getElapsedTime divides the difference by 1000 to report
        /// seconds.
        /// </summary>
        protected internal void startStopwatch() {
            #region Members

            elapsed = (long)(LorlaRel.RTL.__Global.GetTickCount( ) );
            #endregion Members
        }

        /// <summary>
        /// Subtracts the stored tick count from the current one as unsigned values and divides by
        /// 1000. A start of 5000 and a current value of 7500 give 2.5, returned with " sec"
        /// appended, in FloatToStr's formatting.
        /// </summary>
        protected internal string getElapsedTime() {
            #region Members

            string result;

            result = LorlaRel.RTL.__Global.FloatToStr(
                (double)((ulong)(LorlaRel.RTL.__Global.GetTickCount( )) - (ulong)(elapsed)) / 1000
                ) + @" sec";
            return result;

            #endregion Members
        }

        /// <summary>
        /// Runs _sql on query slot 0 and returns the first column of the first row as an integer,
        /// so the statement must put the count in that column. The query is closed in the finally,
        /// which is why callers take the count before opening their own slot-0 query.
        /// </summary>
        protected internal long getElementsCount(
              string  _sql
        ) {
            #region Members

            long result;
            #endregion Members

            #region Body

            Db.sqlQueryOpen( _sql, (int)(0) );
            try {
                result = __Global.VarToInt32( Db.sqlQueryGetFieldById( (int)(0), (int)(0) ) );
                return result;
            } finally {
                Db.sqlQueryClose( (int)(0) );
            }

            #endregion Members
        }

        /// <summary>
        /// Frees the database object, then lets the base class finish destruction.
        /// </summary>
        protected override void doDestroy(
        ) {
            #region Members
            #endregion Members

            #region Body

            object obj = (object)(Db);
            __Global.FreeObject( ref obj );
            Db = (DRAROVEL_DbSqlite)(obj);

            base.doDestroy( );
            #endregion Body
        }

        /// <summary>
        /// Takes the OSM file path, an optional viewer for progress, and a log callback. _viewer is
        /// cast directly: a non-null value of another type throws InvalidCastException, while null
        /// turns progress reporting off. The database object is created and initialized but not
        /// connected; OpenDatabase or LoadOSMFile connects it.
        /// </summary>
        public T_OsmProvider(
              string  _path,
              object  _viewer,
              LorlaRel.RTL.TGetStrProc  _logEvent
        ) {
            #region Constructor body

            vwr = (DRAROVEL_Viewer)(_viewer);

            DbPath = __Global.GetFilePath( _path ) + __Global.GetFileName( _path ) + @".ddb";

            FilePath = _path;
            logEvent = _logEvent;

            Db = new DRAROVEL_DbSqlite( );
            Db.InitializeProvider(  );

            // 65001 is the Windows code page number for UTF-8.
            Db.iOutCodePage = 65001;

            #endregion Constructor body
        }

        /// <summary>
        /// Returns false without connecting when the .ddb file is missing; otherwise connects with
        /// the settings from connectDatabase and returns true. The tables inside are not checked.
        /// </summary>
        public bool OpenDatabase() {
            #region Members

            T_OsmProvider __self = this;
            bool result;
            #endregion Members

            #region Body

            result = false;
            if ( !__Global.SafeFileExists( DbPath ) ) {
                return result;
            }

            __self.connectDatabase();
            result = true;

            return result;
            #endregion Body
        }

        /// <summary>
        /// Disconnects and always returns true. LoadOSMFile calls it first so the import starts on
        /// a fresh connection.
        /// </summary>
        public bool CloseDatabase() {
            #region Members

            bool result;
            #endregion Members

            #region Body

            Db.sqlDisconnect();
            result = true;

            return result;
            #endregion Body
        }

        /// <summary>
        /// Reports true without examining the database.
        /// </summary>
        public bool IsDatabaseValid() {
            #region Members

            bool result;
            #endregion Members

            #region Body

            result = true;
            return result;
            #endregion Body
        }

        /// <summary>
        /// Runs the full import and returns true, or lets the first failing step's exception
        /// propagate. Tables are created before parsing, indexes are built after the bulk insert,
        /// and computeExtents runs last, after the ID indexes exist. After each step busyShake
        /// reports lastPos against an end of 14. The steps bring lastPos to 10, then the final call
        /// reports 14 of 14. The viewer's busy state is released in the finally whether or not a
        /// step failed.
        /// </summary>
        public bool LoadOSMFile() {
            #region Members

            T_OsmProvider __self = this;
            bool result = false;
            #endregion Members

            #region Body

            if ( vwr != null ) {
                // The busy message is the resource text formatted with FilePath.
                vwr.BusyPrepare( null, LorlaRel.RTL.__Global.Format(
                        __Global._rsrc( ref __Global.GIS_RS_BUSY_DATA_LOAD ),
                        new object[] { FilePath }
                ) );
            }

            try {
                // Any existing connection is dropped first; connectDatabase then opens DbPath
                // again.
                __self.CloseDatabase(  );

                __self.connectDatabase(  );
                __self.busyShake( (int)( __self.lastPos ), (int)( 14 ) );

                __self.createTables(  );
                __self.busyShake( (int)( __self.lastPos ), (int)( 14 ) );

                __self.parseOsmFile(  );
                __self.busyShake( (int)( __self.lastPos ), (int)( 14 ) );

                __self.closeTables(  );
                __self.busyShake( (int)( __self.lastPos ), (int)( 14 ) );

                __self.buildIndexes(  );
                __self.busyShake( (int)( __self.lastPos ), (int)( 14 ) );

                __self.indexTags(  );
                __self.busyShake( (int)( __self.lastPos ), (int)( 14 ) );

                __self.indexRelations(  );
                __self.busyShake( (int)( __self.lastPos ), (int)( 14 ) );

                __self.indexExtents(  );
                __self.busyShake( (int)( __self.lastPos ), (int)( 14 ) );

                __self.indexRelationMembers( );
                __self.busyShake( (int)( __self.lastPos ), (int)( 14 ) );

                __self.computeExtents( );
                __self.busyShake( (int)( __self.lastPos ), (int)( 14 ) );

                __self.log( @"Finished preparing database" );

                __self.busyShake( 14, 14 );

                result = true;

                return result;
            } finally {
                if ( vwr != null ) {
                    vwr.BusyRelease( null );
                }
            }
            #endregion Body
        }
    }
}
