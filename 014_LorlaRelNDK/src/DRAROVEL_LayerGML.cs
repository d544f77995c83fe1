using System;
using System.IO;
using System.Text;
using System.Xml;
#if CLR4
using System.Xml.Schema;
#else
using System.Xml.Schema;
#endif
using System.Reflection;

using System.Diagnostics.CodeAnalysis;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
  /// <summary>
  ///   Implementation of GML layer.
  ///   <see cref="LorlaRel.NDK.DRAROVEL_LayerAbstract">DRAROVEL_LayerAbstract</see>
  /// </summary>
  public partial class DRAROVEL_LayerGML : DRAROVEL_LayerVector
  {
    /// <summary>
    ///   MetaFactory class for DRAROVEL_LayerGML.
    /// </summary>
    public new class MetaClass
                     : DRAROVEL_LayerVector.MetaClass
    {
      /// <summary>
      ///   <see cref="LorlaRel.NDK.MetaFactory.ActualType">"LorlaRel.NDK.MetaFactory.ActualType"</see>
      /// </summary>
      public override Type ActualType
      {
        get
        {
          return typeof( DRAROVEL_LayerGML );
        }
      }

      internal static readonly MetaClass fInstance = new MetaClass();
      
      /// <summary>
      ///   Singleton instance.
      /// </summary>
      public static new MetaClass   Instance
      {
        get
        {
          return fInstance;
        }
      }

      /// <summary>
      ///   Constructor. Use Instance instead.
      /// </summary>
      public MetaClass()
             : base()
                 {}
                 
      /// <summary>
      ///  Creates a new instance of DRAROVEL_LayerGML.
      /// </summary>
      /// <returns>
      ///   New instance.
      /// </returns>
      public override object @new()
      {
        return new DRAROVEL_LayerGML();
      }
    };

    /// <summary>
    ///   Using long coordinate format.
    /// </summary>
    internal        bool                FUseLongCoord     ;
    
    /// <summary>
    ///   Using old style coordinate format.
    /// </summary>
    internal        bool                FUseOldStyleCoord ;
    
    /// <summary>
    ///   Save fields in GML.
    /// </summary>
    internal        bool                FSaveFields       ;
    
    /// <summary>
    ///   Reversing X/Y coordinates order.
    /// </summary>
    internal        bool                FInverseXY   ;

    /// <summary>
    ///   Store all nested XML values as fields of one level.
    /// </summary>
    internal        bool                FFlattenXML  ;

    /// <summary>
    ///   Scheme types as strings and their respective properties.
    /// </summary>
    internal        DRAROVEL_Strings        FSchemaTypes      ;
    
    /// <summary>
    ///   Features strings.
    /// </summary>
    internal        DRAROVEL_Strings        FFeatures         ;

    /// <summary>
    ///   外部用event isGetでGMLのメンバー読み込み後に呼び出される。
    ///   <br />
    ///   event is called after adding member while parsing GML
    /// </summary>
    internal        TOnAfterAddingMember  FAfterAddingMember;

    /// <summary>
    ///   Filter for the event called after adding member while parsing GML
    /// </summary>
    internal DRAROVEL_Strings               FAfterAddingMemberFilter;

    /// <summary>
    ///   メンバー作成中かどうか
    /// </summary>
    internal bool addingMember;

    /// <summary>
    ///   複ジオメトリの作成中かどうか
    /// </summary>
    internal bool addingMultiGeo;

    /// <summary>
    ///   オブジェクト作成中かどうか
    /// </summary>
    internal bool addingObject;

    /// <summary>
    ///   Polygon作成中かどうか
    /// </summary>
    internal bool addingPolygon;

    /// <summary>
    ///   Surface作成中かどうか
    /// </summary>
    internal bool addingSurface;

    /// <summary>
    ///   MutiSurface作成中かどうか
    /// </summary>
    internal bool addingMSurface;

    /// <summary>
    ///   外部境界線(linearRing)作成中かどうか
    /// </summary>
    internal bool addingRing;

    /// <summary>
    ///   複数のPolygon作成中かどうか
    /// </summary>
    internal bool addingMPolygon;

    /// <summary>
    ///   線分作成中かどうか
    /// </summary>
    internal bool addingLine;

    /// <summary>
    ///   円弧作成中かどうか
    /// </summary>
    internal bool addingArc;

    /// <summary>
    ///   円作成中かどうか
    /// </summary>
    internal bool addingCircle;

    /// <summary>
    ///   複数の線分作成中かどうか
    /// </summary>
    internal bool addingMLine;

    /// <summary>
    ///   座標作成中かどうか
    /// </summary>
    internal bool addingCoords;

    /// <summary>
    ///   ポイント作成中かどうか
    /// </summary>
    internal bool addingPoint;

    /// <summary>
    ///   複数ポイント作成中かどうか
    /// </summary>
    internal bool addingMPoint;

    /// <summary>
    ///   Using coord type.
    /// </summary>
    internal bool usingCoord;

    /// <summary>
    ///   属性名をShapeに設定するかどうか
    /// </summary>
    internal bool UseAttrName;

    /// <summary>
    ///   最終のElement名
    /// </summary>
    internal string lastElement;

    /// <summary>
    ///   コードの属性名
    /// </summary>
    internal string fieldName;

    /// <summary>
    ///   Atributes value.
    /// </summary>
    internal object fieldValue;

    /// <summary>
    ///   最終の要素
    /// </summary>
    internal uint elementNo;

		// 座標の次元
		internal int coordDim;

		// 座標系の名前
		internal string srsName;

		// geomプレフィックスが付いているか
		internal bool hasGeomPrefix;

    /// <summary>
    ///   Path to the xsd schema file.
    /// </summary>
    internal string schemaPath;

    /// <summary>
    ///   When OwnerDocument found in the Xml find the path to the schemaLocation.
    /// </summary>
    internal bool foundSchema;

		/// <summary>
		///   Flag for initial point.  This is used to guess at 
    ///   the spatial dimension
		/// </summary>
    internal bool firstCoord;

    /// <summary>
    ///   XmlReader.
    /// </summary>
    internal object FXML;

    /// <summary>
    ///   Will keep a path to the current node.
    /// </summary>
    internal DRAROVEL_StringList FXMLPath;

    /// <summary>
    ///   Will prevent from naming the fields differently when
    ///   new data is moved to the new file.
    /// </summary>
    internal DRAROVEL_StringList FXMLFields;

    /// <summary>
    ///   XmlReader depth level.
    /// </summary>
    internal int FDepth;

    /// <summary>
    ///   XmlReader depth level of the attribute.
    /// </summary>
    internal int FDepthAttribute;

    /// <summary>
    ///   Temporary storing for Name, Value of the element(attribute).
    /// </summary>
    internal string[][] oAtributes;

    /// <summary>
    ///   処理中の図形
    /// </summary>
    internal DRAROVEL_Shape currShp;

    /// <summary>
    ///   DRAROVEL_Shapeのリスト
    /// </summary>
    internal DRAROVEL_List shpList;

    /// <summary>
    ///   処理中の座標
    /// </summary>
    internal DRAROVEL_Point3D currPtg;

    /// <summary>
    ///   座標のリスト
    /// </summary>
    internal DRAROVEL_Point3DList ptgList;
    #region GML parse
    /// <summary>
    ///   Add path in xml to that stack
    /// </summary>
    /// <param name="_name"></param>
    internal void pushPath( string _name )
    {
      FXMLPath.Add( _name );
    }

    /// <summary>
    ///   Delete from the path one level back
    /// </summary>
    internal void popPath()
    {
      if (FXMLPath.Count > 0)
        FXMLPath.Delete( FXMLPath.Count - 1 );
    }

    /// <summary>
    ///   Return last element from the path
    /// </summary>
    /// <returns></returns>
    internal string lastPathElement()
    {
      string result;

      if (FXMLPath.Count > 0)
        result = FXMLPath[FXMLPath.Count - 1];
      else
        result = "";

      return result;
    }

    /// <summary>
    ///   Add MultiPoint shape
    /// </summary>
    internal void addMultiPoint()
    {
      if (coordDim > 2)
        currShp = CreateShape( 
                    DRAROVEL_ShapeType.gisShapeTypeMultiPoint,
                    DRAROVEL_DimensionType.gisDimensionTypeZ
                  );
      else
        currShp = CreateShape( DRAROVEL_ShapeType.gisShapeTypeMultiPoint );

      currShp.Lock( DRAROVEL_Lock.gisLockProjection );
      currShp.Reset();
      currShp.AddPart();
      shpList.Add( currShp );
    }

    /// <summary>
    ///   Add Point shape
    /// </summary>
    internal void addPoint()
    {
      if (coordDim > 2)
        currShp = CreateShape( 
                    DRAROVEL_ShapeType.gisShapeTypePoint,
                    DRAROVEL_DimensionType.gisDimensionTypeZ
                  );
      else
        currShp = CreateShape( DRAROVEL_ShapeType.gisShapeTypePoint );

      currShp.Lock( DRAROVEL_Lock.gisLockProjection );
      currShp.Reset();
      shpList.Add( currShp );
    }

    /// <summary>
    ///   Add Line shape
    /// </summary>
    internal void addLine()
    {
      if (coordDim > 2)
        currShp = CreateShape( 
                    DRAROVEL_ShapeType.gisShapeTypeArc,
                    DRAROVEL_DimensionType.gisDimensionTypeZ
                  );
      else
        currShp = CreateShape( DRAROVEL_ShapeType.gisShapeTypeArc );

      currShp.Lock( DRAROVEL_Lock.gisLockProjection );
      currShp.Reset();
      shpList.Add( currShp );
    }

    /// <summary>
    ///   Add shape part
    /// </summary>
    internal void addShapePart()
    {
      if (currShp != null)
        currShp.AddPart();
    }

    /// <summary>
    ///   Add Polygon shape
    /// </summary>
    internal void addPolygon()
    {
      if (coordDim > 2)
        currShp = CreateShape( 
                    DRAROVEL_ShapeType.gisShapeTypePolygon,
                    DRAROVEL_DimensionType.gisDimensionTypeZ
                  );
      else
        currShp = CreateShape( DRAROVEL_ShapeType.gisShapeTypePolygon );

      currShp.Lock( DRAROVEL_Lock.gisLockProjection );
      currShp.Reset();
      shpList.Add( currShp );
    }

    /// <summary>
    ///   Parse points of geometry element.
    /// </summary>
    /// <param name="_str">
    ///   String containing geometry data.
    /// </param>
    internal void addPointsToShape( string _str )
    {
			int ti;
      DRAROVEL_Point3D p = default( DRAROVEL_Point3D );
      string sp;
      DRAROVEL_Tokenizer t;
      double tmp;
      DRAROVEL_Point3DList lst = null;

      // If there isn't any part we need to create one
      if (currShp.IsEmpty)
        currShp.AddPart();

      t = new DRAROVEL_Tokenizer();
      try
      {
        // Guess the coordinate dimension based off the first
        // point.  Important ASSUMPTION MADE: this assumes
        // all coordinates will have the same number of dimensions
			  if (firstCoord)
				{
					firstCoord = false;
					sp = LorlaRel.RTL.__Global.Copy( _str, 
                                           __Global.StringFirst(       ), 
                                           LorlaRel.RTL.__Global.Pos( _rt( 25710), _str )
                                         );
					t.Execute( sp, new char[]{ ' ', ',' } );
					if (t.Result.Count > coordDim)
					  coordDim = LorlaRel.RTL.__Global.Max( t.Result.Count, 3 );
				}

        // Parse it based off the spatial dimension
        t.Execute( _str, new char[] { ' ', ',' } );

        ti = 0;
        if (addingArc)
          lst = new DRAROVEL_Point3DList();

        while (ti < t.Result.Count - 1)
        {
  				// Create a point and set up the x and y values
          p.X = __Global.DotStrToFloat( t.Result[ti] );
          ti++;
          p.Y = __Global.DotStrToFloat( t.Result[ti] );
          ti++;

          // Get Z-values if the dimension is 3
          if (coordDim > 2 && ti < t.Result.Count)
          {
            p.Z = __Global.DotStrToFloat( t.Result[ti] );
            ti++;
          }
          else
            p.Z = 0;
          
          p.M = 0;

          // Swap X with Y
          if (FInverseXY)
          {
            tmp = p.X;

            p.X = p.Y;
            p.Y = tmp;
          }

          // Add it to the shape
          if (addingArc)
          {
            lst.Add( p );
	          if (lst.Count == 3)
	          {

              doDrawArc( lst );
		          lst.Clear();
	          }
          }
          else if (coordDim > 2)
            currShp.AddPoint3D( p );
          else
            currShp.AddPoint( __Global.GisPoint2DFrom3D( p ) );
        }
        
				if (addingArc)
				{
          __Global.FreeObject( ref lst );
				}
      }
      finally
      {
        __Global.FreeObject( ref t );
      }
    }

    /// <summary>
    ///   Create a new field when needed
    /// </summary>
    /// <param name="_atrname">
    ///   Name of the attribute.
    /// </param>
    /// <param name="_atrvalue">
    ///   Value of the attribute;
    /// </param>
    internal void addAtributesToShape( string _atrname, string _atrvalue )
    {

        if (currShp == null) return;
        int fieldNo;
        string value, s;

        s = _atrname;
        value = _atrvalue;
        bool found = false;

        // Check if the attribute is already added
        fieldNo = FindField( s );
        if (fieldNo < 0)
        {
          if (FSchemaTypes.Count == 0 || FlattenXML)
          {
            found = true;
            AddFieldInternal( s, DRAROVEL_FieldType.gisFieldTypeString, 1, 0 );
            fieldNo = Fields.Count - 1;
          }
        }
        else
          found = true;

        if (found && !__Global.IsStringEmpty( value ))
        {
          if (currShp.IsFieldModifiedEx( fieldNo ))
          {
            value = __Global.VarToString( currShp.GetFieldEx( s ) ) + value;
          }

          if (FieldInfo( fieldNo ).FieldType == DRAROVEL_FieldType.gisFieldTypeDate)
            currShp.SetField( s, __Global.XMLStringToDateTime    ( value ) );
          else
            currShp.SetField( s, value );
				}
    }

    /// <summary>
    ///   Add new member of Atribute element to 
    ///   temporary array (to the part module)
    /// </summary>
    /// <param name="_atrname">
    ///   Name of the attribute.
    /// </param>
    /// <param name="_atrvalue">
    ///   Value of the attribute;
    /// </param>
    internal void addAtrToArray( string _atrname, string _atrvalue )
    {
      addAtrToArray( _atrname, _atrvalue, false );
    }

    /// <summary>
    ///   Add new member of Atribute element to
    ///   temporary array (to the part module)
    /// </summary>
    /// <param name="_atrname">
    ///   Name of the attribute.
    /// </param>
    /// <param name="_atrvalue">
    ///   Value of the attribute.
    /// </param>
    /// <param name="_useAttrName">
    /// </param>
    internal void addAtrToArray( string _atrname, string _atrvalue, bool _useAttrName )
    {
        if (!__Global.IsStringEmpty( _atrvalue ) || _useAttrName)
        {
          if (!__Global.IsStringEmpty( _atrname ))
          {
            int n, i;
            string s = _atrname;
            if (FFlattenXML)
            {

              // if all fields are saved in one level,
              // Attribute strings are constructed as Parent nodes' fullpath 
              /*
               * 
               *   <Property>
               *     <Party Atr = "somevalue">Some text</Party>
               *    </Property>
               */
              if (FDepth > FDepthAttribute)
              {
                // from the parent node down to FDepthAttribute
                for (i = FXMLPath.Count - 2; i >= FDepthAttribute; i--)
                {
                  // FXMLPath... XPATH stack at a certain time. 'I' stepped backwards
                  s = FXMLPath[i] + "." + s;
                }
              }

              // attribute name can be required to be concatenated with
              // element path before
              if (FXMLFields.IndexOf( s ) == -1)
                FXMLFields.Add( s );
            } // store the full path first of all
            
            n = ( oAtributes != null ? oAtributes.Length : 0 );
            // oAtributes is a dynamic array object
            LorlaRel.RTL.__Global.SetLength<string[]>( ref oAtributes, n + 1 );
            oAtributes[n] = new string[2];

            // and then, set the name and the value
            oAtributes[n][0] = s;
            oAtributes[n][1] = _atrvalue;
          }
        }
    }

    /// <summary>
    ///   Return point as string in required by GML format
    /// </summary>
    /// <param name="_point">
    ///   point
    /// </param>
    /// <returns>
    ///   String
    /// </returns>
    internal string pointToString( DRAROVEL_Point _point )
    {
      string s = __Global.DotFloatToStr( _point.X ) + _rt( 25722 )
               + __Global.DotFloatToStr( _point.Y );
      return s;
    }

    /// <summary>
    ///   return single coordinate of point as string required
    /// </summary>
    /// <param name="_point">point</param>
    /// <param name="_yorx">true if Y or false if X</param>
    /// <returns>string</returns>
    internal string pointCToString( DRAROVEL_Point _point, bool _yorx )
    {
      string s;
      if (_yorx)
        s = __Global.DotFloatToStr( _point.X );
      else
        s = __Global.DotFloatToStr( _point.Y );

      return s;
    }
    #endregion Parse GML

    #region Save into GML

    #region write Collections
    /// <summary>
    /// write geometry data into the stream
    /// </summary>
    /// <param name="_shp">shape to be written</param>
    internal void writeGeometry( DRAROVEL_Shape _shp )
    {
      try
      { 
        SAXAttributes attr = new SAXAttributes();
        if (_shp.GetNumParts() <= 0) return;

        attr.Clear();

        string prefix  = _rt( 25726 );
        string prefix2 = _rt( 25764 )
                       + LorlaRel.RTL.__Global.IntToStr( __Global.VarToInt32( _shp.GetField( _rt( 25820 ) ) ) )
                       + _rt( 25840 );
        string prefix3 = _rt( 25846 );

        startTag( _rt( 25870 ), _rt( 25876 ), prefix, attr );
        startTag( _rt( 25882 ), _rt( 25888 ), prefix2, attr );

        if (_shp is DRAROVEL_ShapePoint)
        {
          if (FSaveFields)
            writeData( _shp );
          startTag( _rt( 25894 ), _rt( 25900 ), prefix3, attr );
          writePoint(_shp);
          endTag( _rt( 25906 ), _rt( 25912 ), prefix3 );
        }
        else if (_shp is DRAROVEL_ShapeMultiPoint)
        {
          if (FSaveFields)
            writeData( _shp );
          startTag( _rt( 25918 ), _rt( 25924 ), prefix3, attr );
          writeMultiPoint(_shp);
          endTag( _rt( 25930 ), _rt( 25936 ), prefix3 );
        }
        else if (_shp is DRAROVEL_ShapeArc)
        {
          if (_shp.GetNumParts() == 1)
          {
            if (FSaveFields)
              writeData( _shp );
            startTag( _rt( 25942 ), _rt( 25948 ), prefix3, attr );
            writeLine(_shp);
            endTag( _rt( 25954 ), _rt( 25960 ), prefix3 );
          }
          else
          {
            if (FSaveFields)
              writeData( _shp );
            startTag( _rt( 25966 ), _rt( 25972 ), prefix3, attr );
            writeMultiLine( _shp );
            endTag( _rt( 25978 ), _rt( 25984 ), prefix3 );
          }
        }
        else if (_shp is DRAROVEL_ShapePolygon)
        {
          if (FSaveFields)
            writeData( _shp );

          startTag( _rt( 25996 ), _rt( 26002 ), prefix3, attr );
          if (_shp.GetNumParts() == 1)
            writePolygon( _shp );
          else
            writeMultiPolygon( _shp );

          endTag( _rt( 26008 ), _rt( 26014 ), prefix3 );
        }
        prefix2 = _rt( 26020 );
        endTag( _rt( 26060 ), _rt( 26066 ), prefix2 );
        endTag( _rt( 26072 ), _rt( 26078 ), prefix );

      }
      catch (System.Exception)
      {
        throw;
      }

    }
    #endregion write Collections

    #region write atributes
    /// <summary>
    /// write field data into the stream
    /// </summary>
    /// <param name="_shp">shape</param>
    internal void writeData( DRAROVEL_Shape _shp )
    {
      try
      {
        SAXAttributes attr;
        string fieldName;
        string qname, ln;
        string val = null;
        string s = null;
        qname = null;
        s = null;
        val = null;

        attr = new SAXAttributes();

        // write fields
        for (int i = 0; i < Fields.Count; i++)
        {
          if (FieldInfo( i ).Deleted)
            continue;
          if (FieldInfo( i ).Temporary)
            continue;

          fieldName = __Global.CanonicalSQLName( FieldInfo( i ).ExportName );

          ln = _rt( 26086 ) + fieldName;

          (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref s, ref ln, (IVBSAXAttributes)attr );

          if ((FieldInfo( i ).FieldType == DRAROVEL_FieldType.gisFieldTypeDate))
          {
            object val1 = _shp.GetFieldEx( FieldInfo( i ).NewName );
            if (
                  LorlaRel.RTL.__Global.VarIsNull( val1 ) ||
                  LorlaRel.RTL.__Global.VarIsEmpty( val1 ) ||
                  object.Equals( val1,  LorlaRel.RTL.__Global.EncodeDateTime( 1899,12,31,0,0,0,0 ) )
               )
            {
              val = prepareField("");
            }
            else
            {
              val = prepareField(
                      __Global.DateTimeToXMLString( 
                        __Global.VarToDateTime( _shp.GetFieldEx( FieldInfo( i ).NewName ) ),
                        DRAROVEL_XMLDateTimeType.gisXMLDateTime,
                        true
                      )
                    );
            }
          }
          else
            val = prepareField(  __Global.VarToString( _shp.GetField( FieldInfo( i ).NewName ) )  );
          (FXML as DRAROVEL_XML).Writer.Characters( ref val );

          ln = _rt( 26106 ) + fieldName;

          (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref s, ref ln );
        }

      }
      catch (System.Exception)
      {
        throw;
      }

    }
    #endregion write attributes

    #region write geometries
    /// <summary>
    /// write points of the shape to the stream
    /// </summary>
    /// <param name="_shp">shape</param>
    /// <param name="_partno">no of the part</param>
    /// <param name="_partsize">size of the part</param>
    internal void addChars( DRAROVEL_Shape _shp, int _partno, int _partsize )
    {
      string val;

      // write point
      for (int i = 0; i < _partsize; i++)
      {
        val =  pointToString( _shp.GetPoint( _partno, i ) );

        if (i < _partsize - 1)
          val += _rt( 26118 );

        (FXML as DRAROVEL_XML).Writer.Characters( ref val );
      }
    }
    
    /// <summary>
    ///   write polygon
    /// </summary>
    /// <param name="_shp">
    ///   polygon shape
    /// </param>
    internal void writePolygon( DRAROVEL_Shape _shp )
    {
      try
      {
        string qname = null;
        string uri = null;
        string nm = null;

        SAXAttributes attr = new SAXAttributes();

        setAttributes( ref qname, ref uri, ref nm, _rt( 26124 ) );
        (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
        attr.Clear();

        for (int i = 0; i < _shp.GetNumParts(); i++)
        {
          if (i == 0)
            setAttributes( ref qname, ref uri, ref nm, _rt( 26150 ) );
          else
            setAttributes( ref qname, ref uri, ref nm, _rt( 26192 ) );

          (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
          setAttributes( ref qname, ref uri, ref nm, _rt( 26234 ) );
          (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );

          writeCoordinates( _shp, i );

          setAttributes( ref qname, ref uri, ref nm, _rt( 26266 ) );
          (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

          if (i == 0)
            setAttributes( ref qname, ref uri, ref nm, _rt( 26298 ) );
          else
            setAttributes( ref qname, ref uri, ref nm, _rt( 26340 ) );
          (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );
        }
        setAttributes( ref qname, ref uri, ref nm, _rt( 26382 ) );
        (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );
      }
      catch (System.Exception)
      {
        throw;
      }
    }
    
    /// <summary>
    ///   write multi polygon 
    /// </summary>
    /// <param name="_shp">
    ///   multipolygon shape
    /// </param>
    internal void writeMultiPolygon( DRAROVEL_Shape _shp )
    {
      uint polygonsize = 0, numOfParts, no, no2, numOfInners = 0;

      string qname = null;
      string uri = null;
      string nm = null;

      numOfParts = (uint)_shp.GetNumParts();
      numOfPolygons( ref polygonsize, numOfParts, _shp );

      if (polygonsize == 1)
      {
        writePolygon( _shp );
        return;
      }
          
      SAXAttributes attr = new SAXAttributes();

      try
      {
        setAttributes( ref qname, ref uri, ref nm, _rt( 26394 ) );
        (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
        attr.Clear();

        no = 0;

        for (no2 = 1; no2 <= polygonsize; no2++)// with different sizes
        {
          numOfInnersOfPolygon( no, ref numOfInners, numOfParts, _shp );
          if (numOfInners    != 0)
          {
            setAttributes( ref qname, ref uri, ref nm, _rt( 26430 ) );
            (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
            setAttributes( ref qname, ref uri, ref nm, _rt( 26468 ) );
            (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
            attr.Clear();

            for (uint j = no; j <= no + numOfInners; j++)
            {
              if (j == no)
              {
                setAttributes( ref qname, ref uri, ref nm, _rt( 26494 ) );
                (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
                setAttributes( ref qname, ref uri, ref nm, _rt( 26536 ) );
                (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );

                writeCoordinates( _shp, (int)j );

                setAttributes( ref qname, ref uri, ref nm, _rt( 26568 ) );
                (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

                setAttributes( ref qname, ref uri, ref nm, _rt( 26600 ) );
                (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );
              }
              else if (this.isOuter( (int)no, (int)j, _shp ) )
              {
                setAttributes( ref qname, ref uri, ref nm, _rt( 26642 ) );
                (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
                setAttributes( ref qname, ref uri, ref nm, _rt( 26684 ) );
                (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );

                writeCoordinates( _shp, (int)j );

                setAttributes( ref qname, ref uri, ref nm, _rt( 26716 ) );
                (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

                setAttributes( ref qname, ref uri, ref nm, _rt( 26748 ) );
                (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );
              }
            }

            setAttributes( ref qname, ref uri, ref nm, _rt( 26790 ) );
            (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

            setAttributes( ref qname, ref uri, ref nm, _rt( 26816 ) );
            (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );
          }
          else
          {
            setAttributes( ref qname, ref uri, ref nm, _rt( 26854 ) );
            (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
            setAttributes( ref qname, ref uri, ref nm, _rt( 26892 ) );
            (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
            attr.Clear();
            setAttributes( ref qname, ref uri, ref nm, _rt( 26918 ) );
            (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
            setAttributes( ref qname, ref uri, ref nm, _rt( 26960 ) );
            (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );

            writeCoordinates( _shp, (int)no );

            setAttributes( ref qname, ref uri, ref nm, _rt( 26992 ) );
            (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

            setAttributes( ref qname, ref uri, ref nm, _rt( 27024 ) );
            (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

            setAttributes( ref qname, ref uri, ref nm, _rt( 27066 ) );
            (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

            setAttributes( ref qname, ref uri, ref nm, _rt( 27092 ) );
            (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );
          }
          no += numOfInners + 1;
        }
        setAttributes( ref qname, ref uri, ref nm, _rt( 27130 ) );
        (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );
      }
      catch (System.Exception)
      {
        throw;
      }
    }

    /// <summary>
    ///   write point
    /// </summary>
    /// <param name="_shp">Shape</param>
    internal void writePoint( DRAROVEL_Shape _shp )
    {
      writePoint( _shp, 0 );
    }

    /// <summary>
    ///   write point
    /// </summary>
    /// <param name="_shp">shape</param>
    /// <param name="_partno">no of part</param>
    internal void writePoint( DRAROVEL_Shape _shp, int _partno )
    {
      SAXAttributes attr;

      try
      { 
        attr = new SAXAttributes();

        startTag( _rt( 27162 ), _rt( 27168 ), _rt( 27174 ), attr );
        writeCoordinates( _shp, _partno );
        endTag( _rt( 27196 ), _rt( 27202 ), _rt( 27208 ) );
      }
      catch (System.Exception)
      {
        throw;
      }
    }
    
    /// <summary>
    ///   write multi point shape 
    /// </summary>
    /// <param name="_shp">
    ///   shape
    /// </param>
    internal void writeMultiPoint( DRAROVEL_Shape _shp )
    {
      try
      { 
        SAXAttributes attr = new SAXAttributes();
        startTag( _rt( 27230 ), _rt( 27236 ), _rt( 27242 ), attr );
        for (int i = 0; i < _shp.GetNumParts(); i++)
        {
          startTag( _rt( 27274 ), _rt( 27280 ), _rt( 27286 ), null );
          writePoint( _shp, i );
          endTag( _rt( 27312 ), _rt( 27318 ), _rt( 27324 ) );
        }
        endTag( _rt( 27350 ), _rt( 27356 ), _rt( 27362 ) );

      }
      catch (System.Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// write line
    /// </summary>
    /// <param name="_shp">shape</param>
    internal void writeLine( DRAROVEL_Shape _shp )
    {
      writeLine( _shp, 0 );
    }

    /// <summary>
    /// write line
    /// </summary>
    /// <param name="_shp">shape</param>
    /// <param name="_partno">no of part</param>
    internal void writeLine( DRAROVEL_Shape _shp, int _partno )
    {
      try
      { 
        string qname = null;
        string uri = null;
        string nm = null;

        SAXAttributes attr = new SAXAttributes();

        setAttributes( ref qname, ref uri, ref nm, _rt( 27394 ) );
        (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
        writeCoordinates( _shp, _partno );
        (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

      }
      catch (System.Exception)
      {
        throw;
      }
    }

    /// <summary>
    ///   write multi line string
    /// </summary>
    /// <param name="_shp">
    ///   shape
    /// </param>
    internal void writeMultiLine( DRAROVEL_Shape _shp )
    {
      string qname = null;
      string uri = null;
      string nm = null;

      SAXAttributes attr = new SAXAttributes();

      try
      {
        setAttributes( ref qname, ref uri, ref nm, _rt( 27426 ) );
        (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );

        for (int i = 0; i < _shp.GetNumParts(); i++)
        {
          setAttributes( ref qname, ref uri, ref nm, _rt( 27468 ) );
          attr.Clear();
          (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );

          writeLine( _shp, i );

          (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );
        }
        setAttributes( ref qname, ref uri, ref nm, _rt( 27512 ) );
        (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );
      }
      catch (System.Exception)
      {
        throw;
      }
    }

    /// <summary>
    ///   Write Box tag for the gml file
    /// </summary>
    /// <param name="_extent">
    ///   extent 
    /// </param>
    internal void writeBox( DRAROVEL_Extent _extent )
    {
      string qname = null;
      string uri = null;
      string nm = null;
      string val;
      string theuri;

      SAXAttributes attr = new SAXAttributes();

      try
      {
        setAttributes( ref qname, ref uri, ref nm, _rt( 27554 ) );
        (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );

        setAttributes( ref qname, ref uri, ref nm, _rt( 27584 ) );
        attr.Clear();

        if (CS.EPSG   > 0)
        {
          attr.AddAttribute(
            qname, _rt( 27602 ) , 
            _rt( 27620 ) , _rt( 27638 ), 
            LorlaRel.RTL.__Global.Format( _rt( 27652 ), new object[]{CS.EPSG}) 
          );
        }

        (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
        attr.Clear();

        if (FUseLongCoord)
        {
          theuri = _rt( 27704 );
          if (FUseOldStyleCoord)
            theuri = _rt( 27670 );

          setAttributes( ref qname, ref uri, ref nm, theuri );
          (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );

          val = pointToString( __Global.GisPoint( _extent.XMin, _extent.YMin ) )
              + _rt( 27730 )
              + pointToString( __Global.GisPoint( _extent.XMax, _extent.YMax ) );

          (FXML as DRAROVEL_XML).Writer.Characters( ref val );

          (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );
        }
        else
        {
          setAttributes( ref qname, ref uri, ref nm, _rt( 27736 ) );
          (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );

          setAttributes( ref qname, ref uri, ref nm, _rt( 27758 ) );
          (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
          val = pointCToString( __Global.GisPoint( _extent.XMin, _extent.YMin ), true );
          (FXML as DRAROVEL_XML).Writer.Characters( ref val );
          (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

          setAttributes( ref qname, ref uri, ref nm, _rt( 27772 ) );
          (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
          val = pointCToString( __Global.GisPoint( _extent.XMin, _extent.YMin ), false );
          (FXML as DRAROVEL_XML).Writer.Characters( ref val );
          (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

          setAttributes( ref qname, ref uri, ref nm, _rt( 27786 ) );
          (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

          setAttributes( ref qname, ref uri, ref nm, _rt( 27808 ) );
          (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );

          setAttributes( ref qname, ref uri, ref nm, _rt( 27830 ) );
          (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
          val = pointCToString( __Global.GisPoint( _extent.XMax, _extent.YMax ), true );
          (FXML as DRAROVEL_XML).Writer.Characters( ref val );
          (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

          setAttributes( ref qname, ref uri, ref nm, _rt( 27844 ) );
          (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
          val = pointCToString( __Global.GisPoint( _extent.XMax, _extent.YMax ), false );
          (FXML as DRAROVEL_XML).Writer.Characters( ref val );
          (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

          setAttributes( ref qname, ref uri, ref nm, _rt( 27858 ) );
          (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );
        }

        setAttributes( ref qname, ref uri, ref nm, _rt( 27880 ) );
        (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

        setAttributes( ref qname, ref uri, ref nm, _rt( 27898 ) );
        (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );
      }
      catch (System.Exception)
      {
      }
    }



    /// <summary>
    ///   write coordinates
    /// </summary>
    /// <param name="_shp">
    ///   shape
    /// </param>
    /// <param name="_partno">
    ///   number of part
    /// </param>
    internal void writeCoordinates( DRAROVEL_Shape _shp, int _partno )
    {
      string qname = null;
      string uri = null;
      string nm = null;

      SAXAttributes attr = new SAXAttributes();
      int n, i;

      if (FUseLongCoord)
      {
        if (FUseOldStyleCoord)
          setAttributes( ref qname, ref uri, ref nm, _rt( 27928 ) );
        else
          setAttributes( ref qname, ref uri, ref nm, _rt( 27962 ) );

        (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );

        n = _shp.GetPartSize( _partno );
        addChars( _shp, _partno, n );

        (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );
      }
      else
      {
        n = _shp.GetPartSize( _partno );

        // For every coordinate found write an X and Y value
        for (i = 0; i < n; i++)
        {
          setAttributes( ref qname, ref uri, ref nm, _rt( 27988 ) );
          (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
          // X
          setAttributes( ref qname, ref uri, ref nm, _rt( 28010 ) );
          (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
          string s1 = pointCToString( _shp.GetPoint( _partno, i ), true );
          (FXML as DRAROVEL_XML).Writer.Characters( ref s1 );
          (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

          // Y
          setAttributes( ref qname, ref uri, ref nm, _rt( 28024 ) );
          (FXML as DRAROVEL_XML).Writer.StartElement( ref qname, ref uri, ref nm, (IVBSAXAttributes)attr );
          string s2 = pointCToString( _shp.GetPoint( _partno, i ), false );
          (FXML as DRAROVEL_XML).Writer.Characters( ref s2 );
          (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

          setAttributes( ref qname, ref uri, ref nm, _rt( 28038 ) );
          (FXML as DRAROVEL_XML).Writer.EndElement( ref qname, ref uri, ref nm );

        }

      }
    }
    #endregion write geometries

    #region util functions
    /// <summary>
    ///   Assign attributes specified for the file 
    /// </summary>
    /// <param name="_val">attribute to be assigned</param>
    internal void setAttributes( ref string _namespaceuri, ref string _localname, ref string _qname, string _val )
    {
      _namespaceuri = _rt( 28060 );
      _localname = "";
      _qname = _val;
    }

    /// <summary>
    ///   write start tag in DOM xml
    /// </summary>
    /// <param name="_namespaceuri">The Namespace URI, or the empty string if not available.</param>
    /// <param name="_localname">The local name for the namespace.</param>
    /// <param name="_qname">The qualified name for the namespace.</param>
    /// <param name="_attributes">The attributes attached to the element.</param>
    internal void startTag( string _namespaceuri, string _localname, string _qname, SAXAttributes _attributes )
    {
      string ln;

      string uri = _namespaceuri;
      string lname = _localname;
      ln = _qname;
      (FXML as DRAROVEL_XML).Writer.StartElement( ref uri, ref lname, ref ln, (IVBSAXAttributes)_attributes );
    }

    /// <summary>
    ///   write end tag in DOM xml
    /// </summary>
    /// <param name="_namespaceuri">The Namespace URI, or the empty string if not available.</param>
    /// <param name="_localname">The local name for the namespace.</param>
    /// <param name="_qname">The qualified name for the namespace.</param>
    internal void endTag( string _namespaceuri, string _localname, string _qname )
    {
      string ln;
      string uri;

      string lname = _localname;
      uri = _namespaceuri;
      ln = _qname;
      (FXML as DRAROVEL_XML).Writer.EndElement( ref uri, ref lname, ref ln );
    }

    /// <summary>
    ///   Return a path for a schema file
    /// </summary>
    /// <param name="_path">
    ///   Path to Gml file.
    /// </param>
    /// <returns>
    ///   Path to schema file. 
    /// </returns>
    internal string getSchemaPath( string _path )
    {
      string result = __Global.GetPathNoExt( _path ) + _rt( 28066 );
      return result;
    }

    /// <summary>
    ///   write xsd schema file 
    /// </summary>
    /// <param name="_path">path of the xsd file</param>
    internal void writeSchema( string _path )
    {
      DRAROVEL_FileStream f;
      string gmlSchema;
      string temp, temp2;
      temp = "";
      // create file
      try
      {
        f = new DRAROVEL_FileStream( _path, 65280u );
      }
      catch (System.Exception)
      {
        throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEWRITE ), _path,
                                 LorlaRel.RTL.__Global.GetLastError()
                               );
      }
      
      try
      {
        // Add each field to the Schema
        if (FSaveFields)
        {
          for (int i = 0; i < Fields.Count; i++)
          {
            if (FieldInfo( i ).Deleted) continue;
            if (FieldInfo( i ).Temporary) continue;
            temp2 = __Global.CanonicalSQLName( FieldInfo( i ).ExportName );
            temp += LorlaRel.RTL.__Global.Format( _rt( 28078 ),
                                   new object[]{ temp2, GetType( FieldInfo( i ).FieldType ) }
                                 );
          }
        }
    			
        gmlSchema = LorlaRel.RTL.__Global.Format( _rt( 28246 ), new object[]{ temp } );

        // write to file
        Encoding unicode = Encoding.Unicode;
        Encoding utf8 = Encoding.UTF8;

        byte[] unicodeBytes = unicode.GetBytes( gmlSchema );
        byte[] utf8Bytes = Encoding.Convert( unicode, utf8, unicodeBytes );
        f.Write( utf8Bytes, ( utf8Bytes != null ? utf8Bytes.Length : 0 ));
      }
      finally
      {
        __Global.FreeObject( ref f );
      }
    }
    #endregion util functions

    #endregion

    #region Functions to parse the Schema file

    /// <summary>
    ///   ValidationEventHandler for the schema file
    /// </summary>
    /// <param name="_sender">sender</param>
    /// <param name="_e">XmlValitionEventHandler</param>
    internal void validationCallback( object _sender, ValidationEventArgs _e )
    {
    }

    /// <summary>
    ///   Parse schema file. This will determine what fields shall be read
    ///   into the GIS by providing additional information on the feature 
    ///   types used in this file.  If the feature type is not defined in
    ///   the schema file - those fields will not be loaded.
    /// </summary>
    /// <param name="_path">
    ///   Path to gml file.
    /// </param>
    internal void parseSchema( string _path )
    {
      string path;
      XmlTextReader reader;
      XmlSchema s;

      try
      {
        path = getSchemaPath( _path );

        // if there is an override to the schema path, use it
        if (foundSchema)
        {
          DRAROVEL_Tokenizer p = new DRAROVEL_Tokenizer();
          try
          {
          p.Execute( schemaPath, new char[] { ' ' } );
          string pathToTheSchemaFile;
          for (int x = 0; x < p.Result.Count; x++)
          {
            pathToTheSchemaFile = __Global.GetPathAbsolute(LorlaRel.RTL.__Global.ExtractFileDir( this.Path ), 
                                                           p.Result[x]
                                                          );

            if ( __Global.GetFileExt( pathToTheSchemaFile ) == _rtl( 35830 ) && 
                 __Global.SafeFileExists( pathToTheSchemaFile ) )
            {
              path = pathToTheSchemaFile;
            }
          }
          }
          finally
          {
            __Global.FreeObject( ref p );
          }
        }

        if (!__Global.SafeFileExists( path ))
        {
          return;
        }
        // Read the schema file and parse it
        reader = new XmlTextReader( path );
        try
        {
          s = XmlSchema.Read( reader, new ValidationEventHandler( validationCallback ) );
        }
        finally
        {
          reader.Close();
        }

        if (s == null) return;

        // Get the Feature names first
        addSubstitutingFeatures( s );
        for (int i = 0; i < s.Items.Count; i++)
        {
          // Then load all of the names of the fields/attributes and their types.
          if (s.Items[i] is XmlSchemaComplexType)
          {
            XmlSchemaComplexType X = s.Items[i] as XmlSchemaComplexType;

            addComplexTypes( X );
          }
        }
      }
      catch (System.Exception)
      {
      }

      if (!FlattenXML)
      {
        for (int i = 0; i < FSchemaTypes.Count; i++)
        {
          AddFieldInternal( FSchemaTypes[i],
                            (DRAROVEL_FieldType)FSchemaTypes.Objects[ i ],
                            1, 0 );
        }
      }
    }
    
    /// <summary>
    ///   Add complex type
    /// </summary>
    /// <param name="_xs">
    ///   ComplexType to be written
    /// </param>
    internal void addComplexTypes( XmlSchemaComplexType _xs )
    {
      XmlSchemaElement E;
      string s;
      DRAROVEL_FieldType t;
      bool unknown;

      if ( _xs.ContentModel.Content != null &&
           _xs.ContentModel.Content is XmlSchemaComplexContentExtension )
      {
        XmlSchemaComplexContentExtension ex = _xs.ContentModel.Content as XmlSchemaComplexContentExtension;

        if ( ex.Particle != null && ex.Particle is XmlSchemaSequence )
        {
          for (int j = 0; j < ( ex.Particle as XmlSchemaSequence ).Items.Count; j++)
          {
            if ( ( ex.Particle as XmlSchemaSequence ).Items[j] is XmlSchemaElement )
            {
              E = ( ex.Particle as XmlSchemaSequence ).Items[j] as XmlSchemaElement;
              s = E.SchemaTypeName.Name;
              unknown = false;
              t = DRAROVEL_FieldType.gisFieldTypeString;

              if ( s == _rt( 28262 ) ) t  = DRAROVEL_FieldType.gisFieldTypeString;
              else if (s == _rt( 28278 ) || s == _rt( 28296 ) ) t = DRAROVEL_FieldType.gisFieldTypeNumber;
              else if (s == _rt( 28314 )) t = DRAROVEL_FieldType.gisFieldTypeBoolean;
              else if (s == _rt( 28332 ) || s == _rt( 28346 ) ) t = DRAROVEL_FieldType.gisFieldTypeFloat;
              else if ( s == _rt( 28362 ) ) t = DRAROVEL_FieldType.gisFieldTypeDate;
              else unknown = true;
              if (!unknown)
                FSchemaTypes.AddObject( E.Name, t );
            }
          }
        }
      }
    }

    /// <summary>
    ///   Write the string representation of the schema types
    ///   using the GML tags.
    /// </summary>
    /// <param name="_t">Field type</param>
    /// <returns>String description of field type</returns>
    internal string GetType( DRAROVEL_FieldType _t )
    {
      string result = default( string );
      switch (_t)
      {
        case DRAROVEL_FieldType.gisFieldTypeString:
          result = _rt( 28422);
          break;
        case DRAROVEL_FieldType.gisFieldTypeNumber:
          result = _rt( 28438 );
          break;
        case DRAROVEL_FieldType.gisFieldTypeFloat:
          result = _rt( 28456 );
          break;
        case DRAROVEL_FieldType.gisFieldTypeBoolean:
          result = _rt( 28470 );
          break;
        case DRAROVEL_FieldType.gisFieldTypeDate:
          result = _rt( 28488 );
          break;
      }
      return result;
    }

    /// <summary>
    ///   Find features that extend a more generic feature.  This will
    ///   consistute any global element with a substitution group that
    ///   references a feature already loaded into the features array 
    /// </summary>
    /// <param name="_xmlschema">
    ///   XmlSchema the XML Schema
    /// </param>
    internal void addSubstitutingFeatures( XmlSchema _xmlschema )
    {
      DRAROVEL_StringList subsList = new DRAROVEL_StringList();
      DRAROVEL_StringList subsrecord = new DRAROVEL_StringList();

      try
      {
        XmlSchemaElement element;
        // Find the features that substitute other features
        // i.e. Major Road substitues Road
        for (int i = 0; i < _xmlschema.Items.Count; i++)
        {
          if (_xmlschema.Items[i] is XmlSchemaElement)
          {
            element = _xmlschema.Items[i] as XmlSchemaElement;

            if (element.SubstitutionGroup != null && 

                element.SubstitutionGroup.Name == _rt( 28518 ) )
              subsList.Add( element.Name );
          }
        }

        // Add the features substituting the features found above
        for (int i = 0; i < _xmlschema.Items.Count; i++)
        {
          if (_xmlschema.Items[i] is XmlSchemaElement)
          {
            element = _xmlschema.Items[i] as XmlSchemaElement;
            if (element.SubstitutionGroup != null)
            {
              for (int p = 0; p < subsList.Count; p++)
              {
                if ( LorlaRel.RTL.__Global.Pos( subsList[p], element.SubstitutionGroup.Name ) > 0)
                {
                  subsrecord.Add( element.Name );
                }
              }
            }
          }
        }


        FFeatures.AddStrings( subsList );
        FFeatures.AddStrings( subsrecord ); // merge element into string list
      }
      finally
      {
        __Global.FreeObject( ref subsList );
        __Global.FreeObject( ref subsrecord );
      }
    }
    #endregion Functions to parse the Schema file
    #region Load strems

    /// <summary>
    /// Return the loaded data in the a form suitable for parsing.
    /// </summary>
    /// <param name="_data">data</param>
    internal void prepareData( ref object _data )
    {
      MemoryStream ms = new MemoryStream();

      LorlaRel.RTL.TStreamExtender.CopyFrom( ms, this.Stream,
                             LorlaRel.RTL.TStreamExtender.Size( this.Stream ) );

      ms.Position = 0;
      _data = ms;
    }
    #endregion Load strems

    

    #region otherfuncitons

    /// <summary>
    /// convert sting to XML safe string
    /// </summary>
    /// <param name="inputString"></param>
    /// <returns></returns>
    private string prepareField( string inputString )
    {
      int i;
      string outstring = "";
      StringBuilder sb = new StringBuilder();
      try
      {
        for (i = __Global.StringFirst(); i <= __Global.StringLast(inputString); i++)
        {
          switch (inputString[i])
          {
            case '&':
              sb.Append( _rt( 28542 ) );
              break;
            case '<':
              sb.Append( _rt( 28556 ) );
              break;
            case '>':
              sb.Append( _rt( 28568 ) );
              break;
            case '\'':
              sb.Append( _rt( 28580 ) );
              break;
            case '"':
              sb.Append( _rt( 28596 ) );
              break;
            default:
              sb.Append( inputString[i] );
              break;
          }
        }
        outstring = sb.ToString();
      }
      finally
      {
        __Global.FreeObject( ref sb );
      }
      return outstring;
    }

    // Needed for adding a hole to a shape
    internal bool isOuter( int _firstNo, int _no, DRAROVEL_Shape _shape )
    {
      int a1ord, icount, pcount;
      DRAROVEL_Point a1point, a2point;
      DRAROVEL_Point pt;
      bool result = false;

      for (int hol = 0; hol <= _shape.GetPartSize( _no ) - 1; hol++)
      {
        // Operation point lies on on the Envelope's boundary
        pt = _shape.GetPoint( _no, hol );
        DRAROVEL_Extent ext1 = _shape.Extent;
        if (ext1.XMax == ext1.XMin && ext1.YMax == ext1.YMin && pt.X == ext1.XMin && pt.Y == ext1.YMin)
          return true;

        pcount = _shape.GetPartSize( _firstNo );
        a1ord = pcount - 1;
        icount = 0;

        for (int i = 0; i <= pcount - 1; i++)
        {
          a1point = _shape.GetPoint( _firstNo, i );
          a2point = _shape.GetPoint( _firstNo, a1ord );
          a1ord = i;

          try
          {
            if ( ( ( ( a1point.Y <= pt.Y ) && ( pt.Y < a2point.Y ) ||
                     ( a2point.Y <= pt.Y ) && ( pt.Y < a1point.Y ) ) &&
                   ( ( pt.X < ( a2point.X - a1point.X ) *
                             ( pt.Y - a1point.Y ) / ( a2point.Y - a1point.Y ) + a1point.X ) ) ) )
              icount++;
          }
          catch (System.Exception)
          {
          }
        }
        if (icount % 2 == 1)
          result = true;

        if (result == false)
          break;
      }
			return result;
    }

    /// <summary>
    /// Counts the number of polygons hidden in the array of parts of GML Shape
    /// </summary>
    /// <param name="polygonsize">Number of polygons hidden in the array of parts of GML Shape</param>
    /// <param name="numOfParts">GML Shape part number</param>
    /// <param name="_shp">GML Shape</param>
    internal void numOfPolygons( 
      ref uint polygonsize, uint numOfParts, DRAROVEL_Shape _shp )
    {
      polygonsize = 0;

      bool isHolder = true;
      uint polyno = 0;

      for (uint i = 0; i <= numOfParts - 1; i++)
      {
        if (isHolder)
        {
          polyno = i;
          polygonsize++;
          isHolder = false;
        }
        else
          // unless isHolder, judge it
          isOuter( (int)polyno, (int)i, _shp );

        if (i < numOfParts - 1)
          isHolder = !isOuter( (int)polyno, (int)( i + 1 ), _shp );
      }
    }

    /// <summary>
    /// Count the number of inner polygon of the polygon beginning from any points of GML Shape part, according to the algorithm.
    /// </summary>
    /// <param name="first"></param>
    /// <param name="_numOfInners"></param>
    /// <param name="_total"></param>
    /// <param name="_shp"></param>
    internal void numOfInnersOfPolygon( uint first, ref uint _numOfInners, uint _total, DRAROVEL_Shape _shp )
    {
      if (first > _total - 1)
        return;

      uint no;
      _numOfInners = 0;

      for ( no = first; no <= _total - 1; no++ )
      {
        if (no != first)
        { 
          if ( isOuter( (int)first, (int)no, _shp ) )
            _numOfInners++;
          else // break if not, because it is regular algorythm
            break;
        }
      }
    }
    #endregion

    #region core read write functions
    
		internal void doDrawArc( DRAROVEL_Point3DList _lst )
		{
  		double cRad, sAngle, eAngle, arcLen, A, arcAngle;
  		int nLine, i;
      double r = 0;
      double ai = 0;
      double ao = 0;
			DRAROVEL_Point3D center = default( DRAROVEL_Point3D );
			DRAROVEL_Point3D start, mid, end;

			start = _lst[0];
			mid = _lst[1];
			end = _lst[2];

			if (__Global.GisArcFrom3Points3D( start, mid, end, ref center , ref r, ref ai, ref ao))
			{
				sAngle  = LorlaRel.RTL.__Global.ArcTan2( start.Y - center.Y, start.X - center.X );
				cRad    = LorlaRel.RTL.__Global.ArcTan2( mid.Y   - center.Y, mid.X   - center.X );
				eAngle  = LorlaRel.RTL.__Global.ArcTan2( end.Y   - center.Y, end.X   - center.X );

				//start, end angles can be equal and no arc exists... circle
				if ( LorlaRel.RTL.__Global.Abs( start.X - end.X ) < 0.00000001 && LorlaRel.RTL.__Global.Abs( start.Y - end.Y ) < 0.00000001 )
					arcLen = 2 * Math.PI;
				// figure out the arc direction...
				else if (( sAngle  > cRad ) && (cRad > eAngle ) ) // clockwise
					arcLen = eAngle - sAngle;
				else if (( sAngle < cRad ) && ( cRad < eAngle )) // counter clockwise
					arcLen = eAngle - sAngle;
				// only one is true so we need to flip the angle...
				else if ( (( sAngle  < cRad ) && ( sAngle > eAngle ) ) || ( (cRad < eAngle ) && ( sAngle > eAngle ) ))
					arcLen = eAngle - sAngle + 2* Math.PI;
				else if ( ( (sAngle  > cRad ) && ( sAngle < eAngle ) ) || ( (cRad > eAngle ) && ( sAngle < eAngle ) ))
					arcLen = eAngle - sAngle - 2* Math.PI;
				else
					arcLen = 0;

				// Specify the number of lines to draw this arc
				nLine = (int)(  LorlaRel.RTL.__Global.Abs( arcLen * 32 / ( Math.PI /2)) -1 );

				arcAngle = 1.5707963267948966 / LorlaRel.RTL.__Global.Max( 4, 32 ) ;
				if (arcLen < 0)
					arcAngle *= -1;

				// Calculate increments
				A = sAngle;

				currShp.AddPoint3D( start );

				for (i = 0; i <= ( nLine - 1 ); i++)
				{
					A = A + arcAngle;
					if (( arcAngle > 0 ) && ( A > 3.141592653589793 ))
						A = A - 6.283185307179586;

					if (( arcAngle < 0 ) && ( A < -3.141592653589793 ))
						A = A - 6.283185307179586;

          currShp.AddPoint3D( __Global.GisPoint3D(
            center.X + r * ( LorlaRel.RTL.__Global.Cos( A ) ),
            center.Y + r * ( LorlaRel.RTL.__Global.Sin( A ) ),
            start.Z
            ) );                        
				}
				currShp.AddPoint3D( end );
			}
		}

		/// <summary>
    /// Add a point with center and radius to draw a sircle.
  	/// </summary>
    /// <param name="_radius"></param>
    internal void addCirclePointsToShape( string _radius )
    {
      double r = __Global.DotStrToFloat( _radius );

      DRAROVEL_Point3D center = currShp.GetPoint3D( 0, 0 );
      if (r > 0)
      {
          currShp.Reset();
          currShp.AddPart();
          currShp.StrokeArc( center, r, r , 0, Math.PI*2, 0, 40 ); 
      }
    }

    /// <summary>
    ///  Check if the name is the feature or something else.
    /// </summary>
    /// <param name="_name">element name</param>
    /// <param name="_full">full name of the element</param>
    /// <returns>True when is the feature</returns>
    internal bool isFeature( string _name, string _full )
    {
      if ( _full == _rt( 28604 ) ) return true;
      if ( FFeatures.IndexOf( _name ) >= 0   ) return true;

      string track;
      string _n = _name;
      int _l;
      if (_name != null)
        _l = _n.Length;
      else
        _l = 0;

      track = LorlaRel.RTL.__Global.Copy( _n, _l - 6 + __Global.StringFirst(), 6 );
      bool result = ( LorlaRel.RTL.__Global.CompareText( track, _rt( 28642 ) ) == 0 ) &&
                    ( _name != _rt( 28658 ) );
      result = result && ( _name != _rt( 28690 ) ) &&
             ( _name != _rt( 28720 ) && !addingMLine ) &&
             ( _name != _rt( 28764 ) && _name != _rt( 28790 ) &&
              _name != _rt( 28820 ) );
      if (!result)
        result = LorlaRel.RTL.__Global.CompareText(
                   LorlaRel.RTL.__Global.Copy( _n, _l - 7 + __Global.StringFirst(), 7 ),
                   _rt( 28832 )
                 ) == 0;
      if (!result)
        result = _name == _rt( 28856 );

      return result;
    }

    /// <summary>
    ///  Check if the element name is a geometry type element or not
    /// </summary>
    /// <param name="_name">Element name</param>
    /// <returns>True if it's a geometry type element</returns>
    internal bool isGeometry( string _name )
    {
      if (!hasGeomPrefix)
        return false;

      bool addinggeometry = _name == _rt( 28872 ) || _name == _rt( 28894 );

      return ( addinggeometry  ||
             ( _name == _rt( 28914 ) ) ||
             ( _name == _rt( 28946 ) ) ||
             ( _name == _rt( 29100 ) ) ||
             ( _name == _rt( 29126 ) ) ||
             ( _name == _rt( 29162 ) ) ||
             ( _name == _rt( 29184 ) ) ||
             ( _name == _rt( 29220 ) ) ||
             ( _name == _rt( 29246 ) )
            );
    }
    
    /// <summary>
    ///  Check if the element name is a multi-geometry type element or not
    /// </summary>
    /// <param name="_name">Element name</param>
    /// <returns>True if it's a geometry type element</returns>
    internal bool isMultiGeometry( string _name )
    {
      bool addinggeometry = hasGeomPrefix ? ( _name == _rt( 29278 ) ) : false;

      return addinggeometry;
    }

    /// <summary>
    /// トランスレータを初期化
    /// </summary>
    ///  <param name="_name">element name</param>
    internal void prepareGeometry( string _name )
    {
      if ( _name == _rt( 29316 ) )
      {
        addingMPoint = true;

        addMultiPoint();
      }
      else if ( _name == _rt( 29348 ) )
      {
        if (!addingMPoint)
        {
          addingPoint = true;
					
          addPoint();
        }
        else
        {
					addShapePart();
        }
      }
      else if ( (_name == _rt( 29370 )) )
      {
        this.addingMLine = true;
        this.addLine();
      }
      else if ( _name == _rt( 29412 ))
      {
				if (!addingMLine)
				{
					addingLine = true;
					addLine();
				}
				else
				{
					addShapePart();
				}
      }
      else if ( _name == _rt( 29444 ))
      {
          addingArc = true;
      }
      else if ( _name == _rt( 29462))
      {
          addingCircle = true;
      }
      else if ( _name == _rt( 29504 ))
      {
				this.addingMSurface = true;
				this.addPolygon();           
      }
      else if ( _name == _rt( 29540 ))
      {
				if (!addingMSurface)
				{
					addingSurface = true;
					addPolygon();
				}
				else
				{
					addShapePart();
				}
			}
      else if ( _name == _rt( 29566 ))
      {
				if ( !addingSurface && !addingPolygon )
				{
					addingLine = true;
					addLine();
					addShapePart();
				}
      }
      else if ( _name == _rt( 29588 ))
      {
          addingMPolygon = true;
          addPolygon();
      }
      else if ( _name == _rt( 29624 ))
      {
          if(!addingMPolygon)
          {
            addingPolygon = true;

            // start new shape part
            addPolygon();
          }
          else
          {
            //here to start a new part
            addShapePart();
          }
      }
      else if ( _name == _rt( 29650 ) && !addingPolygon && !addingMPolygon &&
                !addingSurface && !addingMSurface )
      {
          addingRing = true;
          addPolygon();
      }
      else if ( _name == _rt( 29682 ) ||
               _name == _rt( 29724 ) || 
               _name == _rt( 29752 ) ||
               _name == _rt( 29794 ))
      {
				addShapePart();
			}
      else if ( _name == _rt( 29822 ) ||
                _name == _rt( 29856 ) ||
                _name == _rt( 29874 ) ||
                _name == _rt( 29900 ))
      {
          if (addingPolygon || addingLine ||
              addingPoint   || addingMPoint ||
              addingMLine   || addingArc ||
              addingCircle  || 
              addingRing    || addingMPolygon ||
              addingSurface || addingMSurface)
              addingCoords = true;

          usingCoord = _name == _rt( 29922 );
      }
    }

    /// <summary>
    ///   ジオメトリ終了
    /// </summary>
    internal void unprepareGeometry()
    {
      int i, k;
      if (!addingMultiGeo)
      {
        addingMember = false;
        addingLine = false;
        addingArc = false;
        addingCircle = false;
        addingMLine = false;
        addingPolygon = false;
        addingRing = false;
        addingMPolygon = false;
        addingPoint = false;
        addingMPoint = false;
        addingObject = false;
        addingMSurface = false;
        addingSurface = false;
      }

      // additional operations for multilines, multipoints and multipolygons

      // - check if the shape values has been created,
      //   and was directly written instead of shpList
      //
      if (this.currShp != null && this.usingCoord)
      {
        for (i = 0; i <= this.ptgList.Count - 1; i++)
        {
          this.currShp.AddPoint3D( this.ptgList[i] );
        }
        this.usingCoord = false;
        this.ptgList.Clear();
      }

      for (k = 0; k <= shpList.Count - 1; k++)
      {
        currShp = shpList[k] as DRAROVEL_Shape;
        currShp.Unlock();

        // This helps to get the right extent when dealing with
        // multi geometries
        if (Items.Count == 1)
          Extent = currShp.Extent;

        for (i = 0; i <= ( oAtributes != null ? oAtributes.Length : 0 ) - 1; i++)
        {
          addAtributesToShape( oAtributes[i][0], oAtributes[i][1] );
        }
      }

      if (!addingMultiGeo)
      {
        oAtributes = null;
        FXMLFields.Clear();
      }

      shpList.Clear();
    }
    #endregion core read write functions

    #region inherited Utils
    /// <summary>
    ///   Layer properties configuration after load.
    /// </summary>
    protected internal override void setUp()
    {
      string metaValue;

        base.setUp();

        addingPolygon = false;
        addingMPolygon = false;
        addingCoords = false;
        addingPoint = false;
        addingMPoint = false;
        addingMember = false;
        addingLine = false;
        addingArc = false;
        addingMSurface = false;

        usingCoord = false;
        addingObject = false;
        addingRing = false;
        lastElement = "";
        UseAttrName = false;
        foundSchema = false;

        // global metadata parameters
        //
        metaValue = __Global.GisMetadata().get_Values( _rt( 29946 ) );
        if (__Global.IsStringEmpty( metaValue ))
          metaValue = ReadConfigParam( _rt( 29994 ) );

        if (!__Global.IsStringEmpty( metaValue ))
          FInverseXY = ( metaValue == _rt( 30014 ) );


        // global metadata convert parameters
        //
        metaValue = __Global.GisMetadata().get_Values( _rt( 30022 ) );

        if (__Global.IsStringEmpty( metaValue ))
          metaValue = ReadConfigParam( _rt(30074 ) );

        if (!__Global.IsStringEmpty( metaValue ))
          FFlattenXML = __Global.ParamBoolean( metaValue, false );
        

        if (Viewer != null)
          Viewer.BusyPrepare( this, LorlaRel.RTL.__Global.Format(
                                __Global._rsrc( ref __Global.GIS_RS_BUSY_READ ),
                                new object[]{Name}));
      try
      {
        try
        {
          // Load the data
          if (!__Global.IsStringEmpty( Path )) // load from file
          {
            // xsd
            if (__Global.SafeFileExists( Path ))
            {
              parseSchema( Path );
              (FXML as DRAROVEL_XML).SAX.ParseURL ( Path );
            }
            else if (__Global.IsServerPath( Path ))
            {             
              (FXML as DRAROVEL_XML).SAX.ParseURL ( Path );    
            }
          }
          else if (Stream   != null)
          {
            Object o = null;
            prepareData( ref o );

            (FXML as DRAROVEL_XML).SAX.Parse( o );
          }

        }
        catch (Exception E)
        {

          if (!__Global.IsStringEmpty( (FXML as DRAROVEL_XML).ErrorMessage ))
          {
            throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_TXTFILESTRUCT ) + _rt( 30090 ) +
                                     (FXML as DRAROVEL_XML).ErrorMessage, Path, (FXML as DRAROVEL_XML).ErrorLine
                                    );
          }
          throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEBADFORMAT ) + _rt( 30098 ) +
                                   E.Message, Path, 0
                                  );
        }
				if ( __Global.SafeFileExists( Path ) )
          FAge = __Global.GisFileAge( Path );

				FFileInfo = _rt( 30106 );
      }
      finally
      {
        if (Viewer != null)
          Viewer.BusyRelease(this);

        FIsModified = false;
        oAtributes = null;
      }
    }

     /// <summary>
     ///   Destroy the layer instance.
     /// </summary>
     protected override void doDestroy()
     {
       __Global.FreeObject( ref shpList );
       __Global.FreeObject( ref FXML );
       __Global.FreeObject( ref ptgList );
       __Global.FreeObject( ref FSchemaTypes );
       __Global.FreeObject( ref FFeatures );
       __Global.FreeObject( ref FXMLFields );
       __Global.FreeObject( ref FXMLPath );

       base.doDestroy();
     }
    #endregion Utils

    #region Build/Save

    /// <summary>
    ///   <see cref="LorlaRel.NDK.DRAROVEL_LayerVector.Build( string, DRAROVEL_Extent, DRAROVEL_ShapeType, DRAROVEL_DimensionType )">
    ///   DRAROVEL_LayerVector.Build( string, DRAROVEL_Extent, DRAROVEL_ShapeType, DRAROVEL_DimensionType )</see> .
    /// </summary>
    public override void Build
                        ( string          _path ,
                          DRAROVEL_Extent     _extent,
                          DRAROVEL_ShapeType  _type ,
                          DRAROVEL_DimensionType _dim
                        )
    {
        base.Build( _path, _extent, _type, _dim );
        if (__Global.SafeFileExists( _path ))
          throw new EGIS_Exception(
                __Global._rsrc( ref __Global.GIS_RS_ERR_FILEEXIST ), _path, 0);
        ImportLayer( this, __Global.GisWholeWorld(),
                     DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false );
    }

    /// <summary>
    ///   <see cref="LorlaRel.NDK.DRAROVEL_LayerVector.ImportLayer( DRAROVEL_LayerVector, DRAROVEL_Extent, DRAROVEL_ShapeType, string, bool )">
    ///   DRAROVEL_LayerVector.ImportLayer( DRAROVEL_LayerVector, DRAROVEL_Extent, DRAROVEL_ShapeType, string, bool )</see> .
    /// </summary>
    public override void  ImportLayer(
                                       DRAROVEL_LayerVector _layer,
                                       DRAROVEL_Extent      _extent,
                                       DRAROVEL_ShapeType   _type  ,
                                       string           _scope    ,
                                       bool             _truncated
                                     )
    {
      DRAROVEL_Shape shpSource, shpDest;
      bool isThisMemory;
      int no = 0;
      string vExtent;
      DRAROVEL_Extent rect;
      int lastUid;
      bool cancel;

      vExtent = null;
      if (_layer == null)
          return;

      if (!__Global.CheckFileWriteAccessEx( Path, true, true, true ))
        throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_LAYERSAVERROR ), Path,
                                               0);

        // Create new XML file
        no = 0;
        lastUid = _layer.GetLastUid();
        cancel = false;
        DRAROVEL_FileStream fileout  ;
        SAXAttributes attr;
        
        string udrive  = getSchemaPath( Path );


        if (_layer.Viewer != null)
            _layer.Viewer.BusyPrepare( _layer, LorlaRel.RTL.__Global.Format(
            __Global._rsrc( ref __Global.GIS_RS_BUSY_SAVE ), new object[]{Name}));
        try
        {
          ImportStructure( _layer );
          this.PrepareExportFieldNames( 32 );
          ExportStructureToFLD( );
          isThisMemory = LorlaRel.RTL.__Global.CompareText(__Global.GetPathAbsolute("", Path),
                                  __Global.GetPathAbsolute("", _layer.Path)
                                ) == 0;
          try
          {
            fileout = new DRAROVEL_FileStream( __Global.GetTemporaryName(Path), 65280u );
          }
          catch (System.Exception)
          {
            throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEWRITE ),
                                     __Global.GetTemporaryName( Path ),
                                     LorlaRel.RTL.__Global.GetLastError()
                                    );
          }

          (FXML as DRAROVEL_XML).Writer.DocumentWriter.Stream = fileout;
          (FXML as DRAROVEL_XML).Writer.DocumentWriter.Indent = true;
          (FXML as DRAROVEL_XML).Writer.StartDocument();

          attr = new SAXAttributes();
				  // Begin to write the gml file
          try
          {
            attr.AddAttribute( 
              _rt( 30122 ), 
              _rt( 30128 ), 
              _rt( 30134 ), 
              _rt( 30150 ),
              _rt( 30156 ) );
            attr.AddAttribute( 
              _rt( 30212 ), 
              _rt( 30218 ), 
              _rt( 30224 ), 
              _rt( 30242 ),
              _rt( 30248 ) );
            attr.AddAttribute( 
              _rt( 30306 ), 
              _rt( 30312 ), 
              _rt( 30318 ), 
              _rt( 30340 ),
              _rt( 30346 ) );
            attr.AddAttribute( 
              _rt( 30432 ), 
              _rt( 30438 ), 
              _rt( 30444 ), 
              _rt( 30484 ),
              _rt( 30490 ) + __Global.GetFileName( udrive ) );
            startTag( _rt( 30514 ), _rt( 30520 ), _rt( 30526 ), attr );
            attr.RemoveAttribute( 0 );
          }
          catch (System.Exception)
          {
          }

          string s;
          s = "";
          attr.Clear();
          // Write out the file description
          startTag( _rt( 30550 ), _rt( 30556 ), _rt( 30562 ), attr );
          s = _layer.FileInfo;
          if (!__Global.IsStringEmpty( s ))
              // write it out
              (FXML as DRAROVEL_XML).Writer.Characters( ref  s );
          endTag( _rt( 30596 ), _rt( 30602 ), _rt( 30608 ) );

          // Write out the name of the file
          startTag( _rt( 30642 ), _rt( 30648 ), _rt( 30654 ), attr );
          s = _layer.Name;
          (FXML as DRAROVEL_XML).Writer.Characters( ref s );
          endTag( _rt( 30674 ), _rt( 30680 ), _rt( 30686 ) );

          // Get the total extent
          rect = __Global.GisCommonExtent( _layer.Extent, _extent );

          // Write out the envelope
          writeBox( rect );

          DRAROVEL_LayerVectorEnumerator en;
          try
          {
            vExtent = _layer.Scope;
            if (isThisMemory)
                _layer.Scope = "";

            en = (DRAROVEL_LayerVectorEnumerator)_layer.Loop( rect, _scope ).GetEnumerator();
            try
            {
              while ( en.MoveNext() )
              {
                DRAROVEL_Shape shape = en.GetCurrent();
                shpSource = shape.PrepareExportShape(
                                  this.CS, _extent, _truncated, true
                              );
                shpDest = shpSource;
                try
                {
                  if (    shpDest != null && !shpDest.IsDeleted  && 
                         (( _type == shpDest.ShapeType ) || ( _type == DRAROVEL_ShapeType.gisShapeTypeUnknown )))
                  {
                    shpDest.Lock( DRAROVEL_Lock.gisLockProjection );
                    writeGeometry( shpDest );
                    shpDest.Unlock();
                  }
                }
                finally
                {
                  if (!Object.ReferenceEquals(shape, shpDest))
                  {
                    __Global.FreeObject( ref shpDest );
                  }
                }

                if (no % 100 == 1)
                  // BUSY EVENT
                  if (_layer.Viewer != null)
                  {
                    _layer.Viewer.BusyShake( _layer, shape.Uid, lastUid, ref cancel );
                    if (cancel)
                        break;
                  }
                no++;
              }
            }
            finally
            {
              __Global.FreeObject( ref en );
            }

            writeSchema( __Global.GetTemporaryName( udrive ) );
          }
          catch
          {
            cancel = true;
            throw;
          }
          finally
          {
            _layer.Scope = vExtent;
            endTag( _rt( 30712 ), _rt( 30718 ), _rt( 30724 ) );

            // write all content to file 
            (FXML as DRAROVEL_XML).Writer.EndDocument();

            (FXML as DRAROVEL_XML).Writer.DocumentWriter.Stream = null;
            __Global.FreeObject( ref fileout );


            if (cancel)
            {
              LorlaRel.RTL.SysUtils.DeleteFile( __Global.GetTemporaryName( Path ) );
              LorlaRel.RTL.SysUtils.DeleteFile( __Global.GetTemporaryName( udrive ) );
            }
            else
            {
              LorlaRel.RTL.SysUtils.DeleteFile( __Global.GetBackupName( Path ) );
              LorlaRel.RTL.SysUtils.RenameFile( Path, __Global.GetBackupName( Path ) );
              try
              {
                // Rename the temporary file as the new file...
                if (!LorlaRel.RTL.__Global.RenameFile( __Global.GetTemporaryName( Path ), Path ))
                  throw new EGIS_Exception(
                             __Global._rsrc( ref __Global.GIS_RS_ERR_FILEWRITE ),
                             Path, LorlaRel.RTL.__Global.GetLastError()
                           );
              }
              catch (System.Exception)
              {
                LorlaRel.RTL.__Global.RenameFile( __Global.GetBackupName( Path ), Path );
                throw;
              }

              // Same thing for the schema
              LorlaRel.RTL.SysUtils.DeleteFile( __Global.GetBackupName( udrive ) );
              LorlaRel.RTL.SysUtils.RenameFile( udrive, __Global.GetBackupName( udrive ) );

              try
              {
                if (!LorlaRel.RTL.__Global.RenameFile( __Global.GetTemporaryName( udrive ), udrive ))
                  throw new EGIS_Exception(
                             __Global._rsrc( ref __Global.GIS_RS_ERR_FILEWRITE ),
                             Path, LorlaRel.RTL.__Global.GetLastError()
                           );
              }
              catch (System.Exception)
              {
                LorlaRel.RTL.__Global.RenameFile( __Global.GetBackupName( udrive ), udrive );
                throw;
              }
            }

            Items.Clear();
            Fields.Clear();
            FSchemaTypes.Clear();

            FIsModified = false;
            FIsOpened = false;

            this.Open();
          }
        }
        finally
        {
          if ( _layer.Viewer != null )
            _layer.Viewer.BusyRelease( _layer );
        }
    }

    /// <summary>
    ///   <see cref="LorlaRel.NDK.DRAROVEL_LayerVector.SaveData()">
    ///   DRAROVEL_LayerVector.SaveData()</see> .
    /// </summary>
    public override void SaveData()
    {
      base.SaveData();
      if (MustSave())
        ImportLayer( this, __Global.GisWholeWorld(),
                     DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false );
    }
    
    /// <summary>
    ///  <see cref="LorlaRel.NDK.DRAROVEL_LayerVector.PreRecognize( string, ref string )">
    ///  DRAROVEL_LayerVector.PreRecognize( string, ref string )</see> .
    /// </summary>
    public override bool PreRecognize( string _path, ref string _newPath )
    {
        DRAROVEL_BufferedFileStream br;
        byte[] buf = null;
        bool res;
        int i;

        res = base.PreRecognize(_path, ref _newPath);

        if (__Global.SafeFileExists(_path))
        {
            res = false;
            br = new DRAROVEL_BufferedFileStream(
                    _path, DRAROVEL_StreamMode.gisStreamRead);
            try
            {
                LorlaRel.RTL.__Global.SetLength<byte>( ref buf, 1024);
                br.Read(buf, 1024);

                for (i = 0; i < 1022; i++)
                {
                    if (buf[i] == 103 && // 'g'
                        buf[i + 1] == 109 && // 'm'
                        buf[i + 2] == 108) // 'l'
                    {
                        res = true;
                        break;
                    }
                }
            }
            finally
            {
              __Global.FreeObject( ref br );
            }
        }

        return res;
    }

    /// <summary>
    ///   MetaClass of the layer.
    /// </summary>
    /// <returns>
    ///   Singleton MetaClass instance.
    /// </returns>
    public override DRAROVEL_LayerAbstract.MetaClass GetMetaClass()
    {
      return DRAROVEL_LayerGML.MetaClass.fInstance;
    }
    #endregion Build/Save

    #region Properties

    /// <summary>
    ///   Use long coordinate format while saving.
    /// </summary>
    public bool UseLongCoord
    {
      get
      {
        return FUseLongCoord;
      }
      set
      {
        FUseLongCoord = value;
      }
    }

    /// <summary>
    ///   Use old style coordinate format while saving.
    /// </summary>
    public bool UseOldStyleCoord
    {
      get
      {
        return FUseOldStyleCoord;
      }
      set
      {
        FUseOldStyleCoord = value;
      }
    }

    /// <summary>
    ///   Save fields in GML.
    /// </summary>
    public bool SaveFields
    {
      get
      {
        return FSaveFields;
      }
      set
      {
        FSaveFields = value;
      }
    }

    /// <summary>
    ///   Filter for the event called after adding member while parsing GML.
    /// </summary>
    public DRAROVEL_Strings AfterAddingMemberFilter
    {
      get
      {
        return FAfterAddingMemberFilter;
      }
      set
      {
        FAfterAddingMemberFilter = value;
      }
    }

    /// <summary>
    ///   Reverse X/Y coordinates order.
    /// </summary>
    public bool InverseXY
    {
      get
      {
        return FInverseXY;
      }
      set
      {
        FInverseXY = value;
      }
    }

    /// <summary>
    ///   Store all nested XML values as fields of one level.
    /// </summary>
    public bool FlattenXML
    {
      get
      {
        return FFlattenXML;
      }
      set
      {
        FFlattenXML = value;
      }
    }

    /// <summary>
    ///   Event called after adding member while parsing GML.
    /// </summary>
    public TOnAfterAddingMember OnAfterAddingMember
    {
      get
      {
        return FAfterAddingMember;
      }
      set
      {
        FAfterAddingMember = value;
      }
    }
    #endregion Properties
  }
}
