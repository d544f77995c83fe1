/*
 * Stores a vector layer's shapes and attributes in a relational database reached through oGisDb,
 * together with a master table of per-layer metadata, a spatial-reference table and a per-layer
 * grid index table. Connecting resolves the table and dataset names, probes the metadata to choose
 * the geometry and UID columns and the isNewVersion scheme, then fills the numbered command list
 * that getCmd reads. setUp reads the master row to set shape type, offsets, extent and grid
 * parameters. Cursors open SQL queries, optionally narrowed through grid cells in the index table,
 * and turn rows into shapes through the abstract sqlQueryGetGeometry. Writes go through
 * macroShapeUpdate inside macroUpdateStart/macroUpdateEnd, and Build, ImportLayer, MergeLayer and
 * SaveData run the create, alter, write and master-update steps in that order.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

using LorlaRel.RTL;

namespace LorlaRel.NDK
{
  /// <summary>
  /// Abstract ODBC SQL layer class.
  /// </summary>
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  public abstract class DRAROVEL_LayerSqlPgdbAbstract : DRAROVEL_LayerVectorSqlAbstract
  {
    /// <summary>
    /// Registration MetaClass object.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class MetaClass : DRAROVEL_LayerVectorSqlAbstract.MetaClass
    {
        /// <summary>
        /// Single registration object, created when the type is initialised; Instance and
        /// GetMetaClass both return this same object.
        /// </summary>
        internal static readonly DRAROVEL_LayerSqlPgdbAbstract.MetaClass fInstance = new DRAROVEL_LayerSqlPgdbAbstract.MetaClass();
        /// <summary>
        /// Instance object (Singleton)
        /// </summary>
        new public static DRAROVEL_LayerSqlPgdbAbstract.MetaClass Instance
        {
            // Returns the shared fInstance rather than creating a new MetaClass, so every caller
            // sees one registration object.
            get { return DRAROVEL_LayerSqlPgdbAbstract.MetaClass.fInstance; }
        }

        /// <summary>
        /// Actual class type.
        /// </summary>
        public override Type ActualType
        {
            // Reports the abstract layer type itself; concrete dialect layers register their own
            // MetaClass.
            get { return typeof(DRAROVEL_LayerSqlPgdbAbstract); }
        }
        /// <summary>
        /// Create a class instance.
        /// </summary>
        /// <returns>
        /// New class instance.
        /// </returns>
        public override object @new( )
        { 
            // Throws on every call, because an abstract class has no instance that could be
            // returned.
            throw new Exception();
        }

    }//<--- MetaClass

     /// <summary>
     /// Sql cursor type.
     /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct T_cursorSql_LayerSqlPgdb
    {
      /// <summary>
      /// True if cursor in use
      /// </summary>
      public bool
        curInUse ;
      /// <summary>
      /// True if first record
      /// </summary>
      public bool
        isFirst ;
      /// <summary>
      /// True if last record reached
      /// </summary>
      public bool
        isEof ;
      /// <summary>
      /// Disable GEO_UID join.
      /// </summary>
      public bool
        disableJoinPrimary ;
      /// <summary>
      /// Disable join with primary object
      /// </summary>
      public bool
        disableJoin ;
      /// <summary>
      /// Requires full SQL parse.
      /// </summary>
      public bool
        fullSearch ;
      /// <summary>
      /// The Sql DRAROVEL_Shape structure
      /// </summary>
      public DRAROVEL_Shape  
        currShape ;
      /// <summary>
      /// Pgdb point.
      /// </summary>
      public DRAROVEL_ShapePoint      
        currPoint      ;
      /// <summary>
      /// Pgdb arc
      /// </summary>
      public DRAROVEL_ShapeArc        
        currArc        ;
      /// <summary>
      /// Pgdb polygon
      /// </summary>
      public DRAROVEL_ShapePolygon    
        currPolygon    ;
      /// <summary>
      /// Pgdb multipatch 
      /// </summary>
      public DRAROVEL_ShapeMultiPatch 
        currMultiPatch ;
      /// <summary>
      /// Pgdb multipoint 
      /// </summary>
      public DRAROVEL_ShapeMultiPoint 
        currMultipoint ;
    } ;

    /// <summary>
    /// Reset to 0 by cursorFirst before each query is opened on a cursor.
    /// </summary>
    protected int memGID;
    /// <summary>
    /// SQL cursors table. one item for each cursor in use.
    /// </summary>
    protected T_cursorSql_LayerSqlPgdb[]
       cursorSql ;
    /// <summary>
    /// True if layer has Z dimension.
    /// </summary>
    protected bool
       hasElevation;
    /// <summary>
    /// Min height value (valid only when Z dimension is defined).
    /// </summary>
    protected double
       ZLow;
    /// <summary>
    /// Max height value (valid only when Z dimension is defined).
    /// </summary>
    protected double
       ZHigh;
    /// <summary>
    /// True if layer has M dimension.
    /// </summary>
    protected bool
       hasMeasure;
    /// <summary>
    /// Min measure value (valid only when M dimension is defined).
    /// </summary>
    protected double
       MLow;
    /// <summary>
    /// Max measure value (valid only when M dimension is defined).
    /// </summary>
    protected double
       MHigh;
    /// <summary>
    /// True if spatial index is marked as valid.
    /// </summary>
    protected bool
       useIndex;
    /// <summary>
    /// Indexing origin X.
    /// </summary>
    protected double
       idxOriginX;
    /// <summary>
    /// Indexng origin Y.
    /// </summary>
    protected double
       idxOriginY;
    /// <summary>
    /// Indexing grid size.
    /// </summary>
    protected double
       idxGridSize;
    /// <summary>
    /// Indexing shapes count.
    /// </summary>
    protected int
       idxCount;
    /// <summary>
    /// X offset.
    /// </summary>
    protected double
      falseX ;
    /// <summary>
    /// Y offset.
    /// </summary>
    protected double
      falseY ;
    /// <summary>
    /// Z offset.
    /// </summary>
    protected double
      falseZ ;
    /// <summary>
    /// M offset.
    /// </summary>
    protected double
      falseM ;
    /// <summary>
    /// X,Y scale.
    /// </summary>
    protected double
      scaleXY ;
    /// <summary>
    /// Z scale.
    /// </summary>
    protected double
      scaleZ ;
    /// <summary>
    /// M scale.
    /// </summary>
    protected double
      scaleM ;
    /// <summary>
    /// Name of UID column (Sql1 handling).
    /// </summary>
    protected string
       nameColumnUID ;
    /// <summary>
    /// Name of geometry column (Sql1 handling).
    /// </summary>
    protected string
       nameColumnGeometry;
    /// <summary>
    /// Name of layer.
    /// </summary>
    protected string
       nameLayer ;
    /// <summary>
    /// Name of the dataset featuring the layer.
    /// </summary>
    protected string
       nameDataset ;
    /// <summary>
    /// Name of spatial index table (Sql2 handling).
    /// </summary>
    protected string
       nameTableIndex ;
    /// <summary>
    /// Uses a newer PGDB scheme (since 10.1)
    /// </summary>
    protected bool
       isNewVersion ;
    /// <summary>
    /// Dataset CS id.
    /// </summary>
    protected int
       srId ;
    /// <summary>
    /// Status of geometry fixing (in macroShapeUpdate)
    /// </summary>
    protected int fixGEOUID;
    /// <summary>
    /// Holds information guid lastUid
    /// </summary>
    protected int lastUid;
#region Virtual abstract methods - to be overridden in derived classes

    /// <summary>
    /// Prepare SQL query for getting geometry for a given shape.
    /// </summary>
    /// <param name="_uid">
    /// UID which geometry will be fetched
    /// </param>
    /// <param name="_type">
    /// shapetype to determine the type of geometry
    /// </param>
    /// <param name="_cursor">
    /// cursor number
    /// </param>
    abstract protected void sqlQueryGetGeometry(
      int             _uid,
      DRAROVEL_ShapeType  _type,
      int             _cursor
    )  ;

    /// <summary>
    /// Gets the name of primary key
    /// </summary>
    /// <param name="_cursor">
    /// cursor number
    /// </param>
    /// <returns>
    /// Name of primary key
    /// </returns>
    abstract protected string sqlQueryNameGEOUID(
      int  _cursor
    ) ;

    /// <summary>
    /// Gets primary key value
    /// </summary>
    /// <param name="_cursor">
    /// cursor number
    /// </param>
    /// <returns>
    /// Primary key value
    /// </returns>
    abstract protected object sqlQueryGetGEOUID(
      int  _cursor
    ) ;

    /// <summary>
    /// Prepare an SQL statement for insert a new record into provided table.
    /// </summary>
    /// <param name="_id">
    /// table id
    /// </param>
    /// <param name="_table">
    /// name of the table in which record will be inserted
    /// </param>
    /// <param name="_type">
    /// shape type for which table will be added
    /// </param>
    abstract protected void sqlTableAppend(
      int             _id   ,
      String          _table,
      DRAROVEL_ShapeType  _type
    ) ;

    /// <summary>
    /// Prepare SQL query for opening a table for editing.
    /// </summary>
    /// <param name="_id">
    /// table id
    /// </param>
    /// <param name="_table">
    /// name of the table to be opened
    /// </param>
    /// <param name="_uidCol">
    /// name of key column
    /// </param>
    /// <param name="_uidVal">
    /// value of key
    /// </param>
    abstract protected void sqlTableOpenWrite(
      int      _id    ,
      String   _table ,
      String   _uidCol,
      int      _uidVal
    ) ;

    /// <summary>
    /// Prepare SQL query for updating geometry for a table.
    /// </summary>
    /// <param name="_id">
    /// table id
    /// </param>
    /// <param name="_name">
    /// column name (geometry/_gtype)
    /// </param>
    /// <param name="_shp">
    /// updated geometry in DRAROVEL_Shape format
    /// </param>
    abstract protected void sqlTableSetGeometry(
      int        _id  ,
      string     _name,
      DRAROVEL_Shape _shp
    ) ;

    #endregion

    #region PGDB Database handling - all commands are provided by specific driver/dialect

    /// <summary>
    /// Get the name of the master table.
    /// </summary>
    /// <returns>
    /// Master table name.
    /// </returns>
    protected string getTableMaster()
    {
      // Entry 96 is set to the master table name in prepareCommandList; the public TableMaster
      // property returns this value.
      return getCmd(  96 );
    }
    /// <summary>
    /// Chooses the relation that cursor queries and macroFetchRecord select from: the configured
    /// view when one is set, otherwise the layer table itself.
    /// </summary>
    protected override string getViewFeatures()
    {
      // An empty or unset view name falls back to Table, so a layer without a view still reads
      // straight from its own table.
      if( !IsStringEmpty( FViewFeatures ) )
      return FViewFeatures ;
    else
      return Table ;
    }
#endregion

    /// <summary>
    /// Read a shape from SQL to DRAROVEL_Shape structure
    /// </summary>
    /// <param name="_cursor">
    /// cursor number
    /// </param>
    protected void readShape (
      int _cursor
    )
    {
      // The primary key of the current row is read through the dialect-specific sqlQueryGetGEOUID
      // and converted to an int before geometry is requested.
      int uid = VarToInt32(
                  sqlQueryGetGEOUID( _cursor )
                );
      // The layer-wide default shape type is passed for every row; no per-row type column is read
      // at this point.
      DRAROVEL_ShapeType type = DefaultShapeType;

      // The derived class fetches the geometry for this uid; the shape is then read back from
      // cursorSql[_cursor].currShape on the next line, so the implementation works through that
      // slot.
      sqlQueryGetGeometry( uid, type, _cursor ) ;

      // getEdited may substitute a different shape or return null; cursorNext treats a null
      // currShape after readShape as a row to skip and moves on.
      cursorSql[_cursor].currShape = getEdited(
                                       cursorSql[_cursor].currShape
                                     ) ;
    }

    /// <summary>
    /// Prepare list of SQL commands, so it can be
    /// dynamically fetched via macro processor or expanded.
    /// </summary>
    protected override void prepareCommandList()
    {
      // Sizes the command table before the numbered entries below are filled; every getCmd call in
      // this class reads one of these indices, so renumbering an entry changes every caller that
      // uses it.
      initializeCommandList( 133 ) ;

      // Entries 0 to 30 create the master, spatial-reference, field-list and geometry-columns
      // tables, add their indexes, and add columns to older tables; macroMasterCreate runs them
      // one by one.
      FSQLCommands[  2] =  "CREATE TABLE SPATIAL_REF_SYS (SRID INTEGER NOT NULL PRIMARY KEY, AUTH_NAME VARCHAR("+G_ATTRIBUTE_MAX_WIDTH.ToString()+"), SRTEXT VARCHAR("+G_ATTRIBUTE_MAX_WIDTH.ToString()+"), X0 DOUBLE, Y0 DOUBLE, SCALEXY DOUBLE, Z0 DOUBLE, SCALEZ DOUBLE, M0 DOUBLE, SCALEM DOUBLE)" ;
      FSQLCommands[  3] =  "CREATE TABLE "+GEO_FIELDLIST+" (TABLENAME VARCHAR("+G_ATTRIBUTE_MAX_WIDTH.ToString()+") NOT NULL, FIELDNAME VARCHAR("+G_ATTRIBUTE_MAX_WIDTH.ToString()+") NOT NULL UNIQUE, FIELDTYPE INTEGER, WIDTH INTEGER, DECIMAL INTEGER, INDEXED DWORD, PRIMARY KEY (TABLENAME, FIELDNAME))" ;
      FSQLCommands[  4] =  "CREATE TABLE "+GEOMETRY_COLUMNS+" (TABLENAME VARCHAR("+G_ATTRIBUTE_MAX_WIDTH.ToString()+") NOT NULL, COLUMNNAME VARCHAR("+G_ATTRIBUTE_MAX_WIDTH.ToString()+") NOT NULL UNIQUE, COLUMNTYPE INTEGER, SRID INTEGER NOT NULL, USEZ DWORD, USEM DWORD, MINZ DOUBLE, MAXZ DOUBLE, MINM DOUBLE, MAXM DOUBLE, PRIMARY KEY (TABLENAME, COLUMNNAME))" ;
      FSQLCommands[  5] =  "ALTER TABLE "+GEO_FIELDLIST+" ADD COLUMN TABLENAME VARCHAR("+INTERNAL_MAX_WIDTH.ToString()+") NOT NULL PRIMARY KEY" ;
      FSQLCommands[  6] =  "CREATE INDEX IDX_MASTERTYPE ON GISMASTER (MASTERTYPE)" ;
      FSQLCommands[  7] =  "CREATE INDEX IDX_UIDNAME ON GISMASTER (UIDNAME)" ;
      FSQLCommands[  8] =  "CREATE INDEX IDX_GEONAME ON GISMASTER (GEONAME)" ;
      FSQLCommands[  9] =  "CREATE INDEX IDX_BBOX ON GISMASTER (MINX, MINY, MAXX, MAXY)" ;
      FSQLCommands[ 10] =  "CREATE INDEX IDX_MINX ON GISMASTER (MINX)" ;
      FSQLCommands[ 11] =  "CREATE INDEX IDX_MINY ON GISMASTER (MINY)" ;
      FSQLCommands[ 12] =  "CREATE INDEX IDX_SRID ON SPATIAL_REF_SYS (SRID)" ;
      FSQLCommands[ 13] =  "ALTER TABLE "+GEO_FIELDLIST+" DROP COLUMN INDEXED";
      FSQLCommands[ 14] =  "CREATE INDEX IDX_FIELDNAME ON "+GEO_FIELDLIST+" (FIELDNAME)";
      FSQLCommands[ 15] =  "ALTER TABLE GISMASTER ADD COLUMN INDEXSRID INTEGER";
      FSQLCommands[ 16] =  "ALTER TABLE GISMASTER ADD COLUMN USEZ DWORD";
      FSQLCommands[ 17] =  "ALTER TABLE GISMASTER ADD COLUMN USEM DWORD";
      FSQLCommands[ 18] =  "ALTER TABLE GISMASTER ADD COLUMN ZMIN DOUBLE";
      FSQLCommands[ 19] =  "ALTER TABLE GISMASTER ADD COLUMN ZMAX DOUBLE";
      FSQLCommands[ 20] =  "ALTER TABLE SPATIAL_REF_SYS ADD COLUMN X0 DOUBLE";
      FSQLCommands[ 21] =  "ALTER TABLE SPATIAL_REF_SYS ADD COLUMN Y0 DOUBLE";
      FSQLCommands[ 22] =  "ALTER TABLE GISMASTER ADD COLUMN GEOTYPE VARCHAR("+G_ATTRIBUTE_MAX_WIDTH.ToString()+")";
      FSQLCommands[ 23] =  "ALTER TABLE "+GEOMETRY_COLUMNS+" ADD COLUMN SRID INTEGER";
      FSQLCommands[ 24] =  "ALTER TABLE "+GEOMETRY_COLUMNS+" ADD COLUMN USEZ DWORD";
      FSQLCommands[ 25] =  "ALTER TABLE "+GEOMETRY_COLUMNS+" ADD COLUMN USEM DWORD";
      FSQLCommands[ 26] =  "ALTER TABLE "+GEOMETRY_COLUMNS+" ADD COLUMN MINZ DOUBLE";
      FSQLCommands[ 27] =  "ALTER TABLE "+GEOMETRY_COLUMNS+" ADD COLUMN MAXZ DOUBLE";
      FSQLCommands[ 28] =  "ALTER TABLE SPATIAL_REF_SYS ADD COLUMN SCALEXY DOUBLE";
      FSQLCommands[ 29] =  "ALTER TABLE GISMASTER ADD COLUMN MINM DOUBLE";
      FSQLCommands[ 30] =  "ALTER TABLE GISMASTER ADD COLUMN MAXM DOUBLE";
      // Entries 31 to 33 are layer table templates that differ only in the GEO_LENGTH and GEO_AREA
      // columns; macroTableCreate picks one by shape type and formats {0} with Table.
      FSQLCommands[ 31] =
                           "CREATE TABLE {0} (GEO_UID INTEGER NOT NULL PRIMARY KEY, GEO_TYPE SMALLINT, GEO_LENGTH DOUBLE, GEO_AREA DOUBLE, GEO_GEOMETRY BYTES_VAR)" ;
      FSQLCommands[ 32] =
                           "CREATE TABLE {0} (GEO_UID INTEGER NOT NULL PRIMARY KEY, GEO_TYPE SMALLINT, GEO_LENGTH DOUBLE, GEO_GEOMETRY BYTES_VAR)" ;
      FSQLCommands[ 33] =
                           "CREATE TABLE {0} (GEO_UID INTEGER NOT NULL PRIMARY KEY, GEO_TYPE SMALLINT, GEO_GEOMETRY BYTES_VAR)" ;
      // Entry 34 creates the grid index table, one row per shape with integer cell bounds GEO_XMIN
      // to GEO_YMAX keyed by GEO_UID.
      FSQLCommands[ 34] =
                           "CREATE TABLE {0} (GEO_UID INTEGER NOT NULL PRIMARY KEY, GEO_XMIN LONG_INTEGER, GEO_XMAX LONG_INTEGER, GEO_YMIN LONG_INTEGER, GEO_YMAX LONG_INTEGER)" ;
      FSQLCommands[ 35] =
                           "DROP TABLE {0}" ;
      // Entry 36 finds a spatial reference with the given authority name and identity offsets and
      // scales; macroTableCreate uses it to reuse an SRID for a dataset instead of inserting a new
      // row.
      FSQLCommands[ 36] =
                           "SELECT SRID FROM SPATIAL_REF_SYS WHERE AUTH_NAME='{0}' AND X0=0 AND Y0=0 AND SCALEXY=1.0 AND Z0=0 AND SCALEZ=1.0 AND M0=0 AND SCALEM=1.0" ;
      FSQLCommands[ 37] =
                           "SELECT GEOMETRY_COLUMN FROM "+GEOMETRY_COLUMNS+" WHERE TABLE_NAME='{0}'" ;
      // Entry 38 is the master record read by setUp; MASTERID=0 selects the layer row, and the
      // UPPER comparison makes the table name match case-insensitive.
      FSQLCommands[ 38] =
                           "SELECT GEO_TYPE, GEO_XMIN, GEO_XMAX, GEO_YMIN, GEO_YMAX, INDEXX, INDEXY, GRIDS, GEOTYPE, INDEXSRID, USEZ, USEM, ZMIN, ZMAX, MMIN, MMAX FROM GISMASTER WHERE MASTERID=0 AND UPPER(MASTERTYPE)=UPPER('{0}')" ;
      FSQLCommands[ 39] =
                           "SELECT MASTERTYPE, GEO_TYPE FROM GISMASTER WHERE MASTERID=0 ORDER BY MASTERTYPE" ;
      // Entry 40 lists the table's columns except the geometry column; macroConnect takes the
      // first returned name as the UID column on the older scheme.
      FSQLCommands[ 40] =
                           "SELECT COLUMN_NAME FROM COLUMNS WHERE TABLE_NAME='{0}' AND COLUMN_NAME<>'{1}'" ;
      // Entry 41 returns the maximum key under the alias _CNT (entry 115), which macroUidLast
      // reads as the last used uid.
      FSQLCommands[ 41] =
                           "SELECT MAX({0}) AS _CNT FROM {1}" ;
      FSQLCommands[ 42] =
                           "SELECT SRID FROM SPATIAL_REF_SYS WHERE AUTH_NAME='PGDB' AND X0=0 AND Y0=0 AND SCALEXY=1.0 AND Z0=0 AND SCALEZ=1.0 AND M0=0 AND SCALEM=1.0" ;
      FSQLCommands[ 43] =
                           "SELECT COUNT(GEO_UID) AS _CNT FROM {0}" ;
      FSQLCommands[ 44] =
                           "SELECT * FROM {0}" ;
      FSQLCommands[ 45] =
                           "SELECT {0} FROM {1}" ;
      FSQLCommands[ 46] =
                           "SELECT * FROM {0} WHERE {1}={2}" ;
      // Entry 47 limits a select to shapes whose index row overlaps a cell range: a row with cells
      // 3..6 matches a request for 5..9 because GEO_XMAX 6 >= 5 and GEO_XMIN 3 <= 9; the same test
      // is applied on Y.
      FSQLCommands[ 47] =
                           "SELECT * FROM {0} WHERE {0}.{1} IN (SELECT GEO_UID FROM {1} WHERE GEO_XMAX>={2} AND GEO_XMIN<={3} AND GEO_YMAX>={4} AND GEO_YMIN<={5})" ;
      // Entry 48 is the same overlap test as entry 47, with an extra SQL filter in {2} and a join
      // column in {7}.
      FSQLCommands[ 48] =
                           "SELECT * FROM {0} WHERE {0}.{1} IN (SELECT GEO_UID FROM {1} WHERE GEO_XMAX>={3} AND GEO_XMIN<={4} AND GEO_YMAX>={5} AND GEO_YMIN<={6}) AND {2} AND {0}.GEO_UID={7}" ;
      FSQLCommands[ 49] =
                           "SELECT * FROM {0}" ;
      FSQLCommands[ 50] =
                           "SELECT * FROM {0} WHERE {1}.GEO_UID={0}.{2}" ;
      // Entry 51 adds the user filter to a select joined to the index table, and is used when the
      // grid index is not applied.
      FSQLCommands[ 51] =
                           "SELECT * FROM {0} WHERE {0}.{1} IN (SELECT GEO_UID FROM {1} WHERE GEO_XMAX>={3} AND GEO_XMIN<={4} AND GEO_YMAX>={5} AND GEO_YMIN<={6}) AND {2} AND {1}.GEO_UID={0}.{7}" ;
      FSQLCommands[ 52] =
                           "DELETE FROM {0} WHERE {1}={2}" ;
      FSQLCommands[ 53] =
                           "DELETE FROM {0}" ;
      FSQLCommands[ 54] =
                           "DELETE FROM "+GEO_FIELDLIST+" WHERE FIELDNAME='{0}' AND TABLENAME='{1}'" ;
      FSQLCommands[ 55] =
                           "DELETE FROM "+GEOMETRY_COLUMNS+" WHERE TABLE_NAME='{0}'" ;
      // Entry 56 deletes spatial references referenced by this layer's master row but by no other
      // master row, so a reference shared with another layer survives.
      FSQLCommands[ 56] =
                           "DELETE FROM SPATIAL_REF_SYS WHERE SRID IN (SELECT INDEXSRID FROM GISMASTER WHERE MASTERID=0 AND UPPER(MASTERTYPE)=UPPER('{0}')) AND SRID NOT IN (SELECT INDEXSRID FROM GISMASTER WHERE MASTERID=0 AND UPPER(MASTERTYPE)<>UPPER('{0}'))" ;
      FSQLCommands[ 57] =
                           "DELETE FROM "+GEO_FIELDLIST+" WHERE TABLENAME='{0}'" ;
      FSQLCommands[ 58] =
                           "DELETE FROM GISMASTER WHERE MASTERTYPE='{0}'" ;
      FSQLCommands[ 59] =
                           "DELETE FROM GISMASTER WHERE GEO_XMIN>=0 AND GEO_XMIN<=0 AND GEO_XMAX>=0 AND GEO_XMAX<=0 AND GEO_YMIN>=0 AND GEO_YMIN<=0 AND GEO_YMAX>=0 AND GEO_YMAX<=0 AND GEO_TYPE={0} AND MASTERTYPE='{1}'" ;
      // Entry 60 stores the layer extent, grid origin and grid size in the master row and zeroes
      // the GEO_ bounds; macroMasterUpdate formats it with nine arguments.
      FSQLCommands[ 60] =
                           "UPDATE  GISMASTER SET GEO_XMIN=0, GEO_XMAX=0, GEO_YMIN=0,GEO_YMAX=0, GEO_TYPE={0}, MINX={1}, MINY={2}, MAXX={3}, MAXY={4}, INDEXX='{5}', INDEXY='{6}', GRIDS='{7}' WHERE UPPER(MASTERTYPE)=UPPER('{8}') AND MASTERID=0" ;
      FSQLCommands[ 61] =
                           "UPDATE GISMASTER SET GEO_XMIN={0}, GEO_XMAX={0}, GEO_YMIN={0}, GEO_YMAX={0} WHERE MASTERID=0 AND MASTERTYPE='{1}'" ;
      // Entry 62 is the SET list prepareUpdateCommand uses for the layer table itself.
      FSQLCommands[ 62] =
                           "UPDATE {0} SET {1}={2}+1 WHERE {1}<={2}" ;
      FSQLCommands[ 63] =
                           "UPDATE {0} SET {1} WHERE {2}={3}" ;

      // Entry 64 inserts a spatial reference with fixed SRID 1999 and authority PGDB;
      // macroTableCreate uses it only when appending through a table handle fails, then reads the
      // row back with entry 42.
      FSQLCommands[ 64] =
                           "INSERT INTO SPATIAL_REF_SYS VALUES (1999,'PGDB','{0}','{1}','{2}','{3}', '{4}','{5}','{6}','{7}')" ;
      FSQLCommands[ 65] =
                           "INSERT INTO "+GEOMETRY_COLUMNS+" (TABLE_NAME, GEOMETRY_COLUMN, GEOMETRY_TYPE, COORD_DIMENSION, MAX_PPR) SELECT TABLENAME, FIELDNAME, FIELDTYPE, WIDTH, DECIMAL FROM "+GEOMETRY_COLUMNS+" WHERE COLUMNNAME='{1}' AND TABLENAME<>'{2}'" ;
      FSQLCommands[ 66] =
                           "INSERT INTO "+GEOMETRY_COLUMNS+" (TABLE_NAME, GEOMETRY_COLUMN, GEOMETRY_TYPE, COORD_DIMENSION, MAX_PPR) SELECT TABLENAME, FIELDNAME, FIELDTYPE, WIDTH, DECIMAL FROM "+GEOMETRY_COLUMNS+" WHERE FIELDTYPE IN (6,7) AND TABLENAME<>'{1}'" ;
      FSQLCommands[ 67] =
                           "INSERT INTO "+GEOMETRY_COLUMNS+" VALUES ('{0}', '{1}', '{2}', 2, '{3}', NULL)" ;
      FSQLCommands[ 68] =
                           "INSERT INTO "+GEOMETRY_COLUMNS+" VALUES ('{0}', '{1}', '{2}', 2, NULL, '{3}', NULL)" ;
      // Entry 69 is the master insert without Z and M ranges, the fallback used when entry 70
      // fails.
      FSQLCommands[ 69] =
                           "INSERT INTO GISMASTER (MASTERID, GEO_XMIN, GEO_XMAX, GEO_YMIN, GEO_YMAX, GEO_TYPE, MINX, MINY, MAXX, MAXY, INDEXX, INDEXY, GRIDS, INDEXSRID, USEZ, USEM, MASTERTYPE, UIDNAME, GEONAME, GEOTYPE) VALUES (0, 0, 0, 0, 0, {2}, {3}, {4}, {5}, {6}, '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{0}', '{13}', '{1}', '{2}')" ;
      // Entry 70 adds ZMIN, ZMAX, MMIN and MMAX to the master insert and takes eighteen arguments,
      // with the UID column name last.
      FSQLCommands[ 70] =
                           "INSERT INTO GISMASTER (MASTERID, GEO_XMIN, GEO_XMAX, GEO_YMIN, GEO_YMAX, GEO_TYPE, MINX, MINY, MAXX, MAXY, INDEXX, INDEXY, GRIDS, INDEXSRID, USEZ, USEM, MASTERTYPE, UIDNAME, GEONAME, GEOTYPE, ZMIN, ZMAX, MMIN, MMAX) VALUES (0, 0, 0, 0, 0, {2}, {3}, {4}, {5}, {6}, '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{0}', '{17}', '{1}', '{2}', '{13}', '{14}', '{15}', '{16}')" ;
      // Entry 71 registers the layer in the item catalogue used by the newer scheme
      // (isNewVersion); macroTableCreate supplies a random GUID and the XML from
      // prepareGeometryDefinition.
      FSQLCommands[ 71] =
                           "INSERT INTO GDB_ITEMS (Name, PhysicalName, Path, Url, Type, Metadata, Definition, Documentation, Properties, DatasetSubtype1, DatasetSubtype2, HasGDBItemDefinitions, DatasetID) VALUES ('{0}', '{1}', '{2}', '{3}', 'Feature Class', NULL, '{4}', NULL, NULL, {5}, {6}, '{7}', '{8}')" ;
      FSQLCommands[ 72] =
                           "INSERT INTO "+GEO_FIELDLIST+" VALUES ('{6}', '{0}', '{1}', 1, {3}, {4}, '{5}')" ;
      // Entries 73 to 80 compute a layer extent: odd-numbered ones take no filter and
      // even-numbered ones add a filter in the last placeholder; 73 to 76 join layer and geometry
      // tables, 77 to 80 read one table. prepareAppendCommand also reads these entries.
      FSQLCommands[ 73] =
                           "SELECT MINX(g.GEO_GEOMETRY) AS minx, MINY(g.GEO_GEOMETRY) AS miny, MAXX(g.GEO_GEOMETRY) AS maxx, MAXY(g.GEO_GEOMETRY) AS maxy FROM {0} l, {1} g WHERE g.GEO_UID<>0 AND l.GEO_UID=g.GEO_UID" ;
      FSQLCommands[ 74] =
                           "SELECT MINX(g.GEO_GEOMETRY) AS minx, MINY(g.GEO_GEOMETRY) AS miny, MAXX(g.GEO_GEOMETRY) AS maxx, MAXY(g.GEO_GEOMETRY) AS maxy FROM {0} l, {1} g WHERE g.GEO_UID<>0 AND l.GEO_UID=g.GEO_UID AND {2}" ;
      FSQLCommands[ 75] =
                           "SELECT MIN(g.GEO_XMIN) AS minx, MIN(g.GEO_YMIN) AS miny, MAX(g.GEO_XMAX) AS maxx, MAX(g.GEO_YMAX) AS maxy FROM {0} l, {1} g WHERE g.GEO_UID<>0 AND l.GEO_UID=g.GEO_UID" ;
      FSQLCommands[ 76] =
                           "SELECT MIN(g.GEO_XMIN) AS minx, MIN(g.GEO_YMIN) AS miny, MAX(g.GEO_XMAX) AS maxx, MAX(g.GEO_YMAX) AS maxy FROM {0} l, {1} g WHERE g.GEO_UID<>0 AND l.GEO_UID=g.GEO_UID AND {2}" ;
      FSQLCommands[ 77] =
                           "SELECT MINX(GEO_GEOMETRY) AS minx, MINY(GEO_GEOMETRY) AS miny, MAXX(GEO_GEOMETRY) AS maxx, MAXY(GEO_GEOMETRY) AS maxy FROM {0} WHERE GEO_UID<>0" ;
      FSQLCommands[ 78] =
                           "SELECT MINX(GEO_GEOMETRY) AS minx, MINY(GEO_GEOMETRY) AS miny, MAXX(GEO_GEOMETRY) AS maxx, MAXY(GEO_GEOMETRY) AS maxy FROM {0} WHERE GEO_UID<>0 AND {1}" ;
      FSQLCommands[ 79] =
                           "SELECT MIN(GEO_XMIN) AS minx, MIN(GEO_YMIN) AS miny, MAX(GEO_XMAX) AS maxx, MAX(GEO_YMAX) AS maxy FROM {0} WHERE GEO_UID<>0" ;
      FSQLCommands[ 80] =
                           "SELECT MIN(GEO_XMIN) AS minx, MIN(GEO_YMIN) AS miny, MAX(GEO_XMAX) AS maxx, MAX(GEO_YMAX) AS maxy FROM {0} WHERE GEO_UID<>0 AND {1}" ;
      FSQLCommands[ 81] =
                           "ALTER TABLE " + GEOMETRY_COLUMNS + " ALTER COLUMN FIELDNAME VARCHAR("+ G_ATTRIBUTE_MAX_WIDTH.ToString()+")" ;

      FSQLCommands[103] =  "" ;
      FSQLCommands[105] =  "" ;
      FSQLCommands[106] =  "" ;
      FSQLCommands[107] =  "" ;
      FSQLCommands[104] =  "" ;
      FSQLCommands[108] =
                           "GEOMETRY_TYPE" ;
      FSQLCommands[111] =
                           "GEO_UID" ;
      FSQLCommands[112] =
                           "GEO_GID" ;
      FSQLCommands[  0] =
                           "CREATE TABLE "+GEO_FIELDLIST+" (TABLENAME VARCHAR("+G_ATTRIBUTE_MAX_WIDTH.ToString()+") NOT NULL PRIMARY KEY, FIELDNAME VARCHAR("+G_ATTRIBUTE_MAX_WIDTH.ToString()+") NOT NULL UNIQUE, FIELDTYPE INTEGER, WIDTH INTEGER, DECIMAL INTEGER)" ;
      // Entry 82 is the insert template built by prepareAppendCommand; GEO_UID and GEO_GEOMETRY
      // are bound as named parameters, and {1} and {3} receive the column and value lists for the
      // other fields.
      FSQLCommands[ 82] =
                           "INSERT INTO {0} (GEO_UID, {1} GEO_GEOMETRY) VALUES ({2} :GEO_UID, {3} :GEO_GEOMETRY)" ;
      FSQLCommands[ 83] =
                           "ALTER TABLE {0} DROP {1}" ;
      // Entries 83 to 91 drop or retype a column; macroTableAlter picks one by field type, and
      // several are empty strings.
      FSQLCommands[ 84] =
                           "ALTER TABLE {0} ALTER COLUMN {1} TEXT"+GEO_STRING_LENGTH.ToString()+"" ;
      FSQLCommands[ 85] =
                           "" ;
      FSQLCommands[ 86] =
                           "" ;
      FSQLCommands[ 87] =
                           "ALTER TABLE {0} ALTER COLUMN {1} INTEGER" ;
      FSQLCommands[ 88] =
                           "" ;
      FSQLCommands[ 89] =
                           "ALTER TABLE {0} ALTER COLUMN {1} INTEGER" ;
      FSQLCommands[ 90] =
                           "ALTER TABLE {0} ALTER COLUMN {1} DOUBLE" ;
      FSQLCommands[ 91] =
                           "" ;
      // Entry 92 is an equality filter used by prepareFilterUid; entry 93 is an inclusive range
      // filter used by GetShape.
      FSQLCommands[ 92] =
                           "WHERE {0}={1}" ;
      FSQLCommands[ 93] =
                           "WHERE {0}>={1} AND {0}<={2}" ;
      // Entry 94 is parsed as an integer by macroTableAlter, ImportLayer and MergeLayer to cap
      // export field name length; each falls back to 16 when parsing fails.
      FSQLCommands[ 94] =
                           "16" ;
      // Entry 95 is the widest string column macroTableAlter creates with entry 84; wider strings
      // use entry 85 instead.
      FSQLCommands[ 95] =
                           "1999" ;
      FSQLCommands[113] =
                           "GEO_GEOMETRY" ;
      FSQLCommands[114] =
                           "GEO_UID" ;
      FSQLCommands[ 96] =
                           "GISMASTER" ;
      FSQLCommands[115] =
                           "_CNT" ;
      // Entry 116 is the geometry column name used when the metadata supplies none, and also the
      // name registered in the field list and master row.
      FSQLCommands[116] =
                           "SHAPE" ;
      // Entries 117 and 118 name the length and area columns that macroShapeUpdate fills for arcs
      // and polygons.
      FSQLCommands[117] =
                           "SHAPE_LEN" ;
      FSQLCommands[118] =
                           "SHAPE_AREA" ;
      FSQLCommands[  1] =
                           "CREATE TABLE GISMASTER (MASTERID INTEGER NOT NULL PRIMARY KEY, MASTERTYPE INTEGER, GEONAME VARCHAR("+GEO_STRING_LENGTH.ToString()+") )" ;
      FSQLCommands[ 97] =
                           "MINX" ;
      FSQLCommands[ 98] =
                           "MAXX" ;
      FSQLCommands[ 99] =
                           "MINY" ;
      FSQLCommands[100] =
                           "MAXY" ;
      FSQLCommands[101] =
                           "GEO_XMIN" ;
      FSQLCommands[102] =
                           "GEO_XMAX" ;
      FSQLCommands[109] =
                           "FIELDNAME" ;
      FSQLCommands[110] =
                           "" ;
      FSQLCommands[119] =
                           "TABLENAME" ;
      // Entries 120 to 129 are the spatial-reference column names that setUp and macroTableCreate
      // read and write field by field.
      FSQLCommands[120] =
                           "SRID" ;
      FSQLCommands[121] =
                           "SRID" ;
      FSQLCommands[122] =
                           "SRTEXT" ;
      FSQLCommands[123] =
                           "X0" ;
      FSQLCommands[124] =
                           "Y0" ;
      FSQLCommands[125] =
                           "Z0" ;
      FSQLCommands[126] =
                           "M0" ;
      FSQLCommands[127] =
                           "SCALEXY" ;
      FSQLCommands[128] =
                           "SCALEZ" ;
      FSQLCommands[129] =
                           "SCALEM" ;
      // Entries 130 to 132 are index DDL templates for a unique index, a plain index and a
      // three-column index.
      FSQLCommands[130] =
                           "CREATE UNIQUE INDEX {0} ON {1} ({2})" ;
      FSQLCommands[131] =
                           "CREATE INDEX {0} ON {1} ({2})" ;
      FSQLCommands[132] =
                           "CREATE INDEX {0} ON {1} ({2}, {3}, {4})" ;
      // Entry 133 creates a bounding-box table with Z and M ranges; macroMasterCreate formats it
      // after several ALTER statements.
      FSQLCommands[133] =
                           "CREATE TABLE {0} (GEO_UID INTEGER NOT NULL PRIMARY KEY, GEOMETRY_TYPE SMALLINT, MIN_X DOUBLE, MIN_Y DOUBLE, MAX_X DOUBLE, MAX_Y DOUBLE, MIN_Z DOUBLE, MAX_Z DOUBLE, MIN_M DOUBLE, MAX_M DOUBLE, MAX_PPR INTEGER)" ;

      // Runs after every entry has been assigned.
      finalizeCommandList() ;
    }

    /// <summary>
    /// Get name of the UID column.
    /// </summary>
    /// <param name="_id">
    /// 0 for plain column name, 1 for name qualified with table
    /// </param>
    /// <returns>
    /// Column name.
    /// </returns>
    protected string getCmdGEOUID(
      int _id
    )
    {
      // Null is returned for any _id other than 0 or 1.
      string result = null ;

      // With _id 0 the plain key column name is returned, "GEO_UID" from entry 111; with _id 1
      // entry 119 is joined to entry 111, which cursorFirst uses for the join column.
      if ( _id == 0 )
        result = getCmd( 111 ) ;
      else
      if ( _id == 1 )
        result = getCmd( 119 ) + "" + getCmd( 111 ) ;

      return result ;
    }

    /// <summary>
    /// Get name of the shape type column.
    /// </summary>
    protected string getCmdSHAPETYPE()
    {
      return getCmd( 108 ) ;
    }

    /// <summary>
    /// Get name of the XMin column.
    /// </summary>
    protected string getCmdXMIN()
    {
      return getCmd( 97 ) ;
    }

    /// <summary>
    /// Get name of the YMin column.
    /// </summary>
    protected string getCmdYMIN()
    {
      return getCmd( 99 ) ;
    }

    /// <summary>
    /// Get name of the geometry column.
    /// </summary>
    protected string getCmdGEOMETRY()
    {
      return getCmd( 113 ) ;
    }

    /// <summary>
    /// Prepare an insert command for a given table.
    /// </summary>
    /// <param name="_table">
    /// table name
    /// </param>
    /// <param name="_type">
    /// shape type
    /// </param>
    /// <returns>
    /// SQL command.
    /// </returns>
    protected string prepareAppendCommand(
      string         _table,
      DRAROVEL_ShapeType _type
    )
    {
      // columns and values stay null when _table is neither the index table nor the layer table,
      // and the insert is then formatted with nulls.
      string columns = null ;
      string values  = null ;

      // The index table gets its own column and value lists from entries 79 and 80; the layer
      // table's lists depend on shape type.
      if ( _table == nameTableIndex )
      {
        columns = getCmd( 79 ) ;
        values  = getCmd( 80 ) ;
      }
      else
      if ( _table == Table )
      {
        // Arcs use entries 75 and 76, polygons 77 and 78, and every other type 73 and 74.
        if ( _type == DRAROVEL_ShapeType.gisShapeTypeArc )
        {
          columns = getCmd( 75 ) ;
          values  = getCmd( 76 ) ;
        }
        else
        if ( _type == DRAROVEL_ShapeType.gisShapeTypePolygon )
        {
          columns = getCmd( 77 ) ;
          values  = getCmd( 78 ) ;
        }
        else
        {
          columns = getCmd( 73 ) ;
          values  = getCmd( 74 ) ;
        }

        // Each exportable field's ExportName is appended to both lists; non-exportable fields,
        // such as internal ones, are skipped.
        for ( int i = 0; i < Fields.Count; i++ )
        {
          if ( ( FieldInfo( i ).Flags & DRAROVEL_FieldFlags.gisFieldFlagExportable ) == 0 )
            continue ;

          if ( !IsStringEmpty( columns ) )
            columns += "" ;
          columns += FieldInfo( i ).ExportName ;

          if ( !IsStringEmpty( values ) )
            values += "" ;
          values = values + "" + FieldInfo( i ).ExportName ;
        }
      }

      // The insert template receives the table and the two lists; an empty field list still leaves
      // the fixed GEO_UID and GEO_GEOMETRY parts of entry 82.
      return Format( getCmd( 82 ), new object[]{ _table, columns, values } ) ;
    }

    /// <summary>
    /// Prepare an update command for a given table.
    /// </summary>
    /// <param name="_table">
    /// table name
    /// </param>
    /// <param name="_column">
    /// key column name
    /// </param>
    /// <returns>
    /// SQL command.
    /// </returns>
    protected string prepareUpdateCommand(
      string _table,
      string _column
    )
    {
      string values = "" ;

      // The layer table uses the fixed SET list from entry 62; any other table gets one assignment
      // per exportable field.
      if ( _table == Table )
      {
        values = getCmd( 62 ) ;
      }
      else
      {
        for ( int i = 0; i < Fields.Count; i++ )
        {
          if ( ( FieldInfo( i ).Flags & DRAROVEL_FieldFlags.gisFieldFlagExportable ) == 0 )
            continue ;

          if ( !IsStringEmpty( values ) )
            values += "" ;
          values = values + FieldInfo( i ).ExportName + "" + FieldInfo( i ).ExportName ;
        }
      }

      // _column fills both {2} and {3} of entry 63, the key column name and its comparison value.
      return Format( getCmd( 63 ), new object[]{ _table, values, _column, _column } ) ;
    }

    /// <summary>
    /// Prepare a select command for a given table.
    /// </summary>
    /// <param name="_table">
    /// table name
    /// </param>
    /// <param name="_filter">
    /// filter expression
    /// </param>
    /// <returns>
    /// SQL command.
    /// </returns>
    protected string prepareSelectCommand(
      string _table,
      string _filter
    )
    {
      // A non-empty filter selects through entry 45 with the table in {0} and the filter in {1};
      // an empty or null filter selects every row with entry 44.
      if ( !IsStringEmpty( _filter ) )
        return Format( getCmd( 45 ), new object[]{ _table, _filter } ) ;
      else
        return Format( getCmd( 44 ), new object[]{ _table } ) ;
    }

    /// <summary>
    /// Prepare a filter by uid for a given table.
    /// </summary>
    /// <param name="_table">
    /// table name
    /// </param>
    /// <param name="_uid">
    /// uid value
    /// </param>
    /// <returns>
    /// Filter expression.
    /// </returns>
    protected string prepareFilterUid(
      string _table,
      int    _uid
    )
    {
      string result ;

      // For the layer table the key is nameColumnUID, or GEO_UID when that is empty: with
      // nameColumnUID "ID" and _uid 7 the result is "WHERE ID=7". The index table is keyed by
      // entry 112, and any other table gets an empty filter.
      if ( _table == Table )
      {
        if ( IsStringEmpty( nameColumnUID ) )
          result = Format( getCmd( 92 ), new object[]{ getCmd( 111 ), _uid } ) ;
        else
          result = Format( getCmd( 92 ), new object[]{ nameColumnUID, _uid } ) ;
      }
      else
      if ( _table == nameTableIndex )
        result = Format( getCmd( 92 ), new object[]{ getCmd( 112 ), _uid } ) ;
      else
        result = "" ;

      return result ;
    }

    /// <inheritdoc/>
    protected override void macroConnect()
    {
      string oldDir ;
      string dir ;

      // initializeConnect(true) runs before any connection parameters are read.
      initializeConnect( true ) ;
      // nameLayer is taken from the connection parameter list and split into table and dataset
      // names by parseConfigLayerName below.
      nameLayer = FSQLParameters.Values[ "" ] ;

      // Only a database reporting IsMsJet is accepted; any other dialect throws at once with the
      // dialect name, before a connection is made.
      if ( !oGisDb.IsMsJet )
        throw new EGIS_Exception( _rsrc( GIS_RS_ERR_UNSUPPORTEDDIALECT ),
                                  FSQLDialectList.Values[ "" ],
                                  0
                                ) ;

      parseConfigLayerName() ;

      // When a path is configured, the process working directory is switched to the path's folder
      // for the connect, so relative references resolve there; the finally block restores the
      // previous directory.
      if ( !IsStringEmpty( Path ) )
        dir = GetFilePath( GetPathAbsolute( "", Path ) ) ;
      else
        dir = "" ;

      oldDir = "" ;
      if ( !IsStringEmpty( dir ) && DirectoryExists( dir ) )
      {
        GetDir( 0, ref oldDir ) ;
        ChDir( dir ) ;
      }

      try
      {
        try
        {
          // sqlConnect receives the full parameter list; a failure here or in the probing below is
          // rethrown as a layer SQL error.
          oGisDb.sqlConnect( FSQLParameters ) ;

          try
          {
            // Reading the geometry column name from the geometry-columns metadata succeeding marks
            // the older scheme; the name is taken from the column named by entry 109.
            oGisDb.sqlQueryOpen( Format( getCmd( 37 ), new object[]{ Table } ), 0 ) ;
            if ( !oGisDb.sqlQueryEof( 0 ) )
              nameColumnGeometry = VarToString(
                                     oGisDb.sqlQueryGetField( getCmd( 109 ), 0 )
                                   ) ;
            oGisDb.sqlQueryClose( 0 ) ;
            isNewVersion = false ;
          }
          catch ( Exception )
          {
            // When the metadata query fails, a second probe query built from entry 44 decides the
            // scheme: if it opens, isNewVersion is true, and if it also fails, the older scheme is
            // assumed.
            oGisDb.sqlQueryClose( 0 ) ;
            try
            {
              oGisDb.sqlQueryOpen( Format( getCmd( 44 ), new object[]{ "" } ), 0 ) ;
              isNewVersion = true ;
              oGisDb.sqlQueryClose( 0 ) ;
            }
            catch ( Exception )
            {
              oGisDb.sqlQueryClose( 0 ) ;
              isNewVersion = false ;
            }
          }

          // Without a name from the metadata, the geometry column defaults to SHAPE (entry 116).
          if ( IsStringEmpty( nameColumnGeometry ) )
            nameColumnGeometry = getCmd( 116 ) ;
          // The chosen geometry column name is recorded in FSQLDialectList, which cursorFirst uses
          // to expand macros in user queries.
          updateDialectList( "", nameColumnGeometry ) ;

          try
          {
            // Only the older scheme looks up the UID column with entry 40; on the newer scheme,
            // and when the lookup fails or returns nothing, the default below applies.
            if ( !isNewVersion )
            {
              oGisDb.sqlQueryOpen( Format( getCmd( 40 ),
                                           new object[]{ Table, nameColumnGeometry }
                                         ), 0 ) ;
              if ( !oGisDb.sqlQueryEof( 0 ) )
                nameColumnUID = VarToString(
                                  oGisDb.sqlQueryGetField( getCmd( 110 ), 0 )
                                ) ;
              oGisDb.sqlQueryClose( 0 ) ;
            }
          }
          catch ( Exception )
          {
            oGisDb.sqlQueryClose( 0 ) ;
          }

          // Falls back to GEO_UID (entry 111) and records the choice in the dialect list the same
          // way as the geometry column.
          if ( IsStringEmpty( nameColumnUID ) )
            nameColumnUID = getCmd( 111 ) ;
          updateDialectList( "", nameColumnUID ) ;

          // The command list is rebuilt after the geometry and UID column names are settled.
          prepareCommandList() ;

          // nameTableIndex is formatted from Table, the geometry column name and entry 114, and
          // every index-table command afterwards uses it.
          nameTableIndex = Format( "",
                                   new object[]{ Table, nameColumnGeometry, getCmd( 114 ) }
                                 ) ;
        }
        catch ( Exception e )
        {
          // The error text names the table when no path is set, otherwise the path as returned by
          // GetSafeSQLPath, followed by the original message.
          if ( IsStringEmpty( Path ) )
            throw new EGIS_Exception( _rsrc( GIS_RS_ERR_LAYERSQLERROR ),
                                      Format( "", new object[]{ Table, e.Message } ),
                                      0
                                    ) ;
          throw new EGIS_Exception( _rsrc( GIS_RS_ERR_LAYERSQLERROR ),
                                    Format( "", new object[]{ GetSafeSQLPath( Path ), e.Message } ),
                                    0
                                  ) ;
        }
      }
      finally
      {
        // Restores the working directory saved before the connect, whether the connect succeeded
        // or not.
        if ( !IsStringEmpty( oldDir ) )
          ChDir( oldDir ) ;
      }
    }

    /// <inheritdoc/>
    protected override void macroDisconnect()
    {
      // Ends the database session; later calls through oGisDb need macroConnect again.
      oGisDb.sqlDisconnect() ;
    }

    /// <inheritdoc/>
    protected override void macroUpdateStart()
    {
      // lastUid set to -1 makes the first imported shape of this session fetch the current maximum
      // key through macroUidLast in macroShapeUpdate.
      lastUid = -1 ;
      // Opens the global update transaction that macroUpdateEnd commits; every call here needs a
      // matching macroUpdateEnd.
      oGisDb.sqlTransactGlobalUpdateStart() ;
    }

    /// <inheritdoc/>
    protected override void macroUpdateEnd()
    {
      // Table handles 0 (layer or spatial reference) and 1 (index table) are closed before the
      // commit, so pending appends are ended before the transaction completes.
      oGisDb.sqlTableClose( 0 ) ;
      oGisDb.sqlTableClose( 1 ) ;
      oGisDb.sqlTransactGlobalUpdateCommit() ;
    }

    /// <summary>
    /// Create master tables and their indexes.
    /// </summary>
    protected virtual void macroMasterCreate()
    {
      // On a read-only layer nothing is created.
      if ( IsReadOnly ) return ;

      // All DDL runs in one restructure transaction committed in the finally block; each statement
      // group has its own try, so a table or column that already exists makes only its own group
      // fail and the rest still run.
      oGisDb.sqlTransactRestructStart() ;
      try
      {
        try
        {
          // Entry 0 creates the field-list table with TABLENAME as primary key; entry 3 later
          // creates the variant with a composite key, and whichever exists first stays.
          oGisDb.sqlExec( getCmd( 0 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          // Entry 1 creates the master table that entries 38, 39 and 60 read and update.
          oGisDb.sqlExec( getCmd( 1 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          // Entry 2 creates the spatial-reference table with the offset and scale columns that
          // setUp reads back.
          oGisDb.sqlExec( getCmd( 2 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 3 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          // Entry 4 creates the geometry-columns table holding Z and M flags and ranges.
          oGisDb.sqlExec( getCmd( 4 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          // From here on the entries are mostly ALTER statements that add columns to existing
          // master, spatial-reference and geometry-columns tables; on a database that already has
          // a column the statement fails and is skipped.
          oGisDb.sqlExec( getCmd( 5 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 133 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 6 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 7 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 8 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 132 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 132 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 9 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 133 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 10 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 11 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 12 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          // Entry 13 drops the INDEXED column from the field-list table.
          oGisDb.sqlExec( getCmd( 13 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 133 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 14 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 132 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 132 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 133 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 15 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 16 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 17 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 133 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          // Entry 19 (ZMAX) and entry 81 share one try, so a failure of the first skips the
          // second.
          oGisDb.sqlExec( getCmd( 19 ) ) ;
          oGisDb.sqlExec( getCmd( 81 ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 18 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 20 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 21 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 22 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 23 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 24 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 25 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 26 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 28 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 27 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 29 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 133 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( getCmd( 30 ) ) ;
          oGisDb.sqlExec( Format( getCmd( 131 ), new object[]{ "", "", "" } ) ) ;
        }
        catch ( Exception ) {}
      }
      finally
      {
        // The restructure transaction is committed even when statements failed, so the groups that
        // succeeded are kept.
        oGisDb.sqlTransactRestructCommit() ;
      }
    }

    /// <inheritdoc/>
    protected override void macroMasterUpdate(
      DRAROVEL_Extent        _extent,
      DRAROVEL_ShapeType     _type  ,
      String             _name  ,
      DRAROVEL_DimensionType _dim
    )
    {
      int         typeId      ;
      int         count = 0   ;
      double      gridSize    ;
      uint        cnt         ;
      int         fakeLastUid ;
      bool        busyStop    ;
      DRAROVEL_Extent idx = new DRAROVEL_Extent() ;
      DRAROVEL_Extent ext ;

      // On a read-only layer the master row and index are left unchanged.
      if ( IsReadOnly ) return ;

      // The written type is added to the supported set and becomes the default, so later readShape
      // calls request geometry of this type.
      FSupportedShapes = ( FSupportedShapes +
                           new DRAROVEL_ShapeTypeSet( _type )
                         ) ;
      DefaultShapeType = _type ;

      // Query slot 0 and table handles 0 and 1 are closed first, because the recount and the index
      // rebuild below reuse them.
      oGisDb.sqlQueryClose( 0 ) ;
      oGisDb.sqlTableClose( 0 ) ;
      oGisDb.sqlTableClose( 1 ) ;

      try
      {
        // Entry 43 counts the rows of the layer table; any failure reading the count leaves it at
        // 0, which skips the rebuild.
        oGisDb.sqlQueryOpen( Format( getCmd( 43 ), new object[]{ Table } ), 0 ) ;
        try
        {
          count = VarToInt32( oGisDb.sqlQueryGetField( getCmd( 115 ), 0 ) ) ;
        }
        catch ( Exception )
        {
          count = 0 ;
        }
      }
      finally
      {
        oGisDb.sqlQueryClose( 0 ) ;
      }

      // The index is rebuilt only when the table has rows and either the row count differs from
      // idxCount read at setUp or the new extent is not contained in the current Extent.
      if ( ( ( idxCount != count ) || !GisIsContainExtent( Extent, _extent ) ) &&
           ( count > 0 )
         )
      {
        // Grid size is the square root of extent area per shape: an extent of 1000 by 500 with 200
        // shapes gives sqrt(500000 / 200) = 50, so one cell averages one shape.
        gridSize = Math.Sqrt( ( _extent.XMax - _extent.XMin ) *
                              ( _extent.YMax - _extent.YMin ) / count
                            ) ;
        // A zero-width or zero-height extent gives a grid size of 0, and the rebuild is skipped.
        if ( gridSize > 0 )
        {
          cnt         = 0 ;
          // fakeLastUid is the total shown in progress messages.
          fakeLastUid = GetLastUid() ;
          busyStop    = false ;

          macroUpdateStart() ;
          try
          {
            // disableJoin makes cursorFirst select the layer rows without the join to the index
            // table, whose rows are deleted on the next line and rewritten in this loop.
            cursorSql[ 0 ].disableJoin = true ;
            oGisDb.sqlExec( Format( getCmd( 53 ), new object[]{ nameTableIndex } ) ) ;

            // A whole-world cursor with deleted shapes skipped visits every stored shape once.
            cursorFirst( 0, false, GisWholeWorld(), "", null, "", true ) ;
            while ( !cursorEof( 0 ) )
            {
              try
              {
                // Null or deleted shapes get no index row, but still count toward progress.
                if ( ( cursorShape( 0 ) != null ) && !cursorShape( 0 ).IsDeleted )
                {
                  // Each shape gets a new row appended on table handle 1.
                  sqlTableAppend( 1, nameTableIndex, _type ) ;

                  ext = cursorShape( 0 ).Extent ;
                  // Cell numbers are floor((coordinate − origin) / gridSize): with origin 0 and
                  // grid 50, an extent from X 120 to 260 gives cells 2 to 5; negative offsets
                  // floor downwards, so −10 becomes cell −1.
                  idx.XMin = Math.Floor( ( ext.XMin - idxOriginX ) / gridSize ) ;
                  ext = cursorShape( 0 ).Extent ;
                  idx.XMax = Math.Floor( ( ext.XMax - idxOriginX ) / gridSize ) ;
                  ext = cursorShape( 0 ).Extent ;
                  idx.YMin = Math.Floor( ( ext.YMin - idxOriginY ) / gridSize ) ;
                  ext = cursorShape( 0 ).Extent ;
                  idx.YMax = Math.Floor( ( ext.YMax - idxOriginY ) / gridSize ) ;

                  // The row is keyed by entry 112 (GEO_GID), the same key macroShapeDelete and
                  // macroShapeUpdate use for index rows, and the cell bounds are truncated to
                  // integers.
                  macroTableSetField( 1, getCmd( 112 ), cursorShape( 0 ).Uid ) ;
                  macroTableSetField( 1, getCmd(  97 ), Trunc( idx.XMin ) ) ;
                  macroTableSetField( 1, getCmd(  98 ), Trunc( idx.XMax ) ) ;
                  macroTableSetField( 1, getCmd(  99 ), Trunc( idx.YMin ) ) ;
                  macroTableSetField( 1, getCmd( 100 ), Trunc( idx.YMax ) ) ;
                  oGisDb.sqlTablePost( 1 ) ;
                }

                cnt++ ;
                // cnt % 100 == 1 gives progress callbacks at records 1, 101, 201 and so on; a stop
                // request from the viewer ends the rebuild early.
                if ( ( cnt % 100 == 1 ) && ( Viewer != null ) )
                {
                  Viewer.BusyShake( this, cursorShape( 0 ).Uid, fakeLastUid,
                                    ref busyStop ) ;
                  if ( busyStop )
                    break ;
                }
              }
              finally
              {
                // cursorNext sits in a finally block, so a failing record still advances the
                // cursor and the loop cannot repeat it forever.
                cursorNext( 0 ) ;
              }
            }
          }
          finally
          {
            // The session is closed and the new grid size kept even after an early stop; the join
            // is enabled again for normal cursors.
            macroUpdateEnd() ;
            idxGridSize = gridSize ;
            cursorSql[ 0 ].disableJoin = false ;
          }
        }
      }

      // Type ids follow the same numbering that setUp and GetAvailableLayers map back: 1 point, 2
      // multipoint, 3 arc, 4 polygon; other types are stored as 1.
      switch ( _type )
      {
        case DRAROVEL_ShapeType.gisShapeTypePoint      : { typeId = 1 ; break ; }
        case DRAROVEL_ShapeType.gisShapeTypeMultiPoint : { typeId = 2 ; break ; }
        case DRAROVEL_ShapeType.gisShapeTypeArc        : { typeId = 3 ; break ; }
        case DRAROVEL_ShapeType.gisShapeTypePolygon    : { typeId = 4 ; break ; }
        default                                    : { typeId = 1 ; break ; }
      }

      try
      {
        // The extent and grid parameters go to the master row via entry 60; the grid origin is
        // written unchanged, and a failing update is ignored.
        oGisDb.sqlExec( Format( getCmd( 60 ),
                                new object[]{ typeId,
                                              DotFloatToStr( _extent.XMin ),
                                              DotFloatToStr( _extent.YMin ),
                                              DotFloatToStr( _extent.XMax ),
                                              DotFloatToStr( _extent.YMax ),
                                              DotFloatToStr( idxOriginX ),
                                              DotFloatToStr( idxOriginY ),
                                              DotFloatToStr( idxGridSize ),
                                              Table }
                              ) ) ;
      }
      catch ( Exception ) {}
    }

    /// <summary>
    /// Create layer, index and metadata tables.
    /// </summary>
    /// <param name="_extent">
    /// layer extent
    /// </param>
    /// <param name="_type">
    /// layer shape type
    /// </param>
    protected virtual void macroTableCreate(
      DRAROVEL_Extent    _extent,
      DRAROVEL_ShapeType _type
    )
    {
      int    typeId = 1 ;
      bool   newSrs ;
      string wkt ;

      // On a read-only layer no tables are created.
      if ( IsReadOnly ) return ;

      // Layer and index tables are created in one restructure transaction, committed before the
      // metadata rows below are written.
      oGisDb.sqlTransactRestructStart() ;
      try
      {
        try
        {
          // Points and multipoints use entry 31, arcs 32 and polygons 33; any other type uses 31
          // with typeId left at 1.
          if ( _type == DRAROVEL_ShapeType.gisShapeTypePoint )
          {
            oGisDb.sqlExec( Format( getCmd( 31 ), new object[]{ Table } ) ) ;
            typeId = 1 ;
          }
          else
          if ( _type == DRAROVEL_ShapeType.gisShapeTypeMultiPoint )
          {
            oGisDb.sqlExec( Format( getCmd( 31 ), new object[]{ Table } ) ) ;
            typeId = 2 ;
          }
          else
          if ( _type == DRAROVEL_ShapeType.gisShapeTypeArc )
          {
            oGisDb.sqlExec( Format( getCmd( 32 ), new object[]{ Table } ) ) ;
            typeId = 3 ;
          }
          else
          if ( _type == DRAROVEL_ShapeType.gisShapeTypePolygon )
          {
            oGisDb.sqlExec( Format( getCmd( 33 ), new object[]{ Table } ) ) ;
            typeId = 4 ;
          }
          else
            oGisDb.sqlExec( Format( getCmd( 31 ), new object[]{ Table } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          // The index table and its indexes share one try, so a failure creating the table skips
          // the indexes as well.
          oGisDb.sqlExec( Format( getCmd( 34 ), new object[]{ nameTableIndex } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", nameTableIndex, "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", nameTableIndex, "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", nameTableIndex, "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", nameTableIndex, "" } ) ) ;
          oGisDb.sqlExec( Format( getCmd( 130 ), new object[]{ "", nameTableIndex, "" } ) ) ;
        }
        catch ( Exception ) {}
      }
      finally
      {
        oGisDb.sqlTransactRestructCommit() ;
      }

      try
      {
        // A newly created layer starts without Z or M, with a zero grid origin and size, zero
        // offsets and unit scales; these values go into the spatial reference and master rows
        // below.
        hasElevation = false ;
        hasMeasure   = false ;
        idxOriginX   = 0 ;
        idxOriginY   = 0 ;
        idxGridSize  = 0 ;
        falseX       = 0 ;
        falseY       = 0 ;
        scaleXY      = 1 ;
        falseZ       = 0 ;
        scaleZ       = 1 ;
        falseM       = 0 ;
        scaleM       = 1 ;

        // With a dataset name, an existing spatial reference whose authority equals the dataset
        // name is reused and no new row is written; without a dataset a new reference is always
        // added.
        if ( !IsStringEmpty( nameDataset ) )
        {
          newSrs = true ;
          try
          {
            oGisDb.sqlQueryOpen( Format( getCmd( 36 ), new object[]{ nameDataset } ), 0 ) ;
            if ( !oGisDb.sqlQueryEof( 0 ) )
            {
              newSrs = false ;
              srId = VarToInt32( oGisDb.sqlQueryGetField( getCmd( 120 ), 0 ) ) ;
            }
          }
          finally
          {
            oGisDb.sqlQueryClose( 0 ) ;
          }
        }
        else
          newSrs = true ;

        // A coordinate system with EPSG 0 is stored with an empty WKT.
        if ( CS.EPSG == 0 )
          wkt = "" ;
        else
          wkt = CS.FullWKT ;

        // A new reference is first appended through table handle 0 and its SRID read back from
        // entry 120; if that fails, the fixed insert of entry 64 and the lookup of entry 42 are
        // tried, and any failure leaves srId 0.
        if ( newSrs )
        {
          try
          {
            oGisDb.sqlTableClose( 0 ) ;
            try
            {
              sqlTableAppend( 0, "", _type ) ;
              macroTableSetField( 0, getCmd( 122 ), wkt ) ;
              macroTableSetField( 0, getCmd( 123 ), DotFloatToStr( falseX  ) ) ;
              macroTableSetField( 0, getCmd( 124 ), DotFloatToStr( falseY  ) ) ;
              macroTableSetField( 0, getCmd( 127 ), DotFloatToStr( scaleXY ) ) ;
              macroTableSetField( 0, getCmd( 125 ), DotFloatToStr( falseZ  ) ) ;
              macroTableSetField( 0, getCmd( 128 ), DotFloatToStr( scaleZ  ) ) ;
              macroTableSetField( 0, getCmd( 126 ), DotFloatToStr( falseM  ) ) ;
              macroTableSetField( 0, getCmd( 129 ), DotFloatToStr( scaleM  ) ) ;
              oGisDb.sqlTablePost( 0 ) ;
              srId = VarToInt32( oGisDb.sqlTableGetField( 0, getCmd( 120 ) ) ) ;
              oGisDb.sqlTableClose( 0 ) ;
            }
            catch ( Exception )
            {
              oGisDb.sqlExec( Format( getCmd( 64 ),
                                      new object[]{ wkt,
                                                    DotFloatToStr( falseX  ),
                                                    DotFloatToStr( falseY  ),
                                                    DotFloatToStr( scaleXY ),
                                                    DotFloatToStr( falseZ  ),
                                                    DotFloatToStr( scaleZ  ),
                                                    DotFloatToStr( falseM  ),
                                                    DotFloatToStr( scaleM  ) }
                                    ) ) ;
              oGisDb.sqlQueryOpen( getCmd( 42 ), 0 ) ;
              try
              {
                try
                {
                  srId = VarToInt32( oGisDb.sqlQueryGetField( getCmd( 115 ), 0 ) ) ;
                }
                catch ( Exception )
                {
                  srId = 0 ;
                }
              }
              finally
              {
                oGisDb.sqlQueryClose( 0 ) ;
              }
            }
          }
          catch ( Exception )
          {
            srId = 0 ;
            oGisDb.sqlTableClose( 0 ) ;
          }
        }

        // On the older scheme the geometry column is registered through entries 65 to 68; the
        // newer scheme registers the layer once through entry 71 instead.
        if ( !isNewVersion )
        {
          if ( IsStringEmpty( nameDataset ) )
            oGisDb.sqlExec( Format( getCmd( 66 ), new object[]{ Table, "", "" } ) ) ;
          else
          {
            if ( newSrs )
            {
              try
              {
                // Copying registrations for a new dataset reference is done with failures ignored.
                oGisDb.sqlExec( Format( getCmd( 65 ), new object[]{ nameDataset, srId } ) ) ;
              }
              catch ( Exception ) {}
            }
            oGisDb.sqlExec( Format( getCmd( 67 ), new object[]{ Table, "", nameDataset, srId } ) ) ;
          }
          oGisDb.sqlExec( Format( getCmd( 68 ),
                                  new object[]{ 1, typeId, getCmd( 116 ), Table }
                                ) ) ;
        }
        else
        {
          // The catalogue row receives a random GUID, the upper-cased table name and the XML
          // geometry definition built from the current coordinate system.
          oGisDb.sqlExec( Format( getCmd( 71 ),
                                  new object[]{ prepareRandomGuid(),
                                                "",
                                                Table,
                                                UpperCase( Table ),
                                                "" + Table,
                                                1,
                                                typeId,
                                                getCmd( 116 ),
                                                "",
                                                "",
                                                prepareGeometryDefinition(),
                                                "",
                                                "",
                                                1,
                                                "",
                                                "" }
                                ) ) ;
        }

        try
        {
          // The master row is first written with Z and M ranges (entry 70); a database without
          // those columns makes it fail and the shorter entry 69 is used.
          oGisDb.sqlExec( Format( getCmd( 70 ),
                                  new object[]{ Table,
                                                getCmd( 116 ),
                                                typeId,
                                                DotFloatToStr( _extent.XMin ),
                                                DotFloatToStr( _extent.YMin ),
                                                DotFloatToStr( _extent.XMax ),
                                                DotFloatToStr( _extent.YMax ),
                                                DotFloatToStr( idxOriginX ),
                                                DotFloatToStr( idxOriginY ),
                                                DotFloatToStr( idxGridSize ),
                                                srId,
                                                hasElevation ? 1 : 0,
                                                hasMeasure ? 1 : 0,
                                                DotFloatToStr( ZLow ),
                                                DotFloatToStr( ZHigh ),
                                                DotFloatToStr( MLow ),
                                                DotFloatToStr( MHigh ),
                                                getCmdGEOUID( 0 ) }
                                ) ) ;
        }
        catch ( Exception )
        {
          oGisDb.sqlExec( Format( getCmd( 69 ),
                                  new object[]{ Table,
                                                getCmd( 116 ),
                                                typeId,
                                                DotFloatToStr( _extent.XMin ),
                                                DotFloatToStr( _extent.YMin ),
                                                DotFloatToStr( _extent.XMax ),
                                                DotFloatToStr( _extent.YMax ),
                                                DotFloatToStr( idxOriginX ),
                                                DotFloatToStr( idxOriginY ),
                                                DotFloatToStr( idxGridSize ),
                                                srId,
                                                hasElevation ? 1 : 0,
                                                hasMeasure ? 1 : 0,
                                                getCmdGEOUID( 0 ) }
                                ) ) ;
        }
      }
      catch ( Exception )
      {
        // Any failure in the metadata steps falls back to macroMasterUpdate, which updates the
        // master row with the extent and type instead of inserting it.
        macroMasterUpdate( _extent, _type, "", DefaultDimension ) ;
      }

      // On the older scheme the field list records the UID and geometry columns, plus SHAPE_LEN
      // for arcs and polygons and SHAPE_AREA for polygons, matching the columns macroShapeUpdate
      // fills.
      if ( !isNewVersion )
      {
        try
        {
          oGisDb.sqlExec( Format( getCmd( 72 ),
                                  new object[]{ getCmd( 111 ), getCmd( 111 ), getCmd( 111 ),
                                                1, 0, 0, Table }
                                ) ) ;
          oGisDb.sqlExec( Format( getCmd( 72 ),
                                  new object[]{ getCmd( 116 ), getCmd( 116 ), getCmd( 116 ),
                                                1, 0, 1, Table }
                                ) ) ;
          if ( ( _type == DRAROVEL_ShapeType.gisShapeTypeArc     ) ||
               ( _type == DRAROVEL_ShapeType.gisShapeTypePolygon )
             )
            oGisDb.sqlExec( Format( getCmd( 72 ),
                                    new object[]{ getCmd( 117 ), getCmd( 117 ), getCmd( 117 ),
                                                  1, 0, 0, Table }
                                  ) ) ;
          if ( _type == DRAROVEL_ShapeType.gisShapeTypePolygon )
            oGisDb.sqlExec( Format( getCmd( 72 ),
                                    new object[]{ getCmd( 118 ), getCmd( 118 ), getCmd( 118 ),
                                                  1, 0, 0, Table }
                                  ) ) ;
        }
        catch ( Exception ) {}
      }
    }

    /// <inheritdoc/>
    protected override void macroTableAlter(
      DRAROVEL_LayerVector _layer
    )
    {
      DRAROVEL_FieldInfo fld ;
      string         fieldName ;
      int            extensionMethod ;
      int            maxWidth ;
      int            nameLen ;
      string         tableName ;

      // On a read-only layer the table structure is left unchanged.
      if ( IsReadOnly ) return ;

      // Query slot 0 and table handle 0 are closed first, since the ALTER statements below change
      // the table they may hold.
      oGisDb.sqlQueryClose( 0 ) ;
      oGisDb.sqlTableClose( 0 ) ;

      try
      {
        // Entry 94 gives the longest allowed export name; 16 is used when it cannot be parsed.
        extensionMethod = StrToInt( getCmd( 94 ) ) ;
      }
      catch ( Exception )
      {
        extensionMethod = 16 ;
      }

      try
      {
        // Entry 95 gives the widest string column created with entry 84; 1999 is used when it is
        // empty or not a number.
        if ( !IsStringEmpty( getCmd( 95 ) ) )
          maxWidth = StrToInt( getCmd( 95 ) ) ;
        else
          maxWidth = 1999 ;
      }
      catch ( Exception )
      {
        maxWidth = 1999 ;
      }

      // Export names are prepared on the source layer; the second argument is true when the
      // structure comes from another layer.
      _layer.PrepareExportFieldNames( extensionMethod, this != _layer ) ;

      tableName = Table ;
      // All column changes run in one restructure transaction committed in the finally block, even
      // after a failure.
      oGisDb.sqlTransactRestructStart() ;
      try
      {
        for ( int i = 0; i < _layer.Fields.Count; i++ )
        {
          fld       = _layer.FieldInfo( i ) ;
          fieldName = fld.ExportName ;
          // nameLen is the name length plus 2, capped at extensionMethod: "ABC" with a cap of 16
          // gives 5, and a 20-character name gives 16. It limits the prefix kept when a name must
          // be changed.
          nameLen   = Math.Min( ( fieldName != null ? fieldName.Length : 0 ) + 2,
                                extensionMethod
                              ) ;

          // Temporary fields are never written to the table.
          if ( fld.Temporary )
            continue ;

          // Deleted fields are dropped from the table and removed from the field list; a failing
          // drop is ignored, so the field list row is still removed.
          if ( fld.Deleted )
          {
            try
            {
              oGisDb.sqlExec( Format( getCmd( 83 ), new object[]{ tableName, fieldName } ) ) ;
            }
            catch ( Exception ) {}
            deleteFieldDefinition( fieldName ) ;
          }
          else
          if ( !fld.Saved || ( _layer != this ) )
          {
            // Up to 256 names are tried: after a failure the name is shortened and given the
            // counter j, and the failure at j = 255 is rethrown.
            for ( int j = 0; j <= 255; j++ )
            {
              try
              {
                switch ( fld.FieldType )
                {
                  case DRAROVEL_FieldType.gisFieldTypeString :
                    {
                      // Strings up to maxWidth use entry 84 with the requested width; wider
                      // strings use entry 85.
                      if ( fld.NewWidth <= maxWidth )
                        oGisDb.sqlExec( Format( getCmd( 84 ),
                                                new object[]{ tableName, fieldName, fld.NewWidth }
                                              ) ) ;
                      else
                        oGisDb.sqlExec( Format( getCmd( 85 ),
                                                new object[]{ tableName, fieldName }
                                              ) ) ;
                      addFieldDefinition( fieldName, fld.FieldType ) ;
                      break ;
                    }
                  case DRAROVEL_FieldType.gisFieldTypeDate :
                    {
                      oGisDb.sqlExec( Format( getCmd( 87 ), new object[]{ tableName, fieldName } ) ) ;
                      addFieldDefinition( fieldName, fld.FieldType ) ;
                      break ;
                    }
                  case DRAROVEL_FieldType.gisFieldTypeBoolean :
                    {
                      oGisDb.sqlExec( Format( getCmd( 88 ), new object[]{ tableName, fieldName } ) ) ;
                      addFieldDefinition( fieldName, fld.FieldType ) ;
                      break ;
                    }
                  case DRAROVEL_FieldType.gisFieldTypeNumber :
                    {
                      // A number with no decimals is created with entry 89 and recorded as a
                      // number; with decimals it is created as a double and recorded as a float.
                      if ( fld.NewDecimal == 0 )
                      {
                        oGisDb.sqlExec( Format( getCmd( 89 ), new object[]{ tableName, fieldName } ) ) ;
                        addFieldDefinition( fieldName, DRAROVEL_FieldType.gisFieldTypeNumber ) ;
                      }
                      else
                      {
                        oGisDb.sqlExec( Format( getCmd( 90 ), new object[]{ tableName, fieldName } ) ) ;
                        addFieldDefinition( fieldName, DRAROVEL_FieldType.gisFieldTypeFloat ) ;
                      }
                      break ;
                    }
                  case DRAROVEL_FieldType.gisFieldTypeFloat :
                    {
                      oGisDb.sqlExec( Format( getCmd( 90 ), new object[]{ tableName, fieldName } ) ) ;
                      addFieldDefinition( fieldName, fld.FieldType ) ;
                      break ;
                    }
                  // Field types not listed here throw; that exception is caught below like a
                  // failed ALTER, so the field is retried under new names until j reaches 255.
                  default :
                    throw new EGIS_Exception( _rsrc( GIS_RS_ERR_WRONGFIELD ), "", 0 ) ;
                }
                // Success leaves the retry loop at once.
                break ;
              }
              catch ( Exception )
              {
                // The replacement name is built from the first nameLen − 2 characters of the
                // current name and the counter j.
                fieldName = Format( "",
                                    new object[]{ Copy( fieldName, StringFirst(), nameLen - 2 ), j }
                                  ) ;
                if ( j == 255 )
                  throw ;
              }
            }

            // The field is marked saved and takes the name that was actually created, so later
            // writes use the renamed column.
            fld.Saved      = true ;
            fld.ExportName = fieldName ;
            fld.Name       = fld.ExportName ;
            fld.Width      = fld.NewWidth ;
            fld.Decimal    = fld.NewDecimal ;
          }
          else
          {
            // A rename of an already saved field is reverted to its stored name.
            if ( fld.NewName != fld.Name )
            {
              fld.NewName    = fld.Name ;
              fld.ExportName = fld.Name ;
            }

            // A changed width of a saved string column is attempted with entry 86; on failure
            // NewWidth is set back to the stored width.
            if ( ( fld.FieldType == DRAROVEL_FieldType.gisFieldTypeString ) &&
                 ( fld.NewWidth != fld.Width )
               )
            {
              try
              {
                oGisDb.sqlExec( Format( getCmd( 86 ),
                                        new object[]{ tableName, fieldName, fld.NewWidth }
                                      ) ) ;
              }
              catch ( Exception )
              {
                fld.NewWidth = fld.Width ;
              }
            }
          }
        }
      }
      finally
      {
        oGisDb.sqlTransactRestructCommit() ;
      }
    }

    /// <summary>
    /// Drop layer and its metadata.
    /// </summary>
    protected virtual void macroTableDrop()
    {
      // On a read-only layer nothing is dropped.
      if ( IsReadOnly ) return ;

      // Every step has its own try inside one restructure transaction, so a missing registration
      // or table does not stop the remaining cleanup.
      oGisDb.sqlTransactRestructStart() ;
      try
      {
        // On the older scheme the geometry-column registration and spatial references used only by
        // this layer are removed; on the newer scheme the master row is deleted instead.
        if ( !isNewVersion )
        {
          try
          {
            oGisDb.sqlExec( Format( getCmd( 55 ), new object[]{ Table } ) ) ;
          }
          catch ( Exception ) {}
          try
          {
            oGisDb.sqlExec( Format( getCmd( 56 ), new object[]{ Table } ) ) ;
          }
          catch ( Exception ) {}
        }
        else
        {
          try
          {
            oGisDb.sqlExec( Format( getCmd( 58 ), new object[]{ Table } ) ) ;
          }
          catch ( Exception ) {}
        }

        try
        {
          // Field-list rows for this table are removed on both schemes.
          oGisDb.sqlExec( Format( getCmd( 57 ), new object[]{ Table } ) ) ;
        }
        catch ( Exception ) {}

        if ( !isNewVersion )
        {
          try
          {
            oGisDb.sqlExec( Format( getCmd( 59 ), new object[]{ Table } ) ) ;
          }
          catch ( Exception ) {}
          try
          {
            oGisDb.sqlExec( Format( getCmd( 60 ), new object[]{ Table } ) ) ;
          }
          catch ( Exception ) {}
        }

        try
        {
          // The layer table is dropped first, then the grid index table named by nameTableIndex.
          oGisDb.sqlExec( Format( getCmd( 35 ), new object[]{ Table } ) ) ;
        }
        catch ( Exception ) {}

        try
        {
          oGisDb.sqlExec( Format( getCmd( 35 ), new object[]{ nameTableIndex } ) ) ;
        }
        catch ( Exception ) {}
      }
      finally
      {
        oGisDb.sqlTransactRestructCommit() ;
      }
    }

    /// <summary>
    /// Set a field value in an opened table.
    /// </summary>
    /// <param name="_id">
    /// table id
    /// </param>
    /// <param name="_name">
    /// field name
    /// </param>
    /// <param name="_val">
    /// field value
    /// </param>
    protected virtual void macroTableSetField(
      int    _id  ,
      string _name,
      object _val
    )
    {
      int idx ;

      // On a read-only layer nothing is written.
      if ( IsReadOnly ) return ;

      // FindField returns a negative index for names that are not layer fields, such as the index
      // cell columns or the UID column.
      idx = FindField( _name ) ;
      try
      {
        // Layer fields not marked FileFormat are written under their export name with their
        // requested width; other names are written as given with width 1. Exceptions are
        // swallowed, so a failed write leaves the column as it was and is not reported.
        if ( ( idx >= 0 ) && !FieldInfo( idx ).FileFormat )
          oGisDb.sqlTableSetField( _id,
                                   FieldInfo( idx ).ExportName,
                                   _val,
                                   FieldInfo( idx ).NewWidth
                                 ) ;
        else
          oGisDb.sqlTableSetField( _id, _name, _val, 1 ) ;
      }
      catch ( Exception ) {}
    }

    /// <summary>
    /// Delete a shape.
    /// </summary>
    /// <param name="_uid">
    /// uid of the shape
    /// </param>
    protected virtual void macroShapeDelete(
      int _uid
    )
    {
      // On a read-only layer nothing is deleted.
      if ( IsReadOnly ) return ;

      try
      {
        // The layer row and the index row are deleted in separate tries, so a failure deleting one
        // does not keep the other.
        oGisDb.sqlExec( Format( getCmd( 52 ),
                                new object[]{ Table, nameColumnUID, _uid }
                              ) ) ;
      }
      catch ( Exception ) {}

      try
      {
        // Index rows are keyed by GEO_GID (entry 112), not by the layer's UID column.
        oGisDb.sqlExec( Format( getCmd( 52 ),
                                new object[]{ nameTableIndex, getCmd( 112 ), _uid }
                              ) ) ;
      }
      catch ( Exception ) {}
    }

    /// <inheritdoc/>
    protected override void macroShapeUpdate(
      DRAROVEL_Shape _shp   ,
      bool       _import
    )
    {
      DRAROVEL_FieldInfo fld ;
      object         val ;
      int            uid ;
      string         str ;
      int            retry ;
      DRAROVEL_Extent    idx = new DRAROVEL_Extent() ;
      DRAROVEL_Extent    ext ;
      Random         rnd ;

      // On a read-only layer nothing is written.
      if ( IsReadOnly ) return ;

      uid = -1 ;
      // The row write runs in an update transaction committed in the finally block; the index row
      // below is written after that commit.
      oGisDb.sqlTransactUpdateStart() ;
      try
      {
        // Up to 9 attempts are made; each failure waits a random 0–99 ms and refreshes lastUid
        // before the next attempt.
        retry = 9 ;
        while ( retry > 0 )
        {
          try
          {
            bool update       = false ;
            bool skipGeometry = false ;

            if ( _import )
            {
              // Imported shapes get consecutive uids from lastUid, fetched once per session: with
              // a stored maximum of 41 the first import gets 42 and the next 43.
              if ( lastUid < 0 )
                lastUid = macroUidLast() ;
              lastUid++ ;
              uid = lastUid ;

              // The row is appended only on the first attempt; retries reuse that pending row and
              // only set a new uid.
              if ( retry == 9 )
                sqlTableAppend( 0, Table, _shp.ShapeType ) ;

              if ( IsStringEmpty( nameColumnUID ) )
                macroTableSetField( 0, getCmd( 111 ), uid ) ;
              else
                macroTableSetField( 0, nameColumnUID, uid ) ;
            }
            else
            {
              // Edited shapes keep their uid and open the existing row; geometry is skipped when
              // it has not changed and the shape is not new.
              update       = true ;
              uid          = _shp.Uid ;
              skipGeometry = !_shp.GeometryChanged && !_shp.IsNewShape ;
              sqlTableOpenWrite( 0, Table, nameColumnUID, uid ) ;
            }

            if ( !skipGeometry )
              sqlTableSetGeometry( 0, nameColumnGeometry, _shp ) ;

            // Only exportable fields are written.
            for ( int i = 0; i < Fields.Count; i++ )
            {
              fld = FieldInfo( i ) ;
              if ( ( fld.Flags & DRAROVEL_FieldFlags.gisFieldFlagExportable ) == 0 )
                continue ;

              // On update a field is written only if modified: by index when the shape's layer has
              // the same field name at that position, otherwise by name.
              if ( update )
              {
                if ( _shp.Layer.FieldInfo( i ).NewName == fld.NewName )
                {
                  if ( !_shp.IsFieldModifiedEx( i ) )
                    continue ;
                }
                else
                if ( !_shp.IsFieldModified( fld.NewName ) )
                  continue ;
              }

              // The UID field takes its value from GEO_UID (entry 111) on the shape, whatever its
              // exported name.
              if ( fld.IsUID )
                val = _shp.GetFieldEx( getCmd( 111 ) ) ;
              else
                val = _shp.GetFieldEx( fld.NewName ) ;

              switch ( fld.FieldType )
              {
                case DRAROVEL_FieldType.gisFieldTypeString :
                  {
                    // Null string values are written as they are; other values are converted to
                    // strings first.
                    if ( VarIsNull( val ) )
                      macroTableSetField( 0, fld.NewName, val ) ;
                    else
                    {
                      str = VarToString( val ) ;
                      macroTableSetField( 0, fld.NewName, str ) ;
                    }
                    break ;
                  }
                case DRAROVEL_FieldType.gisFieldTypeDate    :
                case DRAROVEL_FieldType.gisFieldTypeBoolean :
                case DRAROVEL_FieldType.gisFieldTypeNumber  :
                case DRAROVEL_FieldType.gisFieldTypeFloat   :
                  {
                    macroTableSetField( 0, fld.NewName, val ) ;
                    break ;
                  }
                // Any other field type throws and counts as a failed attempt for the retry loop.
                default :
                  throw new EGIS_Exception( _rsrc( GIS_RS_ERR_WRONGFIELD ), "", 0 ) ;
              }
            }

            // Arcs and polygons get their length in SHAPE_LEN, and polygons also their area in
            // SHAPE_AREA.
            if ( ( _shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc     ) ||
                 ( _shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon )
               )
              macroTableSetField( 0, getCmd( 117 ), _shp.Length() ) ;
            if ( _shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon )
              macroTableSetField( 0, getCmd( 118 ), _shp.Area() ) ;

            // A successful post sets retry to 0, which ends the loop.
            oGisDb.sqlTablePost( 0 ) ;
            retry = 0 ;
          }
          catch ( Exception )
          {
            retry-- ;
            // The exception from the last attempt is rethrown, after the finally block commits.
            if ( retry <= 0 )
              throw ;
            rnd = new Random() ;
            System.Threading.Thread.Sleep( rnd.Next( 100 ) ) ;
            // GetLastUid rereads the stored maximum so that the next attempt uses a new uid.
            lastUid = GetLastUid() ;
          }
        }
      }
      finally
      {
        oGisDb.sqlTransactUpdateCommit() ;
      }

      try
      {
        // Imported and new shapes get a new index row; an edit without a geometry change returns
        // here and leaves its index row as it was.
        if ( _import || _shp.IsNewShape )
        {
          sqlTableAppend( 1, nameTableIndex, _shp.ShapeType ) ;
          macroTableSetField( 1, getCmd( 112 ), uid ) ;
        }
        else
        {
          if ( !_shp.GeometryChanged )
            return ;
          sqlTableOpenWrite( 1, nameTableIndex, getCmd( 112 ), uid ) ;
        }

        // With a positive grid size the cells are floor((coordinate − origin) / grid size): origin
        // 0, grid 50 and X from 120 to 260 give 2 to 5. These are stored as doubles here, where
        // macroMasterUpdate passes them through Trunc. Without a grid every cell bound is 0.
        if ( idxGridSize > 0 )
        {
          ext = _shp.Extent ;
          idx.XMin = Math.Floor( ( ext.XMin - idxOriginX ) / idxGridSize ) ;
          ext = _shp.Extent ;
          idx.XMax = Math.Floor( ( ext.XMax - idxOriginX ) / idxGridSize ) ;
          ext = _shp.Extent ;
          idx.YMin = Math.Floor( ( ext.YMin - idxOriginY ) / idxGridSize ) ;
          ext = _shp.Extent ;
          idx.YMax = Math.Floor( ( ext.YMax - idxOriginY ) / idxGridSize ) ;
          macroTableSetField( 1, getCmd(  97 ), idx.XMin ) ;
          macroTableSetField( 1, getCmd(  98 ), idx.XMax ) ;
          macroTableSetField( 1, getCmd(  99 ), idx.YMin ) ;
          macroTableSetField( 1, getCmd( 100 ), idx.YMax ) ;
        }
        else
        {
          macroTableSetField( 1, getCmd(  97 ), 0 ) ;
          macroTableSetField( 1, getCmd(  98 ), 0 ) ;
          macroTableSetField( 1, getCmd(  99 ), 0 ) ;
          macroTableSetField( 1, getCmd( 100 ), 0 ) ;
        }
        // Any failure writing the index row is ignored, so the shape row stays committed.
        oGisDb.sqlTablePost( 1 ) ;
      }
      catch ( Exception ) {}
    }

    /// <summary>
    /// Get last uid stored in the table.
    /// </summary>
    /// <returns>
    /// Last uid.
    /// </returns>
    protected virtual int macroUidLast()
    {
      // Reads MAX of the UID column through query slot 0, the same slot cursor 0 uses, and closes
      // it again in the finally block.
      oGisDb.sqlQueryOpen( Format( getCmd( 41 ), new object[]{ nameColumnUID, Table } ), 0 ) ;
      try
      {
        try
        {
          return VarToInt32( oGisDb.sqlQueryGetField( getCmd( 115 ), 0 ) ) ;
        }
        catch ( Exception )
        {
          // Any failure reading the maximum, for example on an empty table, yields 0, so the first
          // new uid becomes 1.
          return 0 ;
        }
      }
      finally
      {
        oGisDb.sqlQueryClose( 0 ) ;
      }
    }

    /// <summary>
    /// Get a new uid.
    /// </summary>
    /// <returns>
    /// New uid.
    /// </returns>
    protected virtual int macroUidNew()
    {
      // Returns the stored maximum plus one; an empty table gives 1.
      return macroUidLast() + 1 ;
    }

    /// <summary>
    /// Reserve a new uid by inserting an empty record.
    /// </summary>
    /// <returns>
    /// Reserved uid or -1.
    /// </returns>
    protected virtual int macroUidReserve()
    {
      int    retry ;
      int    uid ;
      Random rnd ;
      int    result = -1 ;

      // Returns -1 on a read-only layer without touching the database.
      if ( IsReadOnly ) return result ;

      // The reservation runs in its own update session, closed by macroUpdateEnd in the finally
      // block.
      macroUpdateStart() ;
      try
      {
        uid   = -1 ;
        retry = 9 ;
        while ( retry > 0 )
        {
          try
          {
            // The first attempt takes the maximum plus one; each retry moves one higher, so a uid
            // another writer just took is skipped.
            if ( uid < 0 )
              uid = macroUidNew() ;
            else
              uid++ ;

            // One empty row is appended on the first attempt; retries only change its uid before
            // posting again.
            if ( retry == 9 )
              sqlTableAppend( 0, Table, DRAROVEL_ShapeType.gisShapeTypeUnknown ) ;

            if ( IsStringEmpty( nameColumnUID ) )
              macroTableSetField( 0, getCmd( 111 ), uid ) ;
            else
              macroTableSetField( 0, nameColumnUID, uid ) ;

            // Posting inserts a row that contains only the uid, which reserves it; after 9
            // failures the exception is rethrown.
            oGisDb.sqlTablePost( 0 ) ;
            retry = 0 ;
          }
          catch ( Exception )
          {
            retry-- ;
            if ( retry <= 0 )
              throw ;
            rnd = new Random() ;
            System.Threading.Thread.Sleep( rnd.Next( 100 ) ) ;
            lastUid = GetLastUid() ;
          }
        }
        result = uid ;
      }
      finally
      {
        macroUpdateEnd() ;
      }

      return result ;
    }

    /// <summary>
    /// Add a field to the layer structure.
    /// </summary>
    protected void macroAddField(
      string         _uidname,
      string         _name   ,
      DRAROVEL_FieldType _type   ,
      int            _width  ,
      int            _decimal
    )
    {
      // Saved is true and binary is 0 when the caller does not give them.
      macroAddField( _uidname, _name, _type, _width, _decimal, true, 0 ) ;
    }

    /// <summary>
    /// Add a field to the layer structure.
    /// </summary>
    protected void macroAddField(
      string         _uidname,
      string         _name   ,
      DRAROVEL_FieldType _type   ,
      int            _width  ,
      int            _decimal,
      bool           _saved
    )
    {
      // Binary is 0 when the caller does not give it.
      macroAddField( _uidname, _name, _type, _width, _decimal, _saved, 0 ) ;
    }

    /// <summary>
    /// Add a field to the layer structure.
    /// </summary>
    protected void macroAddField(
      string         _uidname,
      string         _name   ,
      DRAROVEL_FieldType _type   ,
      int            _width  ,
      int            _decimal,
      bool           _saved  ,
      int            _binary
    )
    {
      DRAROVEL_FieldInfo fld ;

      // The field is added first; if its name equals _uidname, ignoring case, that new last field
      // is then marked as the hidden, read-only UID. setUp passes this method to sqlQueryStructure
      // as the per-column callback.
      AddFieldInternal( _name, _type, _width, _decimal, _saved, _binary ) ;

      if ( ( CompareText( _name, _uidname ) == 0 ) && ( Fields.Count > 0 ) )
      {
        fld = FieldInfo( Fields.Count - 1 ) ;
        // FileFormat makes macroTableSetField write this column under its own name instead of an
        // export name.
        fld.FileFormat = true ;
        fld.ReadOnly   = true ;
        fld.Hidden     = true ;
        fld.IsUID      = true ;
      }
    }

    /// <summary>
    /// Update an entry of the dialect list.
    /// </summary>
    /// <param name="_name">
    /// entry name
    /// </param>
    /// <param name="_value">
    /// entry value
    /// </param>
    protected void updateDialectList(
      string _name ,
      string _value
    )
    {
      // Keeps one entry per name in the dialect list used to expand SQL macros.
      int idx = FSQLDialectList.IndexOfName( _name ) ;

      if ( idx != -1 )
      {
        // An existing entry is replaced with the new pair, or deleted when the value equals the
        // name, so identity mappings are never stored.
        if ( _name != _value )
          FSQLDialectList[ idx ] = _name + "" + _value ;
        else
          FSQLDialectList.Delete( idx ) ;
      }
      else
      if ( _name != _value )
        FSQLDialectList.Add( _name + "" + _value ) ;
    }

    /// <summary>
    /// Fetch a record for a given uid.
    /// </summary>
    /// <param name="_uid">
    /// uid of the record
    /// </param>
    /// <param name="_cursor">
    /// cursor number
    /// </param>
    /// <returns>
    /// True if the query was reopened.
    /// </returns>
    protected virtual bool macroFetchRecord(
      int _uid   ,
      int _cursor
    )
    {
      // Returns true when the query had to be reopened, false when the cursor already stands on
      // the requested uid.
      bool result = true ;

      // A query at its end, or on another uid, is reopened with entry 46 filtered to this uid on
      // the feature view.
      if ( !oGisDb.sqlQueryEof( _cursor ) &&
           ( VarToInt32( sqlQueryGetGEOUID( _cursor ) ) == _uid )
         )
        result = false ;

      if ( result )
      {
        oGisDb.sqlQueryClose( _cursor ) ;
        oGisDb.sqlQueryOpen( Format( getCmd( 46 ),
                                     new object[]{ ViewFeatures, nameColumnUID, _uid }
                                   ), _cursor ) ;
      }

      return result ;
    }

    /// <summary>
    /// Parse layer name into table and dataset names.
    /// </summary>
    protected void parseConfigLayerName()
    {
      DRAROVEL_Tokenizer tkn = new DRAROVEL_Tokenizer() ;
      try
      {
        // nameLayer is split at ';'; "Roads;Transport" gives table Roads and dataset Transport.
        tkn.ExecuteEx( nameLayer, ';', ' ' ) ;
        // A missing or empty first part throws BADPARAM.
        if ( ( tkn.Result.Count == 0 ) || IsStringEmpty( tkn.Result[ 0 ] ) )
          throw new EGIS_Exception( _rsrc( GIS_RS_ERR_BADPARAM ), "", 0 ) ;

        // One part clears the dataset name; with three or more parts neither case applies, and
        // Table and nameDataset keep their previous values.
        switch ( tkn.Result.Count )
        {
          case 1 :
            {
              Table       = tkn.Result[ 0 ] ;
              nameDataset = "" ;
              break ;
            }
          case 2 :
            {
              Table       = tkn.Result[ 0 ] ;
              nameDataset = tkn.Result[ 1 ] ;
              break ;
            }
        }
      }
      finally
      {
        // The tokenizer is freed whether parsing succeeded or threw.
        FreeObject( ref tkn ) ;
      }
    }

    /// <inheritdoc/>
    protected internal override object getFieldInternal(
      int    _uid   ,
      string _field ,
      int    _cursor
    )
    {
      object result ;

      // The query is repositioned on the uid only when it is not already there; the return value
      // is not used.
      macroFetchRecord( _uid, _cursor ) ;

      // A missing row or a failed field read both give Unassigned() rather than an exception.
      if ( !oGisDb.sqlQueryEof( _cursor ) )
      {
        try
        {
          result = oGisDb.sqlQueryGetField( _field, _cursor ) ;
        }
        catch ( Exception )
        {
          result = Unassigned() ;
        }
      }
      else
        result = Unassigned() ;

      return result ;
    }

    /// <inheritdoc/>
    protected internal override void setUp()
    {
      DRAROVEL_Extent ext = new DRAROVEL_Extent() ;
      object      val ;

      // FUseRTree is switched off before base.setUp runs; spatial filtering is done with the grid
      // index table instead.
      FUseRTree = false ;
      base.setUp() ;

      // setUp connects itself, so the command list and column names are ready before the master
      // row is read.
      macroConnect() ;

      // A layer without a master row throws LAYERNOEXIST after the query is closed.
      oGisDb.sqlQueryOpen( Format( getCmd( 38 ), new object[]{ Table } ), 0 ) ;
      if ( oGisDb.sqlQueryEof( 0 ) )
      {
        oGisDb.sqlQueryClose( 0 ) ;
        throw new EGIS_Exception( _rsrc( GIS_RS_ERR_LAYERNOEXIST ), Table, 0 ) ;
      }

      try
      {
        // Stored type codes 1, 2, 3, 4 and 9 map to point, multipoint, arc, polygon and
        // multipatch; any other code or a failed read gives an unknown default type.
        switch ( VarToInt32( oGisDb.sqlQueryGetField( getCmd( 108 ), 0 ) ) )
        {
          case  1 : { DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint      ; break ; }
          case  2 : { DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeMultiPoint ; break ; }
          case  3 : { DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeArc        ; break ; }
          case  4 : { DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePolygon    ; break ; }
          case  9 : { DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeMultiPatch ; break ; }
          default : { DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeUnknown    ; break ; }
        }
      }
      catch ( Exception )
      {
        DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeUnknown ;
      }

      // Each spatial-reference value is read on its own with its own default (SRID 0, offsets 0,
      // scales 1), so a missing column affects only that value.
      try
      {
        srId = VarToInt32( oGisDb.sqlQueryGetField( getCmd( 121 ), 0 ) ) ;
      }
      catch ( Exception )
      {
        srId = 0 ;
      }
      try
      {
        falseX = VarToDouble( oGisDb.sqlQueryGetField( getCmd( 123 ), 0 ) ) ;
      }
      catch ( Exception )
      {
        falseX = 0 ;
      }
      try
      {
        falseY = VarToDouble( oGisDb.sqlQueryGetField( getCmd( 124 ), 0 ) ) ;
      }
      catch ( Exception )
      {
        falseY = 0 ;
      }
      try
      {
        falseZ = VarToDouble( oGisDb.sqlQueryGetField( getCmd( 125 ), 0 ) ) ;
      }
      catch ( Exception )
      {
        falseZ = 0 ;
      }
      try
      {
        falseM = VarToDouble( oGisDb.sqlQueryGetField( getCmd( 126 ), 0 ) ) ;
      }
      catch ( Exception )
      {
        falseM = 0 ;
      }
      try
      {
        scaleXY = VarToDouble( oGisDb.sqlQueryGetField( getCmd( 127 ), 0 ) ) ;
      }
      catch ( Exception )
      {
        scaleXY = 1 ;
      }
      try
      {
        scaleZ = VarToDouble( oGisDb.sqlQueryGetField( getCmd( 128 ), 0 ) ) ;
      }
      catch ( Exception )
      {
        scaleZ = 1 ;
      }
      try
      {
        scaleM = VarToDouble( oGisDb.sqlQueryGetField( getCmd( 129 ), 0 ) ) ;
      }
      catch ( Exception )
      {
        scaleM = 1 ;
      }

      // A failure reading any extent bound sets the extent to GisNoWorld, which SaveData later
      // replaces with the first saved shape's extent.
      try
      {
        ext.XMin = VarToDouble( oGisDb.sqlQueryGetField( getCmd( 101 ), 0 ) ) ;
        ext.XMax = VarToDouble( oGisDb.sqlQueryGetField( getCmd( 102 ), 0 ) ) ;
        ext.YMin = VarToDouble( oGisDb.sqlQueryGetField( getCmd( 103 ), 0 ) ) ;
        ext.YMax = VarToDouble( oGisDb.sqlQueryGetField( getCmd( 104 ), 0 ) ) ;
        Extent = ext ;
      }
      catch ( Exception )
      {
        Extent = GisNoWorld() ;
      }

      // A failure here leaves the grid origin and size at 0, and cursorFirst then does not use the
      // index (idxGridSize <= 0).
      try
      {
        idxOriginX  = VarToDouble( oGisDb.sqlQueryGetField( getCmd( 105 ), 0 ) ) ;
        idxOriginY  = VarToDouble( oGisDb.sqlQueryGetField( getCmd( 106 ), 0 ) ) ;
        idxGridSize = VarToDouble( oGisDb.sqlQueryGetField( getCmd( 107 ), 0 ) ) ;
      }
      catch ( Exception )
      {
        idxOriginX  = 0 ;
        idxOriginY  = 0 ;
        idxGridSize = 0 ;
      }

      val = oGisDb.sqlQueryGetField( "", 0 ) ;
      // A non-null, non-zero Z flag sets Z as default dimension and reads the Z range; a failed
      // range read leaves ZLow and ZHigh as they were.
      if ( !VarIsNull( val ) && !VarIsEmpty( val ) && ( VarToInt32( val ) != 0 ) )
      {
        DefaultDimension = DRAROVEL_DimensionType.gisDimensionTypeZ ;
        hasElevation = true ;
        try
        {
          ZLow  = VarToDouble( oGisDb.sqlQueryGetField( "", 0 ) ) ;
          ZHigh = VarToDouble( oGisDb.sqlQueryGetField( "", 0 ) ) ;
        }
        catch ( Exception ) {}
      }

      val = oGisDb.sqlQueryGetField( "", 0 ) ;
      // A non-zero M flag sets the default dimension to ZM whatever the Z flag was, and reads the
      // M range the same way.
      if ( !VarIsNull( val ) && !VarIsEmpty( val ) && ( VarToInt32( val ) != 0 ) )
      {
        DefaultDimension = DRAROVEL_DimensionType.gisDimensionTypeZM ;
        hasMeasure = true ;
        try
        {
          MLow  = VarToDouble( oGisDb.sqlQueryGetField( "", 0 ) ) ;
          MHigh = VarToDouble( oGisDb.sqlQueryGetField( "", 0 ) ) ;
        }
        catch ( Exception ) {}
      }

      // A stored WKT sets the layer's coordinate system; a null or empty value leaves it
      // unchanged.
      val = oGisDb.sqlQueryGetField( getCmd( 122 ), 0 ) ;
      if ( !VarIsNull( val ) && !VarIsEmpty( val ) )
        SetCSByWKT( VarToString( val ) ) ;

      oGisDb.sqlQueryClose( 0 ) ;

      try
      {
        try
        {
          // idxCount is the row count at open time; macroMasterUpdate compares it with a fresh
          // count to decide whether to rebuild the index.
          oGisDb.sqlQueryOpen( Format( getCmd( 43 ), new object[]{ Table } ), 0 ) ;
          idxCount = VarToInt32( oGisDb.sqlQueryGetField( getCmd( 115 ), 0 ) ) ;
        }
        catch ( Exception )
        {
          idxCount = 0 ;
        }
      }
      finally
      {
        oGisDb.sqlQueryClose( 0 ) ;
      }

      try
      {
        try
        {
          // A query on the index table with a filter formatted from four Int32.MinValue values
          // decides useIndex: true only when it opens and returns no rows, false when it returns
          // rows or fails.
          oGisDb.sqlQueryOpen( Format( getCmd( 45 ),
                                       new object[]{ nameTableIndex,
                                                     Format( "",
                                                             new object[]{ -2147483648L,
                                                                           -2147483648L,
                                                                           -2147483648L,
                                                                           -2147483648L }
                                                           ) }
                                     ), 0 ) ;
          if ( oGisDb.sqlQueryEof( 0 ) )
            useIndex = true ;
          else
            useIndex = false ;
        }
        catch ( Exception )
        {
          useIndex = false ;
        }
      }
      finally
      {
        oGisDb.sqlQueryClose( 0 ) ;
      }

      // A query on the layer table is opened only to read its column structure; sqlQueryStructure
      // calls macroAddField for each column and passes nameColumnUID so the key column is marked.
      oGisDb.sqlQueryOpen( Format( getCmd( 45 ),
                                   new object[]{ Table,
                                                 Format( "", new object[]{ nameColumnUID } ) }
                                 ), 0 ) ;
      oGisDb.sqlQueryStructure( Table, nameColumnUID,
                                new DRAROVEL_OnLayerAddField( macroAddField )
                              ) ;
      oGisDb.sqlQueryClose( 0 ) ;

      // fixGEOUID starts at -1 for each setUp.
      fixGEOUID = -1 ;
      FFileInfo = "" ;
    }

    /// <inheritdoc/>
    protected internal override int cursorOpen()
    {
      int cursor ;

      // The base class chooses the cursor number; the local array is grown to reach it when
      // needed.
      cursor = base.cursorOpen() ;

      if ( cursor >= ( cursorSql != null ? cursorSql.Length : 0 ) )
        Array.Resize( ref cursorSql, cursor + 1 ) ;

      // Each open cursor owns one reusable shape object per geometry type, freed again in
      // cursorClose.
      cursorSql[ cursor ].curInUse       = true ;
      cursorSql[ cursor ].currPoint      = new DRAROVEL_ShapePoint     ( null, null, false, -1, null ) ;
      cursorSql[ cursor ].currMultipoint = new DRAROVEL_ShapeMultiPoint( null, null, false, -1, null ) ;
      cursorSql[ cursor ].currArc        = new DRAROVEL_ShapeArc       ( null, null, false, -1, null ) ;
      cursorSql[ cursor ].currPolygon    = new DRAROVEL_ShapePolygon   ( null, null, false, -1, null ) ;
      cursorSql[ cursor ].currMultiPatch = new DRAROVEL_ShapeMultiPatch( null, null, false, -1, null ) ;

      // Both join flags start cleared; macroMasterUpdate and GetShape set them only for the length
      // of one query.
      cursorSql[ cursor ].disableJoinPrimary = false ;
      cursorSql[ cursor ].disableJoin        = false ;

      // Only cursors above 0 are registered with oGisDb.
      if ( cursor > 0 )
        oGisDb.cursorOpen( cursor ) ;

      return cursor ;
    }

    /// <inheritdoc/>
    protected internal override void cursorClose(
      int _cursor
    )
    {
      // The cursor is marked free before its shape objects are released.
      cursorSql[ _cursor ].curInUse = false ;

      FreeObject( ref cursorSql[ _cursor ].currPoint      ) ;
      FreeObject( ref cursorSql[ _cursor ].currMultipoint ) ;
      FreeObject( ref cursorSql[ _cursor ].currArc        ) ;
      FreeObject( ref cursorSql[ _cursor ].currPolygon    ) ;
      FreeObject( ref cursorSql[ _cursor ].currMultiPatch ) ;

      // Free entries at the end of the array are trimmed: with cursors 0 and 1 in use and 2
      // already free, closing 3 shrinks the array to length 2; a free entry in the middle stays.
      for ( int i = ( cursorSql != null ? cursorSql.Length : 0 ) - 1; i >= 0; i-- )
      {
        if ( !cursorSql[ i ].curInUse )
          Array.Resize( ref cursorSql, i ) ;
        else
          break ;
      }

      // Only cursors above 0 are closed in oGisDb, matching cursorOpen, and only while oGisDb
      // exists.
      if ( ( _cursor > 0 ) && ( oGisDb != null ) )
        oGisDb.cursorClose( _cursor ) ;

      // The base class releases its own cursor state last.
      base.cursorClose( _cursor ) ;
    }

    /// <inheritdoc/>
    protected internal override void cursorFirst(
      int         _cursor     ,
      bool        _viewerCS   ,
      DRAROVEL_Extent _extent     ,
      string      _query      ,
      DRAROVEL_Shape  _shape      ,
      string      _de9i       ,
      bool        _skipDeleted
    )
    {
      string      query ;
      string      joinColumn ;
      DRAROVEL_Extent ext ;
      DRAROVEL_Extent idx = new DRAROVEL_Extent() ;

      // Code pages are copied into the layer and into oGisDb before any text is read.
      iCodePage     = CodePage ;
      iOutCodePage  = OutCodePage ;
      iJoinCodePage = JoinCodePage ;
      oGisDb.iCodePage    = iCodePage ;
      oGisDb.iOutCodePage = iOutCodePage ;

      // The shape is cleared first, so a failure before the first read leaves no stale shape on
      // the cursor.
      cursorSql[ _cursor ].currShape = null ;
      try
      {
        // The base method fills cursorState for this cursor (query text, extents, skip flag),
        // which the code below reads.
        base.cursorFirstInternal( _cursor, _viewerCS, _extent, _query, _shape,
                                  _de9i, _skipDeleted ) ;
        // Readies the candidate list that cursorNext draws from through nextCandidate once the
        // query yields no shape.
        prepareCandidates( _cursor ) ;

        // Macros in the user query are expanded with the dialect list, where macroConnect recorded
        // the geometry and UID column names.
        query = ExpandSQLMacros( cursorState[ _cursor ].curQuery, FSQLDialectList ) ;
        query = ReplaceSQLToken( query, "", getCmdGEOUID( 1 ) ) ;
        // fullSearch makes the SQL ignore the user filter and makes cursorNext test every shape
        // with isInScope instead.
        cursorSql[ _cursor ].fullSearch = TestSQLTokens( query, "" ) ;
        if ( Pos( "", query ) >= StringFirst() )
          cursorSql[ _cursor ].fullSearch = true ;

        // A null JoinPrimary is treated as an empty one.
        if ( JoinPrimary == null )
          JoinPrimary = "" ;

        // The join uses the qualified GEO_UID column unless JoinPrimary names another column, or
        // disableJoinPrimary is set, as GetShape does.
        if ( cursorSql[ _cursor ].disableJoinPrimary ||
             IsStringEmpty( JoinPrimary ) ||
             ( CompareText( JoinPrimary, "" ) == 0 ) ||
             ( CompareText( JoinPrimary, getCmdGEOUID( 0 ) ) == 0 ) ||
             ( CompareText( JoinPrimary, getCmdGEOUID( 1 ) ) == 0 )
           )
          joinColumn = getCmdGEOUID( 1 ) ;
        else
          joinColumn = JoinPrimary ;

        // The grid index is skipped for whole-world extents, without a positive grid size, or when
        // setUp set useIndex to false.
        if ( GisIsWholeWorld( cursorState[ _cursor ].curRawExtent ) ||
             ( idxGridSize <= 0 ) ||
             !useIndex
           )
        {
          // Without a usable filter the rows are selected directly (entry 49) when disableJoin is
          // set, otherwise joined to the index table (entry 50).
          if ( IsStringEmpty( query ) || cursorSql[ _cursor ].fullSearch )
          {
            memGID = 0 ;
            if ( cursorSql[ _cursor ].disableJoin )
              oGisDb.sqlQueryOpen( Format( getCmd( 49 ), new object[]{ ViewFeatures } ),
                                   _cursor ) ;
            else
              oGisDb.sqlQueryOpen( Format( getCmd( 50 ),
                                           new object[]{ ViewFeatures, nameTableIndex, joinColumn }
                                         ), _cursor ) ;
          }
          else
          {
            memGID = 0 ;
            // A filter that needs no full search is passed to the database through entry 51.
            oGisDb.sqlQueryOpen( Format( getCmd( 51 ),
                                         new object[]{ ViewFeatures, nameTableIndex, query, joinColumn }
                                       ), _cursor ) ;
          }
        }
        else
        {
          // The extent is clamped to ±1e37 so the cell arithmetic below stays finite.
          ext = GisCommonExtent( cursorState[ _cursor ].curExtent,
                                 GisExtent( -1e37, -1e37, 1e37, 1e37 )
                               ) ;
          // Cells use the same formula as the stored index rows: origin 0, grid 50 and X from 120
          // to 260 give cells 2 to 5.
          idx.XMin = Math.Floor( ( ext.XMin - idxOriginX ) / idxGridSize ) ;
          idx.XMax = Math.Floor( ( ext.XMax - idxOriginX ) / idxGridSize ) ;
          idx.YMin = Math.Floor( ( ext.YMin - idxOriginY ) / idxGridSize ) ;
          idx.YMax = Math.Floor( ( ext.YMax - idxOriginY ) / idxGridSize ) ;

          if ( IsStringEmpty( query ) || cursorSql[ _cursor ].fullSearch )
          {
            memGID = 0 ;
            // Entry 47 selects by cell overlap only; entry 48 below adds the user filter and the
            // join column.
            oGisDb.sqlQueryOpen( Format( getCmd( 47 ),
                                         new object[]{ ViewFeatures, nameTableIndex,
                                                       Trunc( idx.XMin ), Trunc( idx.XMax ),
                                                       Trunc( idx.YMin ), Trunc( idx.YMax ) }
                                       ), _cursor ) ;
          }
          else
          {
            memGID = 0 ;
            oGisDb.sqlQueryOpen( Format( getCmd( 48 ),
                                         new object[]{ ViewFeatures, nameTableIndex, query,
                                                       Trunc( idx.XMin ), Trunc( idx.XMax ),
                                                       Trunc( idx.YMin ), Trunc( idx.YMax ),
                                                       joinColumn }
                                       ), _cursor ) ;
          }
        }

        // isFirst stops cursorNext from moving past the first row of the new query.
        cursorSql[ _cursor ].isEof   = false ;
        cursorSql[ _cursor ].isFirst = true ;

        // Positions the cursor on the first shape that passes the tests in cursorNext.
        cursorNext( _cursor ) ;
      }
      catch ( Exception )
      {
        // Any failure opening the query leaves the cursor at its end instead of throwing.
        cursorSql[ _cursor ].isEof = true ;
      }
    }

    /// <inheritdoc/>
    protected internal override void cursorNext(
      int _cursor
    )
    {
      try
      {
        int cnt = 0 ;
        while ( !cursorEof( _cursor ) )
        {
          cnt++ ;
          // Every 1000 records HourglassShake is checked; a stop leaves currShape null and returns
          // without setting isEof.
          if ( ( cnt % 1000 == 0 ) && HourglassShake() )
          {
            cursorSql[ _cursor ].currShape = null ;
            break ;
          }

          cursorSql[ _cursor ].currShape = null ;

          // The database row advances on every pass except the first after cursorFirst.
          if ( !oGisDb.sqlQueryEof( _cursor ) && !cursorSql[ _cursor ].isFirst )
            oGisDb.sqlQueryMoveNext( _cursor ) ;
          cursorSql[ _cursor ].isFirst = false ;

          if ( !oGisDb.sqlQueryEof( _cursor ) )
          {
            // A row whose shape comes back null is skipped and the loop reads the next row.
            readShape( _cursor ) ;
            if ( cursorSql[ _cursor ].currShape == null )
              continue ;
          }

          // When the query has no more rows, shapes come from the candidate list; with both empty
          // the cursor is marked at its end.
          if ( cursorSql[ _cursor ].currShape == null )
          {
            cursorSql[ _cursor ].currShape = nextCandidate( _cursor ) ;
            if ( cursorSql[ _cursor ].currShape == null )
            {
              if ( oGisDb.sqlQueryEof( _cursor ) )
              {
                cursorSql[ _cursor ].isEof = true ;
                return ;
              }
              continue ;
            }
          }

          // The shape is removed from the candidates, so one found through the query is not
          // returned again from the list.
          removeCandidate( _cursor, cursorSql[ _cursor ].currShape ) ;

          if ( cursorState[ _cursor ].curSkipDeleted &&
               cursorSql[ _cursor ].currShape.IsDeleted
             )
            continue ;

          // Scope is tested only for editable shapes, full-search queries, relation queries, or
          // while the viewer paints shapes with a non-zero SmartSize; other shapes are returned
          // without isInScope.
          if ( ( cursorSql[ _cursor ].currShape.IsEditable ||
                 cursorSql[ _cursor ].fullSearch ||
                 ( cursorState[ _cursor ].curRelShape != null ) ||
                 ( ( Viewer != null ) && Viewer.InPaint &&
                   ( cursorSql[ _cursor ].currShape.SmartSize != 0 ) )
               ) &&
               !isInScope( cursorSql[ _cursor ].currShape, _cursor )
             )
            continue ;

          // Returns with currShape set to the accepted shape.
          return ;
        }
      }
      catch ( Exception )
      {
        // Any exception while reading ends the cursor instead of reaching the caller.
        cursorSql[ _cursor ].isEof = true ;
      }
    }

    /// <inheritdoc/>
    protected internal override bool cursorEof(
      int _cursor
    )
    {
      // Only cursorFirst and cursorNext change this flag.
      return cursorSql[ _cursor ].isEof ;
    }

    /// <inheritdoc/>
    protected internal override DRAROVEL_Shape cursorShape(
      int _cursor
    )
    {
      // The shape loaded by cursorNext is returned; with none loaded, the base class answers.
      if ( cursorSql[ _cursor ].currShape != null )
        return cursorSql[ _cursor ].currShape ;
      else
        return base.cursorShape( _cursor ) ;
    }

    /// <inheritdoc/>
    protected override void doDestroy()
    {
      // No extra cleanup here; the base class does all of it.
      base.doDestroy() ;
    }

  #region some private methods

    /// <summary>
    /// Escape XML special characters.
    /// </summary>
    /// <returns>
    /// Escaped string
    /// </returns>
    private String escapeXml(
      String a
    )
    {
      int p;
      string result = "" ;
      StringBuilder sb = new StringBuilder() ;

      try
      {
        // Scanning starts at StringFirst() and replaces the five XML special characters: "a<b&c"
        // becomes "a&lt;b&amp;c".
        p = StringFirst();
        while ( p < a.Length )
        {
      	  switch (a[p])
    	    {
            case '&' : { sb.Append("&amp;");  break ; }
            case '<' : { sb.Append("&lt;");   break ; }
            case '>' : { sb.Append("&gt;");   break ; }
            case '\'': { sb.Append("&apos;"); break ; }
            case '"' : { sb.Append("&quot;"); break ; }
            default  : { sb.Append(a[p]);     break ; }
        	}
        	++p;
        }
        result = sb.ToString() ;
      }
      finally { FreeObject( ref sb ) ; }

      return result ;
    }

    private String prepareGeometryDefinition(

    )
    {
      String res ;

      // Geographic systems get WKBPointZ, projected ones WKBPoint, and any other coordinate system
      // WKBPointZM.
      if ( CS is DRAROVEL_CSGeographicCoordinateSystem )
        res = "WKBPointZ" ;
      else
      if ( CS is DRAROVEL_CSProjectedCoordinateSystem )
        res = "WKBPoint" ;
      else
        res = "WKBPointZM" ;

      // The definition receives the table name twice, the geometry type, the XML-escaped WKT and
      // the EPSG code; macroTableCreate puts it in the catalogue row (entry 71).
      return Format( "",
                     new object[]{ Table,
                                   Table,
                                   res,
                                   escapeXml(
                                     CS.WKT
                                   ),
                                   CS.EPSG }
                   );
    }

    /// <summary>
    /// Delete a field definition from the field list.
    /// </summary>
    /// <param name="a">
    /// field name
    /// </param>
    private void deleteFieldDefinition( String     a )
    {
      // Removes the field-list row for this field name in this table (entry 54); errors reach the
      // caller.
      oGisDb.sqlExec( Format( getCmd( 54),
                              new object[]{ a, Table }
                     ) );
    }

    /// <summary>
    /// Import one field to PDG base
    /// </summary>
    /// <param name="a">
    /// name of field
    /// </param>
    /// <param name="b">
    /// field type
    /// </param>
    private void addFieldDefinition( String a, DRAROVEL_FieldType b ) {
      // Field-list rows are written only on the older scheme, with the name in three columns.
      if ( !isNewVersion )
        oGisDb.sqlExec( Format( getCmd( 72 ),
                                new object[]{ a, a, a, 1, 0, 1, Table }
                              ) );
    }
    #endregion

    /// <summary>
    /// Constructor.
    /// </summary>
    public DRAROVEL_LayerSqlPgdbAbstract() : base()
    {
      // Marks the layer as a database layer in its subtype set.
      FSubType = ( FSubType +
                 new DRAROVEL_SubTypeSet( DRAROVEL_LayerSubType.gisLayerSubTypeDB )
               );
    }

    /// <inheritdoc/>
    public override void Build(
      String          _path  ,
      DRAROVEL_Extent     _extent,
      DRAROVEL_ShapeType  _type  ,
      DRAROVEL_DimensionType _dim
    )
    {
      DRAROVEL_LayerSqlPgdbAbstract
        lay;
      // The base class does its part before any table is created.
      base.Build( _path, _extent, _type, _dim ) ;

      // On a read-only layer no tables are created.
      if ( IsReadOnly ) return ;

      // With a path, a fresh instance of the same concrete type is created and given this layer's
      // parameters, SQL-execute handler, coordinate system and password callback, so the target
      // database is built without changing this layer's connection.
      if ( !IsStringEmpty( _path ) )
      {
        // Activator.CreateInstance needs a public parameterless constructor on the concrete
        // derived type.
        lay = System.Activator.CreateInstance( this.GetType() ) as DRAROVEL_LayerSqlPgdbAbstract;
        lay.FSQLParameters.Assign( FSQLParameters ) ;
        lay.oGisDb.OnSQLExecute = this.oGisDb.OnSQLExecute ;
        try
        {
          lay.CS = CS ;
          lay.FOnPassword = FOnPassword ;
          lay.Path = _path ;
          lay.macroConnect() ;
          try
          {
            try
            {
              // Master tables are created with failures ignored, then any existing layer is
              // dropped with failures ignored, before the layer tables are created.
              lay.macroMasterCreate() ;
            }
            catch( Exception ) {}

            try
            {
              lay.macroTableDrop() ;
            }
            catch( Exception ) {}

            lay.macroTableCreate( _extent, _type ) ;
          }
          finally
          {
            // The helper layer is disconnected and freed even when table creation throws.
            lay.macroDisconnect() ;
          }
        }
        finally
        {
          FreeObject( ref lay ) ;
        }
      }
      else
      {
        // Without a path, this layer's own connection is used and no existing table is dropped
        // first.
        macroConnect() ;
        try
        {
          try
          {
            macroMasterCreate() ;
          }
          catch( Exception ) {}

          macroTableCreate( _extent, _type ) ;
        }
        finally
        {
          macroDisconnect() ;
        }
      }
    }

    /// <inheritdoc/>
    public override void ImportLayer(
      DRAROVEL_LayerVector _layer   ,
      DRAROVEL_Extent      _extent  ,
      DRAROVEL_ShapeType   _type    ,
      String           _scope   ,
      bool             _truncated
    )
    {
      int                extensionMethod      ;
      DRAROVEL_Shape         shp                  ;
      DRAROVEL_Shape         importedShp          ;
      DRAROVEL_ShapeType     curType              ;
      bool               addExtent            ;
      uint               cnt = 0              ;
      int                fakeLastUid          ;
      bool               busyStop = false     ;

      // Nothing is imported on a read-only layer or from a null source.
      if ( IsReadOnly ) return ;
      if ( _layer == null ) return ;

      // The source's last uid is the total shown in progress messages.
      fakeLastUid     = _layer.GetLastUid() ;

      Extent          = _layer.Extent ;
      curType         = _type         ;
      addExtent       = true          ;

      // An unknown target type takes the source layer's default type.
      if ( curType == DRAROVEL_ShapeType.gisShapeTypeUnknown )
        curType = _layer.DefaultShapeType ;

      if ( _layer.Viewer!=null )
        _layer.Viewer.BusyPrepare(
          _layer,
          Format(
            _rsrc( GIS_RS_BUSY_SAVE ),
            new object []{ Name }
          )
        ) ;

      if ( AssignedEventBusy() )
        FireEventBusy( _layer, new DRAROVEL_BusyEventArgs(-1, -1, busyStop) ) ;

      // The current view is saved and restored in the outer finally block before the layer is
      // reopened.
      String old = FViewFeatures;
      try
      {
        try
        {
          // Any existing table is dropped in its own connection; failures are ignored, as on a
          // first import.
          macroConnect() ;
          macroTableDrop() ;
          macroDisconnect() ;
        }
        catch( Exception ) {}

        ViewFeatures = "" ;
        // Build recreates the tables with a zero extent; the real extent is collected from the
        // imported shapes and written by macroMasterUpdate at the end.
        Build( Path,
               GisExtent( 0, 0, 0, 0 ),
               curType,
               _layer.DefaultDimension
             ) ;
        macroConnect() ;

        ViewFeatures = "" ;

        // The field list is replaced by the source structure before export names are prepared and
        // the columns created.
        Fields.Clear() ;
        ImportStructure( _layer ) ;
        try
        {
          // Entry 94 limits export name length, with 16 used when it is not a number.
          extensionMethod
            = StrToInt(
                getCmd( 94 )
              );
        }
        catch( Exception )
        {
          extensionMethod = 16 ;
        }

        PrepareExportFieldNames( extensionMethod ) ;

        // Adds the imported fields as columns, then exports the structure.
        macroTableAlter( this ) ;
        ExportStructureToFLD() ;

        // One update session and batch mode cover every imported shape.
        macroUpdateStart() ;

        macroBeginBatchMode() ;

        try
        {
          foreach ( DRAROVEL_Shape s in _layer.Loop( _extent, _scope ) )
          {
            shp = s ;

            // PrepareExportShape may return the source shape itself or a new one; only a new one
            // is freed in the finally block below.
            importedShp = shp.PrepareExportShape( CS,
                                                  _extent,
                                                  _truncated,
                                                  true
                                                );
            if ( importedShp != null )
              try
              {
                // Deleted shapes and shapes of another type are skipped; an unknown target type
                // accepts every type.
                if (
                     !importedShp.IsDeleted &&
                     ( (importedShp.ShapeType == curType ) ||
                       ( curType == DRAROVEL_ShapeType.gisShapeTypeUnknown )
                     )
                   )
                {
                  // The first accepted shape sets the extent and later ones grow it.
                  if ( addExtent ) {
                    Extent = importedShp.Extent ;
                    addExtent  = false ;
                  }
                  else
                    Extent = GisMaxExtent( Extent,
                                           importedShp.Extent
                                         ) ;
                  // Import mode gives each shape a new consecutive uid instead of its source uid.
                  macroShapeUpdate( importedShp, true ) ;
                }
              }
              finally
              {
                if ( s != importedShp )
                  FreeObject( ref importedShp ) ;
              }

            // cnt is checked before it is incremented, so progress runs at the 2nd, 102nd, 202nd
            // shape and so on; a stop from the viewer or the busy event ends the loop.
            if ( cnt % 100 == 1 ) {
              if ( _layer.Viewer != null ) {
                _layer.Viewer.BusyShake( _layer,
                                         shp.Uid, fakeLastUid,
                                         ref busyStop ) ;
                if ( busyStop )
                  break ;
              }
              if ( AssignedEventBusy() ) {
                DRAROVEL_BusyEventArgs e = new DRAROVEL_BusyEventArgs(shp.Uid, fakeLastUid, busyStop);
                try {
                  FireEventBusy( _layer, e );
                }
                finally {
                  busyStop = e.Abort ;
                  FreeObject( ref e ) ;
                }
                if ( busyStop )
                  break ;
              }
            }
            ++cnt ;
          }
        }
        finally
        {
          // The master row and grid index are rebuilt from the collected extent even after an
          // early stop or an error, and only then is the session ended.
          macroMasterUpdate( Extent, curType, "", DefaultDimension ) ;
          macroUpdateEnd() ;

          macroEndBatchMode() ;

          FIsModified = false ;
        }
      }
      finally
      {
        // The layer is disconnected, emptied, given back its view and reopened; failures in this
        // step are ignored.
        try
        {
          macroDisconnect() ;
          Items.Clear() ;
          Fields.Clear() ;
          FIsModified = false ;
          FIsOpened = false ;
          ViewFeatures = old ;
          Open() ;
        }
        catch ( Exception )
        {
        }

        // The busy display and the final busy event are released whether the import succeeded or
        // not.
        if ( _layer.Viewer != null )
          _layer.Viewer.BusyRelease( _layer ) ;

        if ( AssignedEventBusy() )
          FireEventBusy( _layer, new DRAROVEL_BusyEventArgs(-1, -1, busyStop) ) ;
      }
    }

    /// <inheritdoc/>
    public override void MergeLayer(
        DRAROVEL_LayerVector _layer  ,
        DRAROVEL_Extent     _extent ,
        DRAROVEL_ShapeType  _type   ,
        String          _scope  ,
        Boolean         _truncated,
        Boolean         _restrict
      )
    {
      DRAROVEL_ShapeType     curType              ;
      DRAROVEL_Shape         shp                  ;
      DRAROVEL_Shape         importedShp          ;
      bool               addExtent            ;
      uint               cnt                  ;
      int                extensionMethod      ;
      int                fakeLastUid          ;
      bool               busyStop = false     ;

      // Nothing is merged on a read-only layer or from a null source.
      if ( IsReadOnly ) return ;
      if ( _layer == null ) return ;

      // Merging writes into the existing table over a connection opened here.
      macroConnect() ;

      fakeLastUid = _layer.GetLastUid() ;

      Extent      = Extent ;

      // A whole-world extent is replaced by the first merged shape's extent; otherwise merged
      // shapes grow the current one.
      if ( GisIsWholeWorld( Extent ) )
        addExtent   = true ;
      else
        addExtent   = false ;

      cnt         = 0   ;
      curType     = _type ;


      if ( _layer.Viewer != null )
        _layer.Viewer.BusyPrepare( _layer,
                                   Format( _rsrc( GIS_RS_BUSY_SAVE ),
        	                                 new object[] { Name }
                                         )
                                 ) ;

      if ( AssignedEventBusy() )
        FireEventBusy( _layer, new DRAROVEL_BusyEventArgs(-1, -1, busyStop) ) ;

      try
      {
        try
        {
          extensionMethod
            = StrToInt(
                getCmd( 94 )
              );
        }
        catch( Exception )
        {
          extensionMethod = 16 ;
        }

        // Export names are prepared on both layers before the structures are merged.
        PrepareExportFieldNames( extensionMethod ) ;
        _layer.PrepareExportFieldNames(extensionMethod, this!=_layer);
        // MergeStructure combines the source fields into this layer, with _restrict passed
        // through.
        MergeStructure( _layer, _restrict, true ) ;

        macroUpdateStart() ;

        try
        {
          foreach ( DRAROVEL_Shape s in _layer.Loop( _extent, _scope ) )
          {
            shp = s ;

            // As in ImportLayer, only a shape that PrepareExportShape newly created is freed after
            // writing.
            importedShp = shp.PrepareExportShape( CS, _extent, _truncated, true ) ;
            if ( importedShp != null )
              try
              {
                if ( ( !importedShp.IsDeleted ) &&
                  ( ( importedShp.ShapeType == curType ) ||
                    ( curType == DRAROVEL_ShapeType.gisShapeTypeUnknown )
                  )
                   )
                {
                  if ( addExtent )
                  {
                    Extent = importedShp.Extent ;
                    addExtent = false ;
                  }
                  else
                    Extent = GisMaxExtent(
                               Extent,
                               importedShp.Extent
                             ) ;
                  // Merged shapes get new uids through import mode, so they never reuse existing
                  // keys.
                  macroShapeUpdate( importedShp, true ) ;
                }
              }
              finally
              {
                if ( s != importedShp )
                  FreeObject( ref importedShp ) ;
              }

            // Progress runs at the 2nd, 102nd, 202nd shape and so on, and a stop request ends the
            // loop.
            if ( cnt % 100 == 1 ) {
              if ( _layer.Viewer != null ) {
                _layer.Viewer.BusyShake( _layer,
                                         shp.Uid, fakeLastUid,
                                         ref busyStop ) ;
                if ( busyStop )
                  break ;
              }

              if ( AssignedEventBusy() )
              {
                DRAROVEL_BusyEventArgs e = new DRAROVEL_BusyEventArgs(shp.Uid, fakeLastUid, busyStop);
                try {
                  FireEventBusy( _layer, e );
                }
                finally {
                  busyStop = e.Abort ;
                  FreeObject( ref e ) ;
                }

                if ( busyStop )
                  break ;
              }
            }
            ++cnt ;
          }
        }
        finally
        {
          // The master row and grid index are updated from the grown extent even after an early
          // stop.
          macroMasterUpdate( Extent, curType, Table, DefaultDimension ) ;
          macroUpdateEnd() ;
          FIsModified = false ;
        }
      }
      finally
      {
        // The busy display is released and the final busy event fired in every case.
        if ( _layer.Viewer != null )
          _layer.Viewer.BusyRelease( _layer ) ;

        if ( AssignedEventBusy() )
          FireEventBusy( _layer, new DRAROVEL_BusyEventArgs(-1, -1, busyStop) ) ;
      }
    }

    /// <inheritdoc/>
    public override DRAROVEL_Strings GetAvailableLayers(
    )
    {
      String         ls ;
      int            litype ;
      DRAROVEL_ShapeType shtype ;
      DRAROVEL_Strings   result ;

      // A list that stays empty, or partly filled, when connecting or reading fails.
      result = new DRAROVEL_StringList() ;
      try
      {
        macroConnect() ;
        try
        {
          // Entry 39 returns every layer master row, ordered by name.
          oGisDb.sqlQueryOpen( getCmd( 39 ), 0 ) ;
          while( !oGisDb.sqlQueryEof(  0  ) )
          {
            // Columns are read by position: 0 is the layer name, 1 the stored type code.
            ls     = VarToString( oGisDb.sqlQueryGetFieldById( 0, 0 ) ) ;
            litype = VarToInt32 ( oGisDb.sqlQueryGetFieldById( 1, 0 ) ) ;

            // The stored code becomes a shape type and then the list code: 1 to 4 stay as they
            // are, 9 (multipatch) becomes 6, and any other code becomes 0.
            switch( litype )
            {
              case  1 : { shtype = DRAROVEL_ShapeType.gisShapeTypePoint      ; break ; }
              case  2 : { shtype = DRAROVEL_ShapeType.gisShapeTypeMultiPoint ; break ; }
              case  3 : { shtype = DRAROVEL_ShapeType.gisShapeTypeArc        ; break ; }
              case  4 : { shtype = DRAROVEL_ShapeType.gisShapeTypePolygon    ; break ; }
              case  9 : { shtype = DRAROVEL_ShapeType.gisShapeTypeMultiPatch ; break ; }
              default : { shtype = DRAROVEL_ShapeType.gisShapeTypeUnknown    ; break ; }
            }

            switch( shtype )
            {
              case DRAROVEL_ShapeType.gisShapeTypePoint      : { litype = 1; break; }
              case DRAROVEL_ShapeType.gisShapeTypeMultiPoint : { litype = 2; break; }
              case DRAROVEL_ShapeType.gisShapeTypeArc        : { litype = 3; break; }
              case DRAROVEL_ShapeType.gisShapeTypePolygon    : { litype = 4; break; }
              case DRAROVEL_ShapeType.gisShapeTypeComplex    : { litype = 5; break; }
              case DRAROVEL_ShapeType.gisShapeTypeMultiPatch : { litype = 6; break; }
              default                                    : { litype = 0; break; }
            }

            result.AddObject( ls, litype ) ;
            oGisDb.sqlQueryMoveNext( 0 );
          }
        }
        catch( Exception ) {}
        finally
        {
          // The query is closed and the connection ended in the finally block, also after a read
          // error.
          oGisDb.sqlQueryClose( 0 );
          macroDisconnect() ;
        }
      }
      catch( Exception ) {}

      return result;
    }

    /// <inheritdoc/>
    public override DRAROVEL_Shape GetShape(
      Int32 _uid,
      Int32 _cursor
    )
    {
      String   sql ;
      DRAROVEL_Shape    shp ;

      // The base class is asked first, and its shape is returned when it has one.
      shp = base.GetShape( _uid, _cursor ) ;

      if ( shp != null )
        return shp ;

      // The shape the cursor already holds is returned without another query when its uid matches.
      if ( ( cursorShape( _cursor ) != null ) &&
           ( cursorShape( _cursor ).Uid == _uid )
         )
      {
        shp = cursorShape( _cursor ) ;
        return shp ;
      }

      // The cursor is scanned forward from where it stands; this finds uids that come after the
      // current position in the open query.
      while( !cursorEof( _cursor ) )
      {
        cursorNext( _cursor ) ;
        if ( ( cursorShape( _cursor ) != null ) &&
             ( cursorShape( _cursor ).Uid == _uid )
           )
        {
          shp = cursorShape( _cursor ) ;
          return shp ;
        }
      }

      // A new query reads the range from _uid to _uid + 500 (entry 93): for uid 40 it covers 40 to
      // 540, so later requests for nearby uids can be met by the forward scan above.
      cursorSql[_cursor].disableJoinPrimary = true;
      try
      {
        sql = Format( getCmd( 93 ),
                      new object[]{ getCmdGEOUID(0),
                                    _uid,
                                    getCmdGEOUID(0),
                                    _uid + 500
                                  }
                    ) ;
        // The range query is opened over the whole world with deleted shapes skipped.
        cursorFirst( _cursor,
                     false,
                     GisWholeWorld(),
                     sql,
                     null,
                     "",
                     true
                   ) ;
      }
      finally
      {
        // disableJoinPrimary is cleared again even when cursorFirst throws.
        cursorSql[_cursor].disableJoinPrimary = false;
      }

      if ( ( cursorShape( _cursor ) != null ) &&
           ( cursorShape( _cursor ).Uid == _uid )
         )
      {
        shp = cursorShape( _cursor ) ;
        return shp ;
      }

      // Returns the base result, null here, when no shape with this uid was found.
      return shp ;
    }

    /// <inheritdoc/>
    public override int GetLastUid(
    )
    {
      int intrLastUid;
      int fileLastUid ;

      // The larger of the stored maximum and the base class's value is returned, so unsaved
      // in-memory uids are counted too.
      intrLastUid = macroUidLast();
      fileLastUid = base.GetLastUid() ;

      if ( intrLastUid > fileLastUid )
        fileLastUid = intrLastUid ;

      return fileLastUid ;
    }

    /// <inheritdoc/>
    public override int GetNewUid(
    )
    {
      int res ;

      // Reserves the uid by inserting an empty row; -1 means a read-only layer.
      res = macroUidReserve() ;

      return res ;
    }

    /// <inheritdoc/>
    public override void SaveData(
    )
    {
      DRAROVEL_Shape shp ;
      Boolean      addExtent, busyStop = false ;
      UInt32       cnt ;
      Int32        fakeLastUid ;

      // Nothing is saved on a read-only layer.
      if ( IsReadOnly ) return ;

      iCodePage       = CodePage;
      iOutCodePage    = OutCodePage;
      iJoinCodePage   = JoinCodePage;

      // The base class saves first, before the table is connected and altered.
      base.SaveData() ;

      cnt       = 0 ;
      // The item count is the total shown in progress messages.
      fakeLastUid = Items.Count ;

      if ( Viewer != null )
        Viewer.BusyPrepare( this, Format( _rsrc( GIS_RS_BUSY_SAVE ),
                                          new object[] { Name }
                                        )
                          ) ;

      if ( AssignedEventBusy() )
        FireEventBusy( this, new DRAROVEL_BusyEventArgs(-1, -1, busyStop) ) ;

      try
      {
        // The layer connects, brings its table structure up to date, and exports the structure
        // before any shape is written.
        macroConnect();
        macroTableAlter( this ) ;

        addExtent       = true ;
        ExportStructureToFLD() ;
        {
          bool lret = false ;

          macroUpdateStart() ;
          try
          {
            for ( Int32 i = 0; i < Items.Count; ++i )
            {
              shp = Items[ i ] as DRAROVEL_Shape ;

              // Unmodified items are skipped; deleted ones are removed from both tables.
              if ( !shp.IsModified )
                continue ;

              if ( shp.IsDeleted )
              {
                macroShapeDelete( shp.Uid ) ;
              }
              else
              {
                if ( addExtent )
                {
                  // The first written shape replaces a no-world or whole-world extent; every
                  // written shape then grows the extent.
                  if ( GisIsNoWorld ( Extent ) ||
                       GisIsWholeWorld( Extent )
                     )
                    Extent = shp.Extent ;

                  addExtent = false ;
                }

                Extent = GisMaxExtent( Extent, shp.Extent ) ;
                // Save mode keeps each shape's uid and writes only the geometry and fields that
                // changed.
                macroShapeUpdate( shp, false ) ;
                cnt++ ;

                // Progress runs after the 1st, 101st and 201st written shape; a stop request ends
                // the loop but still counts as a finished save.
                if ( cnt % 100 == 1 )
                {
                  if ( Viewer != null )
                  {
                    Viewer.BusyShake( this, i + 1, fakeLastUid,
                                      ref busyStop
                                    ) ;
                    if ( busyStop )
                      break ;
                  }

                  if ( AssignedEventBusy() )
                  {
                    DRAROVEL_BusyEventArgs e = new DRAROVEL_BusyEventArgs(i + 1, fakeLastUid, busyStop);
                    try {
                      FireEventBusy( this, e );
                    } finally {
                      busyStop = e.Abort ;
                      FreeObject( ref e ) ;
                    }
                    if ( busyStop )
                      break ;
                  }
                }
              }
            }
            // lret is reached only when the loop ends without an exception; an exception skips the
            // master update and keeps Items.
            lret = true ;
          }
          finally
          {
            if ( lret )
            {
              // The master row and grid index are updated only when at least one shape was
              // written.
              if ( !addExtent )
              macroMasterUpdate( Extent,
                                 DefaultShapeType,
                                 Table,
                                 DefaultDimension
                               ) ;
              Items.Clear() ;
            }

            // The session ends and the cached cursor shape is cleared in every case, so cursor 0
            // does not return a shape from before the save.
            macroUpdateEnd() ;
            FIsModified = false ;
            cursorSql[ 0 ].currShape = null ;
          }
        }
      }
      finally
      {
        if ( Viewer != null )
          Viewer.BusyRelease( this ) ;

        if ( AssignedEventBusy() )
          FireEventBusy( this, new DRAROVEL_BusyEventArgs(-1, -1, busyStop) ) ;
      }
    }

    /// <inheritdoc/>
    public override void Dormant(
    )
    {
      // After the base class, query slot 0 and table handles 0 and 1 are closed to release
      // database resources.
      base.Dormant();
      oGisDb.sqlQueryClose   ( 0 ) ;
      oGisDb.sqlTableClose   ( 0 ) ;
      oGisDb.sqlTableClose   ( 1 ) ;
    }

    /// <inheritdoc/>
    public override DRAROVEL_LayerAbstract.MetaClass GetMetaClass(
    )
    {
        // Returns the same singleton as MetaClass.Instance.
        return DRAROVEL_LayerSqlPgdbAbstract.MetaClass.fInstance;
    }
    /// <summary>
    /// Master table name
    /// </summary>
    public string TableMaster
    {
      get {
        // Returns entry 96 of the command list, so it reads the name set in prepareCommandList.
        return getTableMaster() ;
      }
    }

    /// <summary>
    /// Name of feature dataset
    /// </summary>
    public string Dataset
    {
      get {
        // Set by parseConfigLayerName; empty when the layer name had only one part.
        return nameDataset;
      }
    }

    // static constructor
    static DRAROVEL_LayerSqlPgdbAbstract()
    {
      // Runs the license assertion once, before the type is first used.
      LorlaRel.NDK.__Global.SGIS_Assert_License();
    }
  }//<----- class DRAROVEL_LayerSqlPgdbAbstract
}//<----- namespace LorlaRel.NDK
