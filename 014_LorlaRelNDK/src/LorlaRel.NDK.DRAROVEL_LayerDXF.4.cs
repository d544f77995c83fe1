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

            // Base setup runs first. After it, the supported shape set is overwritten and the
            // colours are initialised before any file work.
            base.setUp ();
            FSupportedShapes = __Global.ConvertShapeSet(
                 new Set<DRAROVEL_ShapeType>( new byte[]{ 16, 0, 1, 0, 1 } )
             );

            initializeColors ();


            // With no path there is nothing to read. The layer keeps its base setup and colours
            // only, which is also the case Build relies on before importing.
            if ( __Global.IsStringEmpty( Path ) )
              return;

            initializeFile( this );

            // The stream is opened read-only and given the layer's code pages before any line is
            // read, so text is decoded with those code pages.
            dataStream = new DRAROVEL_BufferedFileStream(
                                                Path ,
                                                DRAROVEL_StreamMode.gisStreamRead
                                               ) ;

            dataStream.CodePage    = CodePage    ;
            dataStream.OutCodePage = OutCodePage ;

            // BusyPrepare is only called with a viewer, and BusyRelease in the finally block is
            // guarded the same way, so the two stay paired.
            if ( Viewer != null )
                Viewer.BusyPrepare( this,
                                  LorlaRel.RTL.__Global.Format(
                                                __Global._rsrc( ref __Global.GIS_RS_BUSY_READ ),
                                                new object[]{ Name }
                                               ) ) ;
            try {
                // Parser state is reset here, before the first read. The end-of-stream flag starts
                // true for an empty file, so both loops are skipped at once.
                progressValue = 0 ;
                maxProgress = 0 ;
                maxPosition = 0 ;
                endOfData = dataStream.Position >= dataStream.Size  ;
                currentValue = "";
                isBinary = false ;
                CHOJFLIFHIBGHJPILJIKIKNEBLJAEBJKGBMN = GIS_RESERVED_KEYWORD_DXF_ASCII ;
                entityMatrix = __Global.mtrx_fill()        ;
                transformMatrix = __Global.mtrx_fill()        ;
                headerExtent = __Global.GisNoWorld3D();

                // The first line decides the format: if it matches the binary marker, the binary
                // flag is set and reading continues from byte offset 32; otherwise the stream is
                // rewound to 0 so the text parser sees the first line again.
                if ( dataStream.ReadLine( ) == GIS_RESERVED_KEYWORD_DXF_BINARY ) {
                    isBinary = true ;
                    dataStream.Position = 32 ;
                 }
                else
                    dataStream.Position = 0  ;

                try {
                    Boolean _eof = false;

                    // The header pass runs until the end-of-stream flag is set or a group-0
                    // section marker is reached. Each branch hands the stream to a handler, and
                    // findNextSection then skips whatever the handler left, so unknown sections
                    // are passed over rather than failing.
                    while ( !endOfData && !fileId( 0, GIS_RESERVED_KEYWORD_DXF_SECTION ) ) {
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
                            doDimstyle( ) ;
                        }
                        else if ( fileId( 9,
                                             GIS_RESERVED_KEYWORD_DXF_BLOCK
                                           ) ) {
                            doBlocks( ) ;
                        }
                        else if ( fileId( 2,
                                             GIS_RESERVED_KEYWORD_DXF_EOF
                                           ) ) {
                            // _eof is set only when this match ends the loop. The entity pass
                            // below depends on it, so a file that runs out without this match
                            // yields no entities.
                            _eof = true;
                            break;
                        }
                        findNextSection(  );
                    }

                    // If the first list is still empty after the tables, it is filled from the
                    // second list so it is never empty at this point.
                    if (GMGMKEAFIJKFOEJNHHFBKEOMABNINPLBKINE.Count == 0) {
                        GMGMKEAFIJKFOEJNHHFBKEOMABNINPLBKINE.AddStrings(IIJPMDHBNPBPGIJDEDLFNBDKIEKLMKCGNHGB);
                    }

                    // The default entry is added only when the list already holds names. Resolving
                    // group layers afterwards relies on that entry being present.
                    if ( GMGMKEAFIJKFOEJNHHFBKEOMABNINPLBKINE.Count > 0 )  {
                        GMGMKEAFIJKFOEJNHHFBKEOMABNINPLBKINE.AddObject( GIS_RESERVED_KEYWORD_DXF_DEFAULT, 1);
                    }
                    doResolveGroupLayers();

                    // The entity pass runs only after the header pass stopped on the match above.
                    // It skips to the next section first and dispatches on group-0 entity names
                    // until the entities marker or the end of the stream. LINE, 3DLINE and ARC all
                    // go to doLine; any other name is skipped with findNextSection.
                    if ( _eof ) {
                        findNextSection(  ) ;
                        while ( !endOfData && !fileId( 0,
                                                    GIS_RESERVED_KEYWORD_DXF_ENTITIES
                                                   ) ) {
                            if ( fileId( 0,
                                            GIS_RESERVED_KEYWORD_DXF_POINT
                                          ) ) {
                                doPoints( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_LINE
                                               ) ) {
                                doLine(  ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_3DLINE
                                               ) ) {
                                doLine(  ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_ARC
                                               ) ) {
                                doLine(  ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_CIRCLE
                                               ) ) {
                                doCircle( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_ACADPROXYENTITY
                                               ) ) {
                                doProxyEntity( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_BLOCK
                                               ) ) {
                                doBlock( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_INSERT
                                               ) ) {
                                doInsert( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_TEXT
                                               ) ) {
                                doText( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_DIMENSION
                                               ) ) {
                                doDimension( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_3DFACE
                                               ) ) {
                                do3Dface( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_SHAPE
                                               ) ) {
                                doShape( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_MLINE
                                               ) ) {
                                doMLine( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_SEQEND
                                               ) ) {
                                doSeqend( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_SOLID
                                               ) ) {
                                doSolid( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_VERTEX
                                               ) ) {
                                doVertex( ) ;
                            }
                            else if ( fileId( 0,
                                                 GIS_RESERVED_KEYWORD_DXF_POLYLINE
                                               ) ) {
                                doPolyline( ) ;
                            }
                            else
                                findNextSection(      ) ;
                        }
                    }

                    // Sub-layers are parsed separately. Their extents are widened into this
                    // layer's extent before their structure is merged, so the extent covers every
                    // sub-layer.
                    if ( SubLayers != null ) {
                        for (int i = 0, ii = SubLayers.Count; i < ii; ++i) {
                            Extent = __Global.GisMaxExtent( ( SubLayers[i] as LorlaRel.NDK.DRAROVEL_LayerVector ).Extent , Extent );
                            MergeStructure( SubLayers[i] as LorlaRel.NDK.DRAROVEL_LayerVector, false);
                        }
                    }

                    // Clipping is applied only when the flag is set and a real 3D extent was read.
                    // The layer extent is narrowed to the 2D part of that extent only if the two
                    // overlap. Shapes that no longer touch the narrowed extent are then deleted.
                    if ( FANPKOEIICDPOLGOEHJKKFNOHMNGEFNOFCHP )  {
                        if ( !__Global.GisIsNoWorld3D( headerExtent ) ) {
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
                            // This walks backwards so deleting at i does not shift the indexes
                            // still to be visited.
                            for ( int i = Items.Count - 1 ; i >= 0 ; i-- ) {
                                if ( !__Global.GisIsCommonExtent(
                                                                  (Items[i] as LorlaRel.NDK.DRAROVEL_Shape ).Extent,
                                                                  Extent
                                                                 ) )
                                    Items.Delete( i ) ;
                            }
                        }
                    }

                    // If no colours were collected during parsing, the list is filled with each
                    // shape's COLOR field. Duplicates are added as they come, one per shape, each
                    // with object value 1.
                    if (IIJPMDHBNPBPGIJDEDLFNBDKIEKLMKCGNHGB.Count == 0) {
                        for (int i = 0, ii = Items.Count; i < ii; ++i ) {
                            IIJPMDHBNPBPGIJDEDLFNBDKIEKLMKCGNHGB.AddObject(( __Global.VarToString(( Items[ i ] as LorlaRel.NDK.DRAROVEL_Shape ).GetField( "COLOR" ) ) ),1);
                        }
                    }

                }
                catch ( System.Exception ) {
                    // Any failure inside parsing becomes a text-file-structure error that carries
                    // the path and the counter reset to 0 above, so the caller gets a position
                    // instead of a raw exception.
                    throw new  LorlaRel.NDK.EGIS_Exception(
                                                    __Global._rsrc( ref __Global.GIS_RS_ERR_TXTFILESTRUCT ),
                                                    Path,
                                                    progressValue
                                                   ) ;
                }
            }
            finally {
                // This runs on success and on failure. Loading must not leave the layer or its
                // sub-layers marked as modified, the busy state must be released, and the stream
                // and temporary lists must be freed.
                FIsModified = false ;
                if (SubLayers != null ) {
                    for (int i = 0, ii = SubLayers.Count; i < ii; ++i ) {
                        ( SubLayers[ i ] as LorlaRel.NDK.DRAROVEL_LayerVector ).IsModified = false;
                    }
                }

                if ( Viewer != null ) Viewer.BusyRelease( this );
                // FreeObject takes a ref object, so each field is passed through __OBJ and then
                // assigned back. The lists freed here are only needed while reading. The two lists
                // freed in doDestroy are kept because they outlive setUp.
                object __OBJ = dataStream;
                __Global.FreeObject( ref __OBJ );
                dataStream = (DRAROVEL_BufferedStream)__OBJ;
                __OBJ = JJKNCNLKIJALIJDOFHHBOBJNHKEAKBJCHLPK;
                __Global.FreeObject( ref __OBJ );
                JJKNCNLKIJALIJDOFHHBOBJNHKEAKBJCHLPK = (DRAROVEL_StringList)__OBJ;
                __OBJ = MINOJFIEIAOJFAECCMGLJFCGJCFJMEGEMPLF;
                __Global.FreeObject( ref __OBJ );
                MINOJFIEIAOJFAECCMGLJFCGJCFJMEGEMPLF = (DRAROVEL_StringList)__OBJ;
                __OBJ = KPJBDDPOIFEJNOMDNCHCEIKNCDOIFBBIECEC;
                __Global.FreeObject( ref __OBJ );
                KPJBDDPOIFEJNOMDNCHCEIKNCDOIFBBIECEC = (DRAROVEL_StringList)__OBJ;
                __OBJ = MOHFLGEHBNMHDBJBCOFEAFPPOGGJJDOADJEP;
                __Global.FreeObject( ref __OBJ );
                MOHFLGEHBNMHDBJBCOFEAFPPOGGJJDOADJEP = (DRAROVEL_StringList)__OBJ;
                __OBJ = EIPHKIPMBNIMHHJMHCCGHHGHNOMJPPLHICEP;
                __Global.FreeObject( ref __OBJ );
                EIPHKIPMBNIMHHJMHCCGHHGHNOMJPPLHICEP = (DRAROVEL_StringList)__OBJ;
            }

            // The file age is recorded only when the file exists on disk.
            if ( __Global.SafeFileExists( Path ) )
                FAge = __Global.GisFileAge( Path ) ;

            // The format description is built from the family name, the value read during parsing
            // and " v".
            FFileInfo = RTLConsts.SGIS_TXTFORMAT_FAMILY
                      + DJBFKNKHNACEGCLEKLPGFMPHPAHCKKIBOANE + " v" ;

        }

        /// <summary>
        /// setUp3 copies the layer's Ground parameter to every shape. It then clears the modified
        /// flags again, because changing shape parameters would otherwise mark the freshly loaded
        /// layer as edited.
        /// </summary>
        internal protected override void setUp3(
           )
        {
            base.setUp3 ();

            for ( int i = Items.Count - 1 ; i >= 0 ; i-- ) {
               (Items[i] as LorlaRel.NDK.DRAROVEL_Shape ).Params.Ground
                = Params.Ground ;
            }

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
            // The two lists kept after setUp are freed here. The others are freed again because
            // FreeObject is applied to whatever the fields currently hold, which may be what
            // setUp's finally block left in them.
            object __OBJ = IIJPMDHBNPBPGIJDEDLFNBDKIEKLMKCGNHGB;
            __Global.FreeObject( ref __OBJ );
            IIJPMDHBNPBPGIJDEDLFNBDKIEKLMKCGNHGB = (DRAROVEL_StringList)__OBJ;
            __OBJ = GMGMKEAFIJKFOEJNHHFBKEOMABNINPLBKINE;
            __Global.FreeObject( ref __OBJ );
            GMGMKEAFIJKFOEJNHHFBKEOMABNINPLBKINE = (DRAROVEL_StringList)__OBJ;
            __OBJ = dataStream;
            __Global.FreeObject( ref __OBJ );
            dataStream = (DRAROVEL_BufferedStream)__OBJ;
            __OBJ = JJKNCNLKIJALIJDOFHHBOBJNHKEAKBJCHLPK;
            __Global.FreeObject( ref __OBJ );
            JJKNCNLKIJALIJDOFHHBOBJNHKEAKBJCHLPK = (DRAROVEL_StringList)__OBJ;
            __OBJ = MINOJFIEIAOJFAECCMGLJFCGJCFJMEGEMPLF;
            __Global.FreeObject( ref __OBJ );
            MINOJFIEIAOJFAECCMGLJFCGJCFJMEGEMPLF = (DRAROVEL_StringList)__OBJ;
            __OBJ = KPJBDDPOIFEJNOMDNCHCEIKNCDOIFBBIECEC;
            __Global.FreeObject( ref __OBJ );
            KPJBDDPOIFEJNOMDNCHCEIKNCDOIFBBIECEC = (DRAROVEL_StringList)__OBJ;
            __OBJ = MOHFLGEHBNMHDBJBCOFEAFPPOGGJJDOADJEP;
            __Global.FreeObject( ref __OBJ );
            MOHFLGEHBNMHDBJBCOFEAFPPOGGJJDOADJEP = (DRAROVEL_StringList)__OBJ;
            __OBJ = EIPHKIPMBNIMHHJMHCCGHHGHNOMJPPLHICEP;
            __Global.FreeObject( ref __OBJ );
            EIPHKIPMBNIMHHJMHCCGHHGHNOMJPPLHICEP = (DRAROVEL_StringList)__OBJ;
            // The base destroy runs last, after this class's own fields have been released.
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
            // The base Build runs first. An existing file then raises a file-exists error instead
            // of being overwritten.
            base.Build(_path,
                       _extent,
                       _type,
                       _dim);
             if ( __Global.SafeFileExists( _path ) )
                throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEEXIST ), _path, 0) ;

             // This imports this layer's own content over the whole world, with no shape-type
             // filter, no query and the final flag false, to create the new file.
             ImportLayer( this, __Global.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false );

        }
    }
}
// eof
