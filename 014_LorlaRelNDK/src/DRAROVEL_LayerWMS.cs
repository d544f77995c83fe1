/*
 * Connects a map layer to a web map server and shows the server's rendered images as a pixel
 * layer. setUp must run first: it reads connection settings from the layer path, loads the server
 * description through a DRAROVEL_FileWMS, picks an image format, a spatial reference and an
 * extent, and builds one sub-layer per server layer. Draw then works out the request size from the
 * viewer's visible extent and asks the server for a map of the active sub-layers. It decodes the
 * reply into a GIF, JPEG or PNG layer held in imageLayer, and Alive and GetBitmapInternal delegate
 * to that layer. GetFeatureInfo reuses the same size arithmetic to query the server at one clicked
 * point.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.Drawing;

    using LorlaRel.NDK;
    using LorlaRel.RTL;
    using System.IO;
    using eRcOvOehnaOwWvffFI;
    /// <summary>
    /// Pixel layer whose raster comes from remote map requests, not from a local file; most state
    /// is filled in setUp and reused by every Draw.
    /// </summary>
    public class DRAROVEL_LayerWMS : DRAROVEL_LayerPixel {

            /// <summary>
            /// Server connection and parsed capabilities; setUp frees and recreates it, so anything
            /// taken from it before setUp is stale afterwards.
            /// </summary>
            private  DRAROVEL_FileWMS wmsFile ;
            /// <summary>
            /// Layer decoded from the most recent map reply; Draw replaces it only after a
            /// successful request, and Alive, GetBitmapInternal and Draw forward to it.
            /// </summary>
            private  DRAROVEL_LayerPixel imageLayer  = default (DRAROVEL_LayerPixel);
            /// <summary>
            /// Last map reply from Draw; its stream is freed as soon as Draw has decoded it.
            /// </summary>
            private  DRAROVEL_HttpResponse httpResponse ;



            /// <summary>
            /// Names of the server layers to offer as sub-layers; when empty, setUp offers every
            /// server layer. GetFeatureInfo overwrites it with the active sub-layer names.
            /// </summary>
            private  DRAROVEL_StringList useLayers ;
            /// <summary>
            /// Every server layer name seen in the last setUp, whether or not it became a
            /// sub-layer.
            /// </summary>
            private  DRAROVEL_StringList foundLayers ;
            private  DRAROVEL_StringList foundSRS ;
            private  DRAROVEL_StringList foundImageFormats ;
            /// <summary>
            /// EPSG code to request instead of one picked from the server list; 0 or below means no
            /// forced code.
            /// </summary>
            private  int forcedSRS  = 0;
            /// <summary>
            /// -1 from the path parameters means no explicit limit, so setUp falls back to the
            /// server's own maximum size.
            /// </summary>
            private  int maxWidth  = 0;
            private  int maxHeight  = 0;
            /// <summary>
            /// Format string sent with each map and feature-info request, chosen in setUp from the
            /// server's format list or its predefined format.
            /// </summary>
            private  string imageFormat  = default (string);
            private  string abstractText  = default (string);
            private  string accessConstraint  = default (string);
            private  string url  = default (string);
            private  bool inverseXY  = false;
            /// <summary>
            /// Target resolution for map requests; Draw scales the pixel size by dpi divided by the
            /// canvas pixels per inch, and 0 or below skips that scaling.
            /// </summary>
            private  int dpi  = 0;
            private  bool ignoreInternalURI  = false;
            private  string userAgent  = default (string);
            private  string proxyUrl  = default (string);
            private  int timeOut  = 0;



        /// <summary>
        /// Meta class that lets the framework create this layer type without knowing it at compile
        /// time.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        public new class MetaClass : DRAROVEL_LayerPixel.MetaClass {
            /// <summary>
            /// Single shared instance handed out by Instance and by GetMetaClass.
            /// </summary>
            internal static readonly LorlaRel.NDK.DRAROVEL_LayerWMS.MetaClass fInstance = new DRAROVEL_LayerWMS.MetaClass();
            public   MetaClass(
                )     {}
            public static DRAROVEL_LayerWMS.MetaClass Instance {
                get { return fInstance; }
            }
            public override System.Type ActualType {
                get {return typeof(DRAROVEL_LayerWMS);}
            }
            /// <summary>
            /// Factory used by the framework to build a fresh, not yet set up layer.
            /// </summary>
            public override object @new(
                 ) {
                return new LorlaRel.NDK.DRAROVEL_LayerWMS() ;
            }
        }

        /// <summary>
        /// Passes the object to __Global.FreeObject by reference and returns what that call leaves
        /// in the reference, so callers write "x = freeObject(x)" to keep their field in step with
        /// it.
        /// </summary>
        private static T freeObject<T>(T _obj) where T : class
        {
            object obj = _obj;
            __Global.FreeObject(ref obj);
            return (T)obj;
        }

        /// <summary>
        /// Accepts a new coordinate system only if the server supports its EPSG code. The code is
        /// put after a fixed prefix, checked with VerifySRS, and on success becomes the selected
        /// SRS, is passed to the base class and gives the new Extent. A null value or a code the
        /// server rejects leaves the layer unchanged, with no error.
        /// </summary>
        protected override void setCS(
               DRAROVEL_CSCoordinateSystem _value
            ) {
            if (_value != null){
                string epsg = eFWJQUKe0nZ4I7fibS.eRBOVaylL(119222) + LorlaRel.RTL.__Global.IntToStr(_value.EPSG) ;
                if (wmsFile.VerifySRS(epsg)) {
                    wmsFile.SelectedSRS = epsg;
                    base.setCS(_value);
                    // The extent must come from the server for the newly selected SRS, because the
                    // extent in the old system no longer matches.
                    Extent = wmsFile.GetExtent(wmsFile.SelectedSRS);
                }
            }
        }

        /// <summary>
        /// Opens the layer: builds the server connection, chooses image format, SRS, extent,
        /// sub-layers and tile limits, in that order. Later steps depend on earlier ones, for
        /// example sub-layers need UseLayers filled from the predefined layers, and the extent
        /// needs the SRS already chosen.
        /// </summary>
        protected override internal void setUp(
            )  {
            if (eFWJQUKe0nZ4I7fibS.eIyZVkxnm(692)){
                string lv ;
                System.Exception err ;
                // Any earlier connection is freed before a new one is made, so setUp can run more
                // than once on the same layer.
                wmsFile = freeObject(wmsFile);
                wmsFile = new DRAROVEL_FileWMS ( Viewer, this ) ;
                wmsFile.OnPassword = FOnPassword ;
                try {
                    // A path that is not a plain server address is read as a parameter list; a
                    // server address is used as the URL directly, with a 40000 timeout.
                    if (!__Global.IsServerPath(Path))
                    {
                        DRAROVEL_StringList lst = new DRAROVEL_StringList();
                        try
                        {
                            __Global.ReadParamsFromPath(Path, lst);
                            url = __Global.LstReadString(lst, "url", "");
                            Name = __Global.LstReadString(lst, "name", Name);
                            Caption = __Global.LstReadString(lst, "caption", Caption);
                            abstractText = __Global.LstReadString(lst, "abstract", "");
                            accessConstraint = __Global.LstReadString(lst, "accessconstraint", "");
                            userAgent = __Global.LstReadString(lst, "user_agent", userAgent);
                            proxyUrl = __Global.LstReadString(lst, "proxy_url", proxyUrl);
                            if (!__Global.IsStringEmpty(proxyUrl) &&
                                 (proxyUrl[__Global.StringLast(proxyUrl)] != '?'))
                                proxyUrl += "?" ;
                            // Defaults: 40000 timeout, -1 for both size limits (meaning use the
                            // server maximum) and 96 dpi.
                            timeOut = __Global.LstReadInteger(lst, "timeout", 40000);
                            maxWidth = __Global.LstReadInteger(lst, "maxwidth", -1);
                            maxHeight = __Global.LstReadInteger(lst, "maxheight", -1);
                            inverseXY = (__Global.LstReadString(lst, "inversexy", "false")) == eFWJQUKe0nZ4I7fibS.eRBOVaylL(119454);
                            dpi = __Global.LstReadInteger(lst, "dpi", 96);
                            ignoreInternalURI = __Global.ParamBoolean(__Global.LstReadString(lst, "ignore_internal_uri", "FALSE"), false);
                            // The url parameter is required; without it the layer cannot connect
                            // and setUp fails with a bad parameter error.
                            if (__Global.IsStringEmpty(url))
                                throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_BADPARAM), eFWJQUKe0nZ4I7fibS.eRBOVaylL(119524), 0);
                        }
                        finally {
                            lst = freeObject(lst);
                        }
                        wmsFile.TimeOut = timeOut;
                    } else
                    {
                        url = Path;
                        wmsFile.TimeOut = 40000;
                    }
                    // Looks for one of two fixed markers in the URL. When either is found past the
                    // first character, the text before it becomes the proxy URL and the text after
                    // it the server URL, which replaces any proxy_url parameter.
                    int p = LorlaRel.RTL.__Global.Pos(eFWJQUKe0nZ4I7fibS.eRBOVaylL(119536), url) ;
                    if (p <= __Global.StringFirst())
                        p = LorlaRel.RTL.__Global.Pos(eFWJQUKe0nZ4I7fibS.eRBOVaylL(119556), url) ;
                    if (p > __Global.StringFirst()) {
                        proxyUrl = LorlaRel.RTL.__Global.Copy(url, __Global.StringFirst(), p );
                        url = LorlaRel.RTL.__Global.Copy(url, p + 1, 4096 ) ;
                    }
                    wmsFile.UserAgent = userAgent;
                    wmsFile.ProxyUrl = proxyUrl;
                    url = __Global.URLFixed( url ) ;
                    // Axis order can be overridden globally: a metadata value wins, then a config
                    // value, and only when both are empty does the path's inversexy parameter stay
                    // in force.
                    lv = __Global.GisMetadata().get_Values(eFWJQUKe0nZ4I7fibS.eRBOVaylL(119578)) ;
                    if (__Global.IsStringEmpty(lv))
                        lv = ReadConfigParam(eFWJQUKe0nZ4I7fibS.eRBOVaylL(119628));
                    if (!__Global.IsStringEmpty(lv))
                        inverseXY = lv == eFWJQUKe0nZ4I7fibS.eRBOVaylL(119650) ;
                    wmsFile.InverseXY = inverseXY ;
                    wmsFile.IgnoreInternalURI = ignoreInternalURI ;
                    // The connection settings above must all be set before Load, because Load is
                    // where the server is first contacted.
                    wmsFile.Load( url, null ) ;

                } catch (System.Exception exception) {
                    err = exception;
                    if (LorlaRel.RTL.__Global.FileExists( Path ))
                        lv = Path;
                    else if (!__Global.IsStringEmpty(Name))
                        lv = Name;
                    else if (!__Global.IsStringEmpty(Caption))
                        lv = Caption;
                    else
                        lv = __Global.GetClassName(this);
                    throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_LAYERBADFORMAT), lv, 0, err);
                }
                // Takes the first server format that decodes as GIF, JPEG, PNG or TIFF and maps it
                // to a fixed format string. An unknown entry is copied as is but keeps the loop
                // going, so if no entry is known the last entry in the list is used.
                if (wmsFile.ImageFormats != null) {
                    bool formatFound = false;
                    for(
                          int i = 0; (i <= wmsFile.ImageFormats.Count-1) && !formatFound; i++
                        ) {
                        formatFound = true;
                        switch (__Global.DecodeContentType(wmsFile.ImageFormats[i], false))
                            {
                                case DRAROVEL_Type.GIF: {
                                    imageFormat = eFWJQUKe0nZ4I7fibS.eRBOVaylL(119658) ;
                                    break;
                                }
                                case DRAROVEL_Type.JPEG: {
                                    imageFormat = eFWJQUKe0nZ4I7fibS.eRBOVaylL(119680) ;
                                    break;
                                }
                                case DRAROVEL_Type.PNG: {
                                    imageFormat = eFWJQUKe0nZ4I7fibS.eRBOVaylL(119704) ;
                                    break;
                                }
                                case DRAROVEL_Type.TIFF: {
                                    imageFormat = eFWJQUKe0nZ4I7fibS.eRBOVaylL(119726) ;
                                    break;
                                }
                                default:
                                {
                                    imageFormat = wmsFile.ImageFormats[i];
                                    formatFound = false;
                                    break;
                                }
                            }
                    }
                    foundImageFormats.Assign(wmsFile.ImageFormats);
                }
                // A predefined format from the connection overrides the choice above, whether it
                // is a known type or not.
                if (!__Global.IsStringEmpty(wmsFile.PredefinedFormat)) {
                    switch (__Global.DecodeContentType(wmsFile.PredefinedFormat, false))
                        {
                            case DRAROVEL_Type.GIF: {
                                imageFormat = eFWJQUKe0nZ4I7fibS.eRBOVaylL(119772) ;
                                break;
                            }
                            case DRAROVEL_Type.JPEG: {
                                imageFormat = eFWJQUKe0nZ4I7fibS.eRBOVaylL(119794) ;
                                break;
                            }
                            case DRAROVEL_Type.PNG: {
                                imageFormat = eFWJQUKe0nZ4I7fibS.eRBOVaylL(119818) ;
                                break;
                            }
                            case DRAROVEL_Type.TIFF: {
                                imageFormat = eFWJQUKe0nZ4I7fibS.eRBOVaylL(119840) ;
                                break;
                            }
                            default:
                            {
                                imageFormat = wmsFile.PredefinedFormat;
                                break;
                            }
                        }
                }
                // Predefined layers from the connection become the wanted layers, and the
                // sub-layer step below then offers only those.
                if (wmsFile.PredefinedLayers.Count > 0)
                    UseLayers.Assign(wmsFile.PredefinedLayers);
                // A server-side error reported during loading stops setUp before any SRS or
                // sub-layer work.
                if (!__Global.IsStringEmpty(wmsFile.Error))
                    throw new EGIS_Exception(
                        __Global._rsrc(
                            ref __Global.GIS_RS_ERR_SERVER_ERROR),
                        wmsFile.Error,
                         0 );
                // The bitmap starts at the viewer's client size; Draw fills it in later if both
                // are still 0.
                if (Viewer != null){
                    FBitWidth = Viewer.ClientWidth;
                    FBitHeight = Viewer.ClientHeight;
                }
                // Base set-up failures are reported as server errors carrying only the original
                // message.
                try {
                    base.setUp();
                } catch (System.Exception exception) {
                    err = exception;
                    throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_SERVER_ERROR), err.Message, 0);
                }
                // A positive ForcedSRS becomes the forced SRS string: the same fixed prefix
                // followed by the EPSG number.
                if (forcedSRS > 0)
                    wmsFile.ForcedSRS = eFWJQUKe0nZ4I7fibS.eRBOVaylL(119886) + LorlaRel.RTL.__Global.IntToStr(forcedSRS);
                // FCS starts as unknown; the blocks below replace it, and any case still unknown
                // at the end falls back to EPSG 4326.
                FCS = __Global.CSUnknownCoordinateSystem();
                // With no forced SRS, the first wanted layer's own CRS is tried first. The first
                // line of its CRS text is split on colons and the second part is read as an EPSG
                // code, so a value "A:3857" gives 3857, and the layer's CRS box becomes the
                // extent.
                if ((__Global.IsStringEmpty(wmsFile.ForcedSRS)) &&
                     (UseLayers.Count > 0))
                {
                    DRAROVEL_WMSLayer lObj = wmsFile.FindLayer(UseLayers[0]);
                    if (lObj != null) {
                        try {
                            var parsedCRS = new DRAROVEL_Tokenizer();
                            try {
                                var resultCRS = new DRAROVEL_StringList();
                                try {
                                    resultCRS.Text = lObj.CRS;
                                    if (resultCRS.Count > 0) {
                                        parsedCRS.Execute(resultCRS[0], new char[] {':'});
                                    }
                                } finally {resultCRS = freeObject(resultCRS);}

                                if (parsedCRS.Result.Count > 1 ) {
                                    try {
                                        FCS = DRAROVEL_CSFactory.ByEPSG( LorlaRel.RTL.__Global.StrToInt(parsedCRS.Result[1] ) );
                                        Extent = lObj.CRSBBox;
                                    } catch (Exception) {
                                        // A CRS that cannot be parsed or built gives EPSG 4326 in
                                        // place of staying unknown.
                                        FCS = DRAROVEL_CSFactory.ByEPSG(4326);
                                    } // Try
                                } // If parsedCRS.Result.Count > 1
                            } finally {parsedCRS = freeObject(parsedCRS);}
                        } finally {
                            // The found layer is freed after use.
                            lObj = freeObject(lObj);
                        }
                    }
                }
                // Still unknown: look for a server SRS that matches the viewer, or use the forced
                // one, or else the server default.
                if (FCS is DRAROVEL_CSUnknownCoordinateSystem) {
                    DRAROVEL_Tokenizer pth = new DRAROVEL_Tokenizer();
                    try {
                        bool found = false;
                        if (__Global.IsStringEmpty(wmsFile.ForcedSRS)) {
                            // Each entry in the server SRS list is split on colons and tried. FCS
                            // is set on every parsable entry, so a later match check still depends
                            // on the default SRS when nothing matches.
                            for (int i = 0; i <= wmsFile.AllSRS.Count - 1; i++)
                            {
                                string tmpSrs = wmsFile.AllSRS[i];
                                pth.Execute( tmpSrs, new char[] { ':' } ) ;
                                if (pth.Result.Count > 1 ){
                                    try {
                                        FCS = DRAROVEL_CSFactory.ByEPSG( LorlaRel.RTL.__Global.StrToInt( pth.Result[1] ) ) ;
                                        // Stops at the first SRS whose EPSG equals the viewer's,
                                        // so no reprojection is needed when drawing.
                                        if ( FCS.EPSG == Viewer.CS.EPSG ){
                                            found = true;
                                            wmsFile.SelectedSRS = tmpSrs;
                                            break ;
                                        }
                                    } catch (Exception) {
                                        // do nothing - invalid SRS
                                    } // Try
                                } // If
                            } // For
                        } else
                        {

                            pth.Execute( wmsFile.ForcedSRS, new char[] { ':' } );
                            if( pth.Result.Count > 1 ){
                                try {
                                    FCS = DRAROVEL_CSFactory.ByEPSG( LorlaRel.RTL.__Global.StrToInt( pth.Result[1] ) ) ;
                                    found = true;
                                    wmsFile.SelectedSRS = wmsFile.ForcedSRS;
                                } catch (Exception) {
                                    // do nothing - invalid SRS
                                } // Try
                            } // If

                        }

                        // With no match, or a forced SRS that failed, the server default is used.
                        // If that has no code part Abort is called, and the usual flow stops
                        // there.
                        if (!found) {
                            pth.Execute( wmsFile.DefaultSRS, new char[] { ':' } ) ;
                            if ( pth.Result.Count > 1 ) {
                                FCS = DRAROVEL_CSFactory.ByEPSG( LorlaRel.RTL.__Global.StrToInt( pth.Result[1] ) ) ;
                                wmsFile.SelectedSRS = wmsFile.DefaultSRS;
                            }
                            else LorlaRel.RTL.__Global.Abort() ;
                        } // If
                    } finally {
                        pth = freeObject(pth);
                    }
                } // If
                // The extent always comes from the server for whichever SRS ended up selected,
                // replacing any layer CRS box set above.
                Extent = wmsFile.GetExtent(wmsFile.SelectedSRS);
                // An empty extent or a still unknown system falls back to EPSG 4326 with the
                // server's extent for it, or the whole world (-180..180, -90..90) if the server
                // gives none.
                if ((__Global.GisIsNoWorld(Extent)) ||
                     (FCS is DRAROVEL_CSUnknownCoordinateSystem))
                {
                    wmsFile.SelectedSRS = eFWJQUKe0nZ4I7fibS.eRBOVaylL(119900) + LorlaRel.RTL.__Global.IntToStr(4326);
                    Extent = wmsFile.GetExtent(wmsFile.SelectedSRS);
                    if (__Global.GisIsNoWorld(Extent))
                        Extent = __Global.GisExtent(-180d, -90d,
                              180d, 90d);
                    FCS = DRAROVEL_CSFactory.ByEPSG(4326);
                }
                foundSRS.Assign(wmsFile.AllSRS);
                // Incremental painting is off because the layer draws from one image fetched per
                // Draw.
                IncrementalPaint = false;
                if (SubLayers == null)
                    SubLayers = new DRAROVEL_ObjectList(false);
                else
                    SubLayers.Clear();
                foundLayers.Clear();
                // With wanted layers, only server layers whose names are in useLayers become
                // sub-layers, but foundLayers still records every server layer. AllLayersCaptions
                // is read at the same index as AllLayers.
                if (useLayers.Count > 0)
                {
                    for (int i = 0; i <= wmsFile.AllLayers.Count - 1; i++)
                    {
                        if ( useLayers.IndexOf(wmsFile.AllLayers[i]) > -1 )
                        {
                            DRAROVEL_SubLayer layer = new DRAROVEL_SubLayer();
                            layer.Name = wmsFile.AllLayers[i];
                            layer.Caption = wmsFile.AllLayersCaptions[i];
                            layer.Viewer = Viewer;
                            layer.ParentLayer = this;
                            SubLayers.Add(layer);
                        }
                        foundLayers.Add(wmsFile.AllLayers[i]);
                    }
                } else
                {
                    // With no wanted layers, every server layer becomes a sub-layer, and only the
                    // server's default layer starts active.
                    for (int i = 0; i <= wmsFile.AllLayers.Count - 1; i++)
                    {
                        DRAROVEL_SubLayer layer = new DRAROVEL_SubLayer();
                        layer.Name = wmsFile.AllLayers[i];
                        layer.Caption = wmsFile.AllLayersCaptions[i];
                        layer.Viewer = Viewer;
                        layer.ParentLayer = this;
                        layer.Active = wmsFile.AllLayers[i] == wmsFile.DefaultLayer;
                        SubLayers.Add(layer);
                        foundLayers.Add(wmsFile.AllLayers[i]);
                    }
                }
                // Config is read before the metadata overrides below, so metadata size limits win
                // over both config and path parameters.
                ReadConfig();
                lv = __Global.GisMetadata().get_Values(eFWJQUKe0nZ4I7fibS.eRBOVaylL(119914));
                // A metadata value that is not a number gives -1, which brings back the server
                // maximum.
                if (!__Global.IsStringEmpty(lv))
                    maxWidth = LorlaRel.RTL.__Global.StrToIntDef(lv, -1);
                lv = __Global.GisMetadata().get_Values(eFWJQUKe0nZ4I7fibS.eRBOVaylL(119962));
                if (!__Global.IsStringEmpty(lv))
                    maxHeight = LorlaRel.RTL.__Global.StrToIntDef(lv, -1);
                // An explicit limit is used only when both width and height are set. If either is
                // -1, both come from the server, so 1024 with -1 still uses the server pair.
                if ((maxWidth != -1) && (maxHeight != -1))
                    FMaxTileSize = __Global.MakePoint(maxWidth, maxHeight);
                else
                    FMaxTileSize = __Global.MakePoint(wmsFile.MaxWidth, wmsFile.MaxHeight) ;
                FFileInfo = eFWJQUKe0nZ4I7fibS.eRBOVaylL(120012) ;
                // Each non-empty value replaces the earlier info text rather than adding to it, so
                // the access constraint wins when both are present.
                if (!__Global.IsStringEmpty(abstractText))
                    FFileInfo = eFWJQUKe0nZ4I7fibS.eRBOVaylL(120074) + abstractText;
                if (!__Global.IsStringEmpty(accessConstraint))
                    FFileInfo = eFWJQUKe0nZ4I7fibS.eRBOVaylL(120082) + accessConstraint;
                FFileCopyright = accessConstraint;
            }
        }

        /// <summary>
        /// Frees the decoded image, the last reply stream, the name lists and the server connection
        /// before base cleanup.
        /// </summary>
        protected override void doDestroy(
            )  {
            if (eFWJQUKe0nZ4I7fibS.eIyZVkxnm(696)){
                imageLayer = freeObject(imageLayer);
                httpResponse.Stream = freeObject(httpResponse.Stream);
                useLayers = freeObject(useLayers);
                foundLayers = freeObject(foundLayers);
                foundImageFormats = freeObject(foundImageFormats);
                foundSRS = freeObject(foundSRS);
                wmsFile = freeObject(wmsFile);
                base.doDestroy();
            }
        }

        /// <summary>
        /// Case-insensitive position of a inside b, found by upper-casing both before the search.
        /// </summary>
        private  int posText(string a, string b)
        {
            int i = LorlaRel.RTL.__Global.Pos(LorlaRel.RTL.__Global.UpperCase(a), LorlaRel.RTL.__Global.UpperCase(b));
            return i;
        } //endregion posText



        /// <summary>
        /// URL of the last request made by the server connection.
        /// </summary>
        private string getLastUrl()
        {
            var result = wmsFile.LastUrl;
            return result;
        }


        /// <summary>
        /// Read by setUp only, so a new value takes effect at the next setUp.
        /// </summary>
        public string UserAgent {
            get {
                return userAgent;
            }

            set {
                userAgent = value;
            }
        }

        /// <summary>
        /// Copied to the server connection in setUp only, and may be replaced there by a proxy part
        /// split from the URL.
        /// </summary>
        public string ProxyUrl {
            get {
                return proxyUrl;
            }

            set {
                proxyUrl = value;
            }
        }

        public string LastUrl {
            get {
                var result = getLastUrl();
                return result;
            }
        }

        public DRAROVEL_StringList UseLayers {
            get {
                return useLayers;
            }
        }

        /// <summary>
        /// Read by setUp only; set it before opening the layer for it to take effect.
        /// </summary>
        public int ForcedSRS {
            get {
                return forcedSRS;
            }

            set {
                forcedSRS = value;
            }
        }

        public DRAROVEL_StringList FoundLayers {
            get {
                return foundLayers;
            }
        }

        public DRAROVEL_StringList FoundSRS {
            get {
                return foundSRS;
            }
        }

        public DRAROVEL_StringList FoundImageFormats {
            get {
                return foundImageFormats;
            }
        }

        /// <summary>
        /// Byte count reported by the server connection, so it covers its requests, not just this
        /// layer's draws.
        /// </summary>
        protected long getTransmittedBytes() {
            var result = wmsFile.TransmittedBytes;
            return result;
        }

        public long TransmittedBytes {
            get {
                var result = getTransmittedBytes();
                return result;
            }
        }

        /// <summary>
        /// Read by Draw on every draw, so changes apply from the next request.
        /// </summary>
        public int Dpi {
            get {
                return dpi;
            }

            set {
                dpi = value;
            }
        }

        /// <summary>
        /// Passed to the server connection only in setUp.
        /// </summary>
        public bool IgnoreInternalURI {
            get {
                return ignoreInternalURI;
            }

            set {
                ignoreInternalURI = value;
            }
        }

        /// <summary>
        /// A zero zoom skips painting entirely. A paint handler, when set, replaces Draw rather
        /// than running before it.
        /// </summary>
        public override  void Paint()
        {
            if (Viewer.Zoom == 0) return;
            if (FOnPaintLayer != null) {
                var paintArgs = new DRAROVEL_PaintLayerEventArgs(this);
                try {
                    FOnPaintLayer.Invoke(Viewer, paintArgs);
                } finally {
                    paintArgs = freeObject(paintArgs);
                }
            } else {
                Draw();
            } // endif
        } //endregion Paint

        /// <summary>
        /// Fetches a fresh map image for the visible area and draws it. It returns true when an
        /// image was drawn, and also when no sub-layer is active, in which case the layer is
        /// switched off.
        /// </summary>
        public override  bool Draw()
        {
            int width, height;
            DRAROVEL_Extent buffExtent,currentExtent,buffExtentU,
                        valExtentU,buffExtentP,buffExtentPX,visiblebuffExtentP,common,visibleExtent ;
            string err = default(string);
            DRAROVEL_StringList lst;
            bool result = false ;
            double ratio  ;

            DRAROVEL_StringList _tmpLayers = new DRAROVEL_StringList() ;
            try {
                // Active sub-layer names take over from all found layers whenever sub-layers
                // exist, so with every sub-layer off the list is empty.
                _tmpLayers.Assign(foundLayers) ;
                    if (SubLayers != null ){
                        _tmpLayers.Clear();
                        for (int i=0; i<=SubLayers.Count - 1; i++){
                            if ((SubLayers[i] as DRAROVEL_LayerAbstract).Active ){
                                _tmpLayers.Add((SubLayers[i] as DRAROVEL_LayerAbstract).Name) ;
                            }
                        }
                    }
                if ( _tmpLayers.Count <= 0 ){
                    Active = false ;
                    result = true;
                    return result ;
                }
                result = false ;

                if ((FBitWidth == 0) &&
                     (FBitHeight == 0)) {
                    FBitWidth = Viewer.ClientWidth;
                    FBitHeight = Viewer.ClientHeight;
                }
                // Viewer width is scaled by how much the visible extent grows or shrinks after a
                // round trip through the layer projection, giving pixels in layer units. For
                // example, 800 pixels over a 1000 wide view that stays 1000 wide keeps 800, and 40
                // units across then gives a ratio of 0.05 units per pixel.
                width = Viewer.ClientWidth;
                currentExtent = Viewer.VisibleExtent;
                buffExtentU = unprojectExtent( currentExtent );
                buffExtentP = projectExtent( buffExtentU );
                width = (int)LorlaRel.RTL.__Global.Round( width * ( (buffExtentP.XMax - buffExtentP.XMin) / (currentExtent.XMax - currentExtent.XMin) ) );
                ratio = (buffExtentU.XMax - buffExtentU.XMin) / width;
                // The request area is the part of the visible, unrotated view that the layer
                // covers, taken back into layer coordinates and clipped to the layer extent.
                visibleExtent = __Global.GisCommonExtent(Viewer.VisibleExtent , ProjectedExtent );
                common = Viewer.UnrotatedExtent( visibleExtent );
                buffExtentU = Viewer.UnrotatedExtent( currentExtent );
                valExtentU = unprojectExtent( buffExtentU );
                visiblebuffExtentP = unprojectExtent( currentExtent );
                buffExtentPX = unprojectExtent( common );
                buffExtent = __Global.GisCommonExtent(buffExtentPX, Extent );
                // Pixel size follows the same units-per-pixel ratio, so a 20 unit wide area at
                // 0.05 gives 400 pixels. With dpi 192 on a 96 pixel-per-inch canvas that doubles
                // to 800. An empty overlap gives 0 by 0.
                if ( ( buffExtent.XMax - buffExtent.XMin > 0 ) && ( buffExtent.YMax - buffExtent.YMin > 0 ) ) {
                    width = (int)LorlaRel.RTL.__Global.Round( (buffExtent.XMax - buffExtent.XMin) / ratio );
                    height = (int)LorlaRel.RTL.__Global.Round( (buffExtent.YMax - buffExtent.YMin) / ratio );
                    if (dpi > 0) {
                        width = width * dpi / Viewer.Canvas.Font.PixelsPerInch;
                        height = height * dpi / Viewer.Canvas.Font.PixelsPerInch;
                    }
                } else
                {
                    width = 0;
                    height = 0;
                }
                // Oversized requests are scaled down evenly to fit the tile limit. For example
                // 3000 by 1500 against 2048 by 2048 scales by 2048/3000, giving 2048 by 1024.
                if ((width > FMaxTileSize.X) || (height > FMaxTileSize.Y)) {
                    double maxTileScale = LorlaRel.RTL.__Global.Min((double)FMaxTileSize.X / width, (double)FMaxTileSize.Y / height) ;
                    width = (int)LorlaRel.RTL.__Global.Round( maxTileScale * width );
                    height = (int)LorlaRel.RTL.__Global.Round( maxTileScale * height );
                }

                // Requests of 10 pixels or less in either direction are skipped, and the previous
                // image, if any, is drawn again.
                if ((width > 10 )&&
                    (height > 10)){
                    httpResponse = wmsFile.GetMap(
                           buffExtent,
                           imageFormat,
                           width, height,
                           _tmpLayers
                         );
                    if (httpResponse.Stream != null) {
                        try {
                            // Timeout, wrong URL, service unavailable and authorization statuses
                            // become error messages, and no image is decoded for them.
                            if (httpResponse.Status == 2 || httpResponse.Status == 3)
                                err = __Global._rsrc(ref __Global.GIS_RS_ERR_SERVER_TIMEOUT);
                            else if (httpResponse.Status == 404)
                                err = __Global._rsrc(ref __Global.GIS_RS_ERR_SERVER_WRONGURL);
                            else if (httpResponse.Status == 503)
                                err = __Global._rsrc(ref __Global.GIS_RS_ERR_SERVER_ERROR);
                            else if (httpResponse.Status == 401)
                                err = __Global._rsrc(ref __Global.GIS_RS_ERR_SERVER_AUTHORIZATIONREQ);
                            else {
                                DRAROVEL_LayerPixel layer = null ;
                                try {
                                    // The reply type picks the decoder. Any other type goes to
                                    // Abort and no image layer is built from it.
                                    switch ( __Global.DecodeContentType(httpResponse.ContentType, true)){
                                        case DRAROVEL_Type.GIF:
                                            layer = new DRAROVEL_LayerGIF() ;
                                            break ;
                                        case DRAROVEL_Type.JPEG:
                                            layer = new DRAROVEL_LayerJPG() ;
                                            break ;
                                        case DRAROVEL_Type.PNG:
                                            layer = new DRAROVEL_LayerPNG() ;
                                            break ;
                                        default:
                                            LorlaRel.RTL.__Global.Abort() ;
                                            break ;
                                    }
                                    if (layer != null)
                                    {
                                        layer.Viewer = Viewer;
                                        // The new layer takes the reply stream, is placed at the
                                        // requested extent and takes this layer's parameters and
                                        // system, so it lines up with the map.
                                        layer.Stream = httpResponse.Stream;
                                        layer.Open();
                                        layer.Extent = buffExtent;
                                        layer.ParamsList.Assign(ParamsList);
                                        layer.CS = CS;
                                        layer.RecalcProjectedExtent();
                                    }
                                    // The old image is freed only after the new one is ready, so a
                                    // failed request keeps nothing half built.
                                    imageLayer = freeObject(imageLayer);
                                    imageLayer = layer;

                                    err = "";

                                } catch (System.Exception) {
                                    layer = freeObject(layer);
                                    httpResponse.Stream.Position = 0 ;
                                    lst = new DRAROVEL_StringList();
                                    try {
                                        lst.LoadFromStream( httpResponse.Stream );
                                        err = LorlaRel.RTL.__Global.Format( __Global._rsrc(ref __Global.GIS_RS_ERR_SERVER_ERROR), new object[] { lst.Text } );
                                    } finally {
                                        lst = freeObject(lst);
                                    }
                                }
                            }
                        } finally {
                            // The reply stream is released here in every case, so the decoded
                            // layer must not rely on it after Draw.
                            httpResponse.Stream = freeObject(httpResponse.Stream);
                        }
                    }
                }

                // The image is drawn only while the layer is active, and with current parameters,
                // since they may have changed since it was fetched.
                if ((Active) &&
                     (imageLayer != null))
                {
                    imageLayer.ParamsList.Assign(ParamsList);
                    imageLayer.Draw();
                    result = true;
                }
                FFileInfo = eFWJQUKe0nZ4I7fibS.eRBOVaylL(120104) + abstractText + eFWJQUKe0nZ4I7fibS.eRBOVaylL(120170) + eFWJQUKe0nZ4I7fibS.eRBOVaylL(120182) + eFWJQUKe0nZ4I7fibS.eRBOVaylL(120202) + LastUrl;
                // Errors are thrown after drawing, so a failed request still shows any image kept
                // from before.
                if(!__Global.IsStringEmpty(err)) throw new EGIS_Exception( err, Path, 0 ) ;
                return result;
            } finally {
                _tmpLayers = freeObject(_tmpLayers);
            }
        }

        /// <summary>
        /// Forwards to the decoded image so it is kept alive; does nothing before the first
        /// successful draw.
        /// </summary>
        public override  void Alive()
        {
            if (imageLayer != null)
                imageLayer.Alive();
        }

        /// <summary>
        /// Renders from the last fetched image only; returns false when nothing has been fetched
        /// yet.
        /// </summary>
        public override  bool GetBitmapInternal(DRAROVEL_Extent _extent, Bitmap _bitmap)
        {
            bool result;
            if (imageLayer != null)
                result = imageLayer.GetBitmapInternal(_extent, _bitmap);
            else result = false;
            return result;
        }

        /// <summary>
        /// Asks the server what lies under a map point, using the same visible area and size logic
        /// as Draw. It returns the reply body as text, an empty string for an empty reply, and null
        /// when the request is skipped or the status is not 200.
        /// </summary>
        public  string GetFeatureInfo(DRAROVEL_Point _point)
        {
            string s = default(string);

            int tmpWidth;
            DRAROVEL_Extent buffExtent,orgVExtent ;
            byte[] buffer = default(byte[]);
            double maxTileScale;
            System.Drawing.Point osPoint,hOffset ;
            DRAROVEL_HttpResponse tmpStm,packResult ;

            packResult = default(DRAROVEL_HttpResponse);
            tmpStm = packResult;

            tmpWidth = Viewer.ClientWidth;
            int tmpHeight = Viewer.ClientHeight;
            // The click is turned into pixels measured from the top-left corner of the visible
            // part of the layer, which is how the server reads the point in its image.
            osPoint = Viewer.MapToScreen( _point );
            buffExtent = ProjectedExtent;
            buffExtent = __Global.GisCommonExtent(buffExtent , Viewer.VisibleExtent );
            hOffset = Viewer.MapToScreen( __Global.GisPoint( buffExtent.XMin, buffExtent.YMax ) );
            osPoint.X = osPoint.X - hOffset.X;
            osPoint.Y = osPoint.Y - hOffset.Y;
            orgVExtent = Viewer.UnrotatedExtent( Viewer.VisibleExtent );
            orgVExtent = unprojectExtent( orgVExtent );
            buffExtent = __Global.GisCommonExtent(orgVExtent , Extent );
            // Size scales the viewer size by the share of the view the layer covers. For example,
            // 800 pixels with 50 of 100 units covered gives 400.
            if ((buffExtent.XMax - buffExtent.XMin > 0) && (buffExtent.YMax - buffExtent.YMin > 0)) {
                tmpWidth = (int)LorlaRel.RTL.__Global.Round( tmpWidth * (buffExtent.XMax - buffExtent.XMin) / (orgVExtent.XMax - orgVExtent.XMin) ) ;
                tmpHeight = (int)LorlaRel.RTL.__Global.Round( tmpHeight * (buffExtent.YMax - buffExtent.YMin) / (orgVExtent.YMax - orgVExtent.YMin) ) ;
            } else {
                tmpWidth = 0;
                tmpHeight = 0;
            }
            if ((tmpWidth > FMaxTileSize.X) || (tmpHeight > FMaxTileSize.Y)) {
                maxTileScale = LorlaRel.RTL.__Global.Min((double)FMaxTileSize.X / tmpWidth, (double) FMaxTileSize.Y / tmpHeight) ;
                tmpWidth = (int)LorlaRel.RTL.__Global.Round(maxTileScale * tmpWidth );
                tmpHeight = (int)LorlaRel.RTL.__Global.Round(maxTileScale * tmpHeight );
            }
            if ((tmpWidth > 10) && (tmpHeight > 10)) {

                // The wanted layer list is rebuilt from the active sub-layers, which also changes
                // what UseLayers returns afterwards.
                if (SubLayers != null) {

                    useLayers.Clear();
                    for (int i=0; i<=SubLayers.Count - 1; i++){
                        if ((SubLayers[i] as DRAROVEL_LayerAbstract).Active ){
                            useLayers.Add((SubLayers[i] as DRAROVEL_LayerAbstract).Name) ;
                        }
                    }
                }
                tmpStm.Stream = null ;
                try {
                    // Requests one feature at the converted pixel position, using the current
                    // image format and wanted layers.
                    tmpStm = wmsFile.GetFeatureInfo(buffExtent, imageFormat, tmpWidth, tmpHeight,
                        useLayers, "", 1, osPoint.X, osPoint.Y);

                    if (tmpStm.Status == 200) {
                        // The whole reply is copied into a byte buffer of its exact size and read
                        // as ANSI text.
                        LorlaRel.RTL.__Global.SetLength<byte>(ref buffer, (int)LorlaRel.RTL.TStreamExtender.Size(tmpStm.Stream));
                        if (LorlaRel.RTL.TStreamExtender.Size(tmpStm.Stream) > 0) {
                            LorlaRel.RTL.TStreamExtender.Read(tmpStm.Stream, buffer, (int)LorlaRel.RTL.TStreamExtender.Size(tmpStm.Stream)) ;
                            s = __Global.ConvertAnsiString(buffer);
                        }
                        else s = "";
                    }
                } finally {
                    // The reply stream is freed whether or not the request succeeded.
                    tmpStm.Stream = freeObject(tmpStm.Stream);
                }
            }
            return s;
        }

        /// <summary>
        /// Claims a path only if the base class accepts it and either a named path parameter or an
        /// upper-cased URL query parameter equals a fixed value.
        /// </summary>
        public override bool PreRecognize( string _path, ref string _newPath ){
            bool result = base.PreRecognize(_path, ref _newPath) &&
                          ( (__Global.GetParamFromPath(_path, eFWJQUKe0nZ4I7fibS.eRBOVaylL(120210)) == eFWJQUKe0nZ4I7fibS.eRBOVaylL(120228)) ||
                            (LorlaRel.RTL.__Global.UpperCase(__Global.URLGetParameterValue(_path, eFWJQUKe0nZ4I7fibS.eRBOVaylL(120238))) == eFWJQUKe0nZ4I7fibS.eRBOVaylL(120256)) );
            return result;
        }

        /// <summary>
        /// Returns the shared meta class, so the framework can recreate this layer type.
        /// </summary>
        public  override DRAROVEL_LayerAbstract.MetaClass GetMetaClass(
            ) {
            return LorlaRel.NDK.DRAROVEL_LayerWMS.MetaClass.Instance;
        }
    }
}
