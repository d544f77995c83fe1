/*
 * Loads a DXF drawing into a vector layer and sets up how the layer is created and destroyed.
 * setUp opens the file at Path and reads it in two passes. The first pass reads header and table
 * sections until it reaches the ENTITIES marker. Then it builds sublayers, and the second pass
 * sends each group-0 entity name to its reader. After reading, sublayer extents and structure are
 * merged, an optional header extent clips the result, and the parsing stream and helper lists are
 * released. setUp3 pushes the layer's Ground parameter to each shape, doDestroy frees every list,
 * and Build writes a new file by importing from the layer itself.
 */
namespace LorlaRel.NDK
{
    using System;
    using LorlaRel.RTL;
    using LorlaRel.NDK;
    /// <summary>
    /// <para>
    /// Class representing a DXF file as a layer.
    /// </para>
    /// </summary>    
    public partial class DRAROVEL_LayerDXF
        : DRAROVEL_LayerVector
    {
        /// <inheritdoc/>
        protected internal override void
            setUp(
               )
        {

            base.setUp ();
            // The shape types this layer accepts are set from a packed set that ConvertShapeSet
            // converts; the bytes are passed as they are.
            FSupportedShapes = __Global.ConvertShapeSet(
                 new SetTypes.Set<DRAROVEL_ShapeType>( new byte[]{ 16, 0, 1, 0, 1 } )
             );

            // Colors are initialized before the Path check, so a layer without a file still has
            // them.
            initializeColors ();


            // With an empty Path, setUp returns here: no stream is opened, no busy notice is
            // shown, and the finally block below never runs.
            if ( __Global.IsStringEmpty( Path ) )
              return;

            initializeFile( this );

            dataStream = new DRAROVEL_BufferedFileStream(
                                                Path ,
                                                DRAROVEL_StreamMode.gisStreamRead
                                               ) ;

            // Code pages are copied to the stream before the first ReadLine, so every line read
            // afterwards uses them.
            dataStream.CodePage    = CodePage    ;
            dataStream.OutCodePage = OutCodePage ;

            // The busy notice names the layer. The finally block releases it, even when parsing
            // throws.
            if ( Viewer != null )
                Viewer.BusyPrepare( this,
                                  LorlaRel.RTL.__Global.Format(
                                                __Global._rsrc( ref __Global.GIS_RS_BUSY_READ ),
                                                new object[]{ Name }
                                               ) ) ;
            try {
                // Parse state is reset before each read. For an empty file endOfData starts true,
                // so both dispatch loops are skipped and only the post-processing runs.
                progressValue = 0 ;
                maxProgress = 0 ;
                maxPosition = 0 ;
                endOfData = dataStream.Position >= dataStream.Size  ;
                currentValue = "";
                isBinary = false ;
                fileFormat = GIS_RESERVED_KEYWORD_DXF_ASCII ;
                entityMatrix = __Global.mtrx_fill()        ;
                transformMatrix = __Global.mtrx_fill()        ;
                headerExtent = __Global.GisNoWorld3D();

                // The first ReadLine only tests for the binary marker. Position is then set
                // explicitly, so a text file is read again from its first line.
                if ( dataStream.ReadLine( ) == GIS_RESERVED_KEYWORD_DXF_BINARY ) {
                    isBinary = true ;
                    // In binary mode reading continues at offset 32, not at 0.
                    dataStream.Position = 32 ;
                 }
                else
                    dataStream.Position = 0  ;

                try {
                    Boolean _eof = false;

                    // Each branch below handles one recognized item, and the findNextSection at
                    // the end of the body then moves on. So every pass through the loop that does
                    // not break advances at least once.
                    while ( !endOfData && !fileId( 0, GIS_RESERVED_KEYWORD_DXF_EOF ) ) {
                        if ( fileId( 9,
                                        GIS_RESERVED_KEYWORD_DXF_ACADVER
                                      ) ) {
                            doGetAcadver( ) ;
                        }
                        else if ( fileId( 2,
                                             GIS_RESERVED_KEYWORD_DXF_HEADER
                                           ) ) {
                            doHeader( ) ;
                        }
                        else if ( fileId( 0,
                                             GIS_RESERVED_KEYWORD_DXF_TABLE
                                           ) ) {
                            doTable( ) ;
                        }
                        else if ( fileId( 9,
                                             GIS_RESERVED_KEYWORD_DXF_DIMSTYLE
                                           ) ) {
                            // DIMSTYLE and BLOCK items found in the header pass are skipped, not
                            // parsed.
                            findNextSection( ) ;
                        }
                        else if ( fileId( 9,
                                             GIS_RESERVED_KEYWORD_DXF_BLOCK
                                           ) ) {
                            findNextSection( ) ;
                        }
                        else if ( fileId( 2,
                                             GIS_RESERVED_KEYWORD_DXF_ENTITIES
                                           ) ) {
                            // Despite its name, _eof records that the ENTITIES marker was reached;
                            // the break leaves the header loop without the trailing
                            // findNextSection.
                            _eof = true;
                            break;
                        }
                        findNextSection(  );
                    }

                    if (layerFlags.Count == 0) {
                        layerFlags.AddStrings(layerNames);
                    }

                    if ( layerFlags.Count > 0 )  {
                        layerFlags.AddObject( GIS_RESERVED_KEYWORD_DXF_DEFAULT, 1);
                    }
                    // Sublayers are built after layerFlags is final and before any entity is read.
                    buildSubLayers();

                    // The entity pass runs only after the header pass stopped on the match above.
                    // It skips to the next section first and dispatches on group-0 entity names
                    // until the end of the stream. LINE and 3DLINE go to ReadLine, ARC to ReadArc;
                    // any other name is skipped with findNextSection.
                    if ( _eof ) {
                        findNextSection(  ) ;
                        while ( !endOfData && !fileId( 0,
                                                    GIS_RESERVED_KEYWORD_DXF_EOF
                                                   ) ) {
                            if ( fileId( 0,
                                            GIS_RESERVED_KEYWORD_DXF_POINT
                                          ) ) {
                                ReadPoint( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_LINE
                                               ) ) {
                                ReadLine(  ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_3DLINE
                                               ) ) {
                                ReadLine(  ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_ARC
                                               ) ) {
                                ReadArc(  ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_CIRCLE
                                               ) ) {
                                ReadCircle( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_ACADPROXYENTITY
                                               ) ) {
                                // Proxy entities, and DIMENSION, SHAPE, MLINE, SEQEND and VERTEX
                                // below, are skipped when met at this level.
                                findNextSection( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_BLOCK
                                               ) ) {
                                // BLOCK and INSERT have their own handlers, ReadBlockPosition and
                                // ReadInsertBlock.
                                ReadBlockPosition( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_INSERT
                                               ) ) {
                                ReadInsertBlock( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_TEXT
                                               ) ) {
                                ParseTextEntity( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_DIMENSION
                                               ) ) {
                                findNextSection( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_3DFACE
                                               ) ) {
                                ReadFace( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_SHAPE
                                               ) ) {
                                findNextSection( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_MLINE
                                               ) ) {
                                findNextSection( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_SEQEND
                                               ) ) {
                                findNextSection( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_SOLID
                                               ) ) {
                                ReadSolid( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_VERTEX
                                               ) ) {
                                findNextSection( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_POLYLINE
                                               ) ) {
                                // POLYLINE is read by ReadEntity; the VERTEX and SEQEND branches
                                // above only skip items that reach this loop.
                                ReadEntity( ) ;
                            }
                            else
                                findNextSection(      ) ;
                        }
                    }

                    // Each sublayer's extent is unioned into the layer extent, and its structure
                    // is merged with false as the second argument.
                    if ( SubLayers != null ) {
                        for (int i = 0, ii = SubLayers.Count; i < ii; ++i) {
                            Extent = __Global.GisMaxExtent( ( SubLayers[i] as LorlaRel.NDK.DRAROVEL_LayerVector ).Extent , Extent );
                            MergeStructure( SubLayers[i] as LorlaRel.NDK.DRAROVEL_LayerVector, false);
                        }
                    }

                    if ( forceExtent )  {
                        if ( !__Global.GisIsNoWorld3D( headerExtent ) ) {
                            // The layer extent is replaced by its intersection with the header's
                            // 2D extent only when the two overlap; otherwise it is left unchanged.
                            if ( __Global.GisIsCommonExtent(Extent,
                                                            __Global.GisExtent(
                                                                               headerExtent.XMin ,
                                                                               headerExtent.YMin ,
                                                                               headerExtent.XMax ,
                                                                               headerExtent.YMax
                                                                              )
                                                             ) )
                                Extent
                                          = __Global.GisCommonExtent(Extent,
                                                                         __Global.GisExtent( headerExtent.XMin ,
                                                                                             headerExtent.YMin ,
                                                                                             headerExtent.XMax ,
                                                                                             headerExtent.YMax
                                                                                            )
                                                                        ) ;
                            // The loop runs backwards, so RemoveAt never shifts an index that has
                            // not been checked yet. Each shape whose extent does not meet the
                            // layer extent is dropped.
                            for ( int i = Items.Count - 1 ; i >= 0 ; i-- ) {
                                if ( !__Global.GisIsCommonExtent(
                                                                  (Items[i] as LorlaRel.NDK.DRAROVEL_Shape ).Extent,
                                                                  Extent
                                                                 ) )
                                    Items.RemoveAt( i ) ;
                            }
                        }
                    }

                    // When no layer names were read, one entry per shape is added, the string of
                    // that shape's COLOR field with object 1, in item order.
                    if (layerNames.Count == 0) {
                        for (int i = 0, ii = Items.Count; i < ii; ++i ) {
                            layerNames.AddObject(( __Global.VarToString(( Items[ i ] as LorlaRel.NDK.DRAROVEL_Shape ).GetField( "COLOR" ) ) ),1);
                        }
                    }

                }
                catch ( System.Exception ) {
                    // Any failure during parsing or post-processing is rethrown as EGIS_Exception,
                    // carrying Path and the progressValue reached so far.
                    throw new  LorlaRel.NDK.EGIS_Exception(
                                                    __Global._rsrc( ref __Global.GIS_RS_ERR_TXTFILESTRUCT ),
                                                    Path,
                                                    progressValue
                                                   ) ;
                }
            }
            finally {
                // Loading is not counted as a change: the layer and each sublayer end up
                // unmodified, whether parsing succeeded or failed.
                FIsModified = false ;
                if (SubLayers != null ) {
                    for (int i = 0, ii = SubLayers.Count; i < ii; ++i ) {
                        ( SubLayers[ i ] as LorlaRel.NDK.DRAROVEL_LayerVector ).IsModified = false;
                    }
                }

                if ( Viewer != null ) Viewer.BusyRelease( this );
                // Each FreeObject call takes the field by ref through an object variable, and the
                // result is cast back into the field. The stream and the parsing-only lists are
                // released here. layerNames and layerFlags are kept until doDestroy.
                object __OBJ = dataStream;
                __Global.FreeObject( ref __OBJ );
                dataStream = (DRAROVEL_BufferedStream)__OBJ;
                __OBJ = blockPositions;
                __Global.FreeObject( ref __OBJ );
                blockPositions = (DRAROVEL_StringList)__OBJ;
                __OBJ = layerColors;
                __Global.FreeObject( ref __OBJ );
                layerColors = (DRAROVEL_StringList)__OBJ;
                __OBJ = lineTypePatterns;
                __Global.FreeObject( ref __OBJ );
                lineTypePatterns = (DRAROVEL_StringList)__OBJ;
                __OBJ = layerLineTypes;
                __Global.FreeObject( ref __OBJ );
                layerLineTypes = (DRAROVEL_StringList)__OBJ;
                __OBJ = lineWeights;
                __Global.FreeObject( ref __OBJ );
                lineWeights = (DRAROVEL_StringList)__OBJ;
            }

            // The file age is recorded only when the file still exists after reading.
            if ( __Global.SafeFileExists( Path ) )
                FAge = __Global.GisFileAge( Path ) ;

            // The file info text is the format family followed by the acadVersion that the header
            // pass read, then " v".
            FFileInfo = RTLConsts.SGIS_TXTFORMAT_FAMILY
                      + acadVersion + " v" ;

        }

        internal protected override void setUp3(
           )
        {
            // The base setup runs first. The loop then overwrites each shape's Ground parameter
            // with the layer's own.
            base.setUp3 ();

            for ( int i = Items.Count - 1 ; i >= 0 ; i-- ) {
               (Items[i] as LorlaRel.NDK.DRAROVEL_Shape ).Params.Ground
                = Params.Ground ;
            }

            // The modified flags are cleared again, for the layer and for each sublayer, matching
            // what setUp leaves after loading.
            FIsModified = false ;
            if (SubLayers != null ) {
                for (int i = 0, ii = SubLayers.Count; i < ii; ++i ) {
                    ( SubLayers[ i ] as LorlaRel.NDK.DRAROVEL_LayerVector ).IsModified = false;
                }
            }
        }

        /** <inheritdoc/>
        */
        protected override void
        doDestroy(

         )
        {
            // Unlike setUp's finally block, this also frees layerNames and layerFlags.
            // base.doDestroy runs last, after every field of this class is released.
            object __OBJ = layerNames;
            __Global.FreeObject( ref __OBJ );
            layerNames = (DRAROVEL_StringList)__OBJ;
            __OBJ = layerFlags;
            __Global.FreeObject( ref __OBJ );
            layerFlags = (DRAROVEL_StringList)__OBJ;
            __OBJ = dataStream;
            __Global.FreeObject( ref __OBJ );
            dataStream = (DRAROVEL_BufferedStream)__OBJ;
            __OBJ = blockPositions;
            __Global.FreeObject( ref __OBJ );
            blockPositions = (DRAROVEL_StringList)__OBJ;
            __OBJ = layerColors;
            __Global.FreeObject( ref __OBJ );
            layerColors = (DRAROVEL_StringList)__OBJ;
            __OBJ = lineTypePatterns;
            __Global.FreeObject( ref __OBJ );
            lineTypePatterns = (DRAROVEL_StringList)__OBJ;
            __OBJ = layerLineTypes;
            __Global.FreeObject( ref __OBJ );
            layerLineTypes = (DRAROVEL_StringList)__OBJ;
            __OBJ = lineWeights;
            __Global.FreeObject( ref __OBJ );
            lineWeights = (DRAROVEL_StringList)__OBJ;
            base.doDestroy();
        }

        /** <inheritdoc/>
        */
        public override void Build(
                                     String           _path ,
                                     DRAROVEL_Extent      _extent,
                                     DRAROVEL_ShapeType   _type  ,
                                     DRAROVEL_DimensionType _dim
                                    )
        {
            // The base Build runs before the existence check, so any setup it does happens even
            // when the call then throws.
            base.Build(_path,
                       _extent,
                       _type,
                       _dim);
             // Build refuses to overwrite: if a file already exists at _path, it throws
             // EGIS_Exception with progress 0.
             if ( __Global.SafeFileExists( _path ) )
                throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEEXIST ), _path, 0) ;

             // Content comes from this layer itself, over the whole world, with shape type
             // unknown, an empty string argument and false.
             ImportLayer( this, __Global.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false );

        }
    }
}
// eof
