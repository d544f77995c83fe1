/*
 * Builds a raster map layer out of image tiles fetched through URL templates. setUp reads the
 * layer's parameters from its path: level range, tile size, tiling area, offsets, format and up to
 * four URL templates. It then fills a per-level list of tile grids, either through the customLod
 * hook, from explicit resolutions, or as a power-of-two pyramid. On each draw, prepareTiles turns
 * the visible extent into a pixel density, picks a level with getLevel, and works out the visible
 * column and row range. It fills a URL for each tile and queues it in a lazily created cache,
 * which Draw, GetBitmapInternal and Locate then drive. setUp must have run first, since
 * prepareTiles indexes lstUrl and lstLod directly.
 */
namespace LorlaRel.NDK
{
	using System ;
	using System.Drawing ;
	using System.Xml.Serialization ;
	using System.Runtime.InteropServices ;

	using LorlaRel.RTL              ;

	using IntPtr = System.IntPtr    ;
	using POINT  = System.Drawing.Point ;
	using RtlGlobal = LorlaRel.RTL.__Global ;

    /// <summary>
    /// Base class for tile-based pixel layers (like Map Services Web-Tiles REST)
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto,
                                                 CharSet=System.Runtime.InteropServices.CharSet.Auto)]
    public class DRAROVEL_LayerWebTiles : DRAROVEL_LayerPixel
    {
      #region Internals
        /// <summary>
        /// URL templates kept by setUp, at least one. prepareTiles picks one per tile by column
        /// modulo the count.
        /// </summary>
        internal DRAROVEL_StringList       lstUrl     ;
        /// <summary>
        /// First level of the pyramid. lstLod[0] corresponds to it, so prepareTiles compares level
        /// + iStartLevel against the level bounds.
        /// </summary>
        internal int                   iStartLevel;
        internal int                   iEndLevel;
        /// <summary>
        /// Lower bound that prepareTiles lifts a too-coarse level up to, before the offset check.
        /// </summary>
        internal int                   iStartLevelForced;
        internal int                   iOffsetLevel; 	// level-number offset absolute, used to 'relative' server index
        internal int                   iOffsetRow; 	// row-number offset absolute, used to 'relative' server index
	    internal int                   iOffsetColumn;	// column-number offset absolute, used to 'relative' server index
        internal String                sFileExtension;
        /// <summary>
        /// Set to 0 or 1 by setUp from the format parameter, whose text is also kept as
        /// sFileExtension.
        /// </summary>
        internal int                   iFormat    ;
        /// <summary>
        /// 0 keeps row numbers counted down from the top-left origin; 1 flips them as rows - row -
        /// 1.
        /// </summary>
        internal int                   iTilesOrder;
        /// <summary>
        /// Bounds of the tiling scheme. These are the defaults for extLayer and ptTopLeft, and the
        /// base for generated tile ranges and resolutions.
        /// </summary>
        internal DRAROVEL_Extent           extTilesArea;
        internal DRAROVEL_Extent           extLayer;
        internal DRAROVEL_Point            ptTopLeft;
        internal POINT                 ptTileSize;
        /// <summary>
        /// Number of tiles along each axis at the first pyramid level. If either value is zero or
        /// less, prepareTiles requests the visible part of the layer as one image instead of tiles.
        /// </summary>
        internal POINT                 ptTilesCount;
        /// <summary>
        /// Server DPI. getLevel divides the canvas font's pixels per inch by it before matching
        /// resolutions.
        /// </summary>
        internal int                   iDpi       ;
        internal String                FUserAgent ;
        internal String                FProxyUrl  ;
        internal int                   iTimeOut   ;
        /// <summary>
        /// Holds a T_cache as a plain Object. It is created on first use by Draw, GetBitmapInternal
        /// or Locate, and freed in doDestroy.
        /// </summary>
        internal Object                oCache     ;
        /// <summary>
        /// Level drawn by the last full Draw, repainted first on the next full Draw.
        /// </summary>
        internal int                   iLastLevel ;
        internal TGetStrProc           FOnUrlLog  ;
        /// <summary>
        /// One record per level, with origin, tile size, valid tile range, resolution in map units
        /// per pixel, and an id used in URLs.
        /// </summary>
        protected TList<DRAROVEL_LayerWebTileLod> lstLod ;
        /// <summary>
        /// When not empty, setUp reads its parameters from this string instead of Path.
        /// </summary>
        protected String               FPathEx        ;
      #endregion internals

        /// <summary>
        /// Only stores the flag; nothing is invalidated or redrawn here.
        /// </summary>
        protected override void setAntialias( Boolean _value )
        {
            FAntialias = _value ;
        }

        /// <summary>
		/// Returns level number in own numbering
		/// </summary>
		/// <param name="_res">ground resolution in meters. Number of meters that represents one pixel</param>
		/// <returns>
		/// level number fitted to _res
		/// </returns>
        protected int getLevel(
            double _res
            )
        {
            int index;
            double adjusted_resolution   ;
            double new_res  = 0;
            int idx = -1 ;

            // Ratio of screen pixels per inch to the server's iDpi. At 96 against 96 it is 1, so
            // the requested density is matched unscaled.
            adjusted_resolution = (double)Viewer.Canvas.Font.PixelsPerInch /
                                  (double)iDpi    ;

            idx = -1;
            // Scans levels from coarsest to finest. It takes the first whose pixels per unit, with
            // 20% slack, exceed the requested density. Example: resolutions 1000 and 500 give
            // 0.001 and 0.002. A request of 0.0015 fails 0.0012 but passes 0.0024, so index 1 is
            // returned. If no level passes, the last index is returned. An empty list gives -1.
            for ( index = 0; index <= lstLod.Count - 1; index ++ )
            {
                idx = index;
                new_res = 1 / lstLod[ idx ].Resolution ;
                if ( ( _res / adjusted_resolution ) < ( new_res * 1.2 ) )
                {
                    // A match on the very first level is reported as -1. prepareTiles then lifts
                    // it to the forced start level.
                    if ( index == 0 )
                        idx = -1; // handle small resolution as the smalles number from server
                    break;
                }
            }
             return idx;
        }

        /// <summary>
		/// Custom LOD settings
		/// </summary>
        protected virtual void customLod(
        )
        {
        }

		/// <summary>
		/// Default constructor
		/// </summary>
		public DRAROVEL_LayerWebTiles
		(
		)
		{
			// Adds WebTiles to whatever subtypes the base constructor already set.
			FSubType            = __Global.ConvertSubTypeSet(
                                    __Global.ConvertSubTypeSet( FSubType ) +
                                    new SetTypes.Set<DRAROVEL_LayerSubType>(
                                      new byte[] { (byte)DRAROVEL_LayerSubType.WebTiles }
                                    )
                                  ) ;
	        // Enables the incremental branch of Draw, in which tiles are queued and the cache runs
	        // without waiting.
	        FIncrementalPaint   = true;
            Antialias           = true;

            FPathEx             = "" ;
            lstLod = new TList<DRAROVEL_LayerWebTileLod>()       ;
            FUserAgent          = __Global.GetDefaultUserAgent("LorlaRel_NDK_XX") ;
            FProxyUrl           = "" ;
		}

		/// <summary>
		/// Frees the LOD list, URL list and cache before the base teardown, since this class owns
		/// all three.
		/// </summary>
		protected override void doDestroy()
		{
	        freeField( ref lstLod ) ;
	        freeField( ref lstUrl ) ;
	        freeField( ref oCache ) ;

	        base.doDestroy()        ;
		}

        /// <summary>
        /// Lets typed fields go through FreeObject, which takes a ref object, and writes back
        /// whatever reference FreeObject leaves.
        /// </summary>
        private static void freeField<T>( ref T _obj ) where T : class
        {
            object obj = _obj ;
            __Global.FreeObject( ref obj ) ;
            _obj = (T)obj ;
        }

        private static String replaceTag(
            String _src,
            String _tag,
            String _value
        )
        {
            // The flags are packed as a bit mask in one byte, so every occurrence is replaced,
            // ignoring case.
            return RtlGlobal.StringReplace(
                     _src, _tag, _value,
                     new SetTypes.Set<TReplaceFlag>(
                       new byte[] { (byte)( ( 1 << (int)TReplaceFlag.rfReplaceAll ) |
                                            ( 1 << (int)TReplaceFlag.rfIgnoreCase ) ) }
                     )
                   ) ;
        }

        /// <summary>
        /// Callback for TemplateProducer. It returns the FOnPassword handler's result when a
        /// handler is attached, and the path unchanged otherwise.
        /// </summary>
        private String passwordEvent(
            String _path
        )
        {
            if ( FOnPassword != null )
                return FOnPassword( this, new DRAROVEL_TemplateProducerEventArgs( _path ) );
            else
                return _path ;
        }

        /// <summary>
        /// Queues every tile needed for the current view in the cache. It returns the level index
        /// used, or -1 when the layer is fetched as one image.
        /// </summary>
        private int prepareTiles(
        )
        {
            DRAROVEL_Extent          ext_view   ;
            DRAROVEL_Extent          ext_common ;
            DRAROVEL_Extent          tile = new DRAROVEL_Extent() ;
            DRAROVEL_LayerWebTileLod lod        ;
            int                  width      ;
            int                  height     ;
            int                  cols       ;
            int                  rows = 0   ;
            int                  level      ;
            int                  col_start  ;
            int                  col_end    ;
            int                  row_start  ;
            int                  row_end    ;
            int                  col        ;
            int                  row        ;
            int                  tile_col = 0 ;
            int                  tile_row = 0 ;
            int                  tile_width ;
            int                  tile_height;
            double               tile_w = 0 ;
            double               tile_h = 0 ;
            double               res        ;
            String               url        ;
            String               path       ;

            width  = Viewer.Canvas.Width  ;
            height = Viewer.Canvas.Height ;

            // The visible canvas rectangle is taken to map units, unrotated, unprojected into the
            // layer's own coordinate system, and then intersected with the layer extent.
            ext_view = Viewer.ScreenToMapRect(
                         __Global.MakeRect( 0, 0, Viewer.Canvas.Width, Viewer.Canvas.Height )
                       ) ;
            ext_view = Viewer.UnrotatedExtent( ext_view ) ;
            ext_view = unprojectExtent( ext_view ) ;
            ext_common = __Global.GisCommonExtent( ext_view, Extent ) ;

            if ( ptTilesCount.X > 0 && ptTilesCount.Y > 0 )
            {
                // Density in canvas pixels per map unit, guarded against a zero-width view.
                // Example: 1024 pixels over 2048 units gives 0.5.
                if ( ext_view.XMax - ext_view.XMin > 1e-10 )
                    res = Viewer.Canvas.Width / ( ext_view.XMax - ext_view.XMin ) ;
                else
                    res = Viewer.Canvas.Width / 1e-10 ;

                level = getLevel( res ) ;

                // Raises the level to the forced start, adjusted by the level offset. getLevel's
                // -1 lands here when all of these are 0.
                if ( level + iStartLevel < iStartLevelForced + iOffsetLevel )
                    level = iStartLevelForced + iOffsetLevel - iStartLevel ;
                // Below the level offset no server index exists. It returns 0 at once, with
                // nothing queued in the cache.
                if ( level < iOffsetLevel )
                    return 0 ;
                // Caps the level so it never indexes past iEndLevel.
                if ( level + iStartLevel > iEndLevel )
                    level = iEndLevel - iStartLevel ;

                lod  = lstLod[ level ] ;
                cols = lod.TilesRange.Right  - lod.TilesRange.Left + 1 ;
                rows = lod.TilesRange.Bottom - lod.TilesRange.Top  + 1 ;

                // Ground size of one tile is pixels times map units per pixel. Example: 256 pixels
                // at 0.5 units per pixel is 128 units.
                tile_w = lod.TileSize.X / ( 1.0 / lod.Resolution ) ;
                tile_h = lod.TileSize.Y / ( 1.0 / lod.Resolution ) ;

                // First column covering the common extent. Its end adds one tile for a partial
                // edge, limited by the level's column count. Example: XMin 300, origin 0 and tile
                // width 128 give column 2. A 500-unit span then ends at 2 + 3 + 1 = 6.
                col_start = (int)RtlGlobal.Trunc( ( ext_common.XMin - lod.TopLeft.X ) / tile_w ) ;
                col_end   = (int)RtlGlobal.Min(
                              col_start + RtlGlobal.Trunc( ( ext_common.XMax - ext_common.XMin ) / tile_w ) + 1L,
                              col_start + cols - 1
                            ) ;
                // Rows grow downward from the top-left origin, so the distance below TopLeft.Y is
                // negated before dividing.
                row_start = (int)RtlGlobal.Trunc( -( ext_common.YMax - lod.TopLeft.Y ) / tile_h ) ;
                row_end   = (int)RtlGlobal.Min(
                              row_start + RtlGlobal.Trunc( ( ext_common.YMax - ext_common.YMin ) / tile_h ) + 1L,
                              row_start + rows - 1
                            ) ;

                // Clamps both ranges to the tiles the level actually has, so out-of-range indices
                // are never requested.
                col_start = RtlGlobal.Max( col_start, lod.TilesRange.Left   ) ;
                col_end   = RtlGlobal.Min( col_end  , lod.TilesRange.Right  ) ;
                row_start = RtlGlobal.Max( row_start, lod.TilesRange.Top    ) ;
                row_end   = RtlGlobal.Min( row_end  , lod.TilesRange.Bottom ) ;
            }
            else
            {
                // No tile grid: the image covers only the common extent. Its width is the canvas
                // width scaled by the common share of the view. Example: 1024 pixels with 1000 of
                // 2000 units common gives 512.
                if ( ext_common.XMax - ext_common.XMin > 0 &&
                     ext_common.YMax - ext_common.YMin > 0
                   )
                {
                    width  = (int)RtlGlobal.Round( width * ( ext_common.XMax - ext_common.XMin ) /
                                                   ( ext_view.XMax - ext_view.XMin )
                                                 ) ;
                    // The height keeps the common extent's aspect using the new width. At width 512
                    // over a 1000-unit extent, 800 units tall gives 409.6, which rounds to 410.
                    height = (int)RtlGlobal.Round( ( ext_common.YMax - ext_common.YMin ) *
                                                   ( width / ( ext_common.XMax - ext_common.XMin ) )
                                                 ) ;
                }
                else
                {
                    // An empty intersection yields a zero-sized request rather than a negative
                    // one.
                    width  = 0 ;
                    height = 0 ;
                }
                // Level -1 and a 0..0 range make the loop below queue exactly one request, for the
                // whole common extent.
                level     = -1 ;
                col_start = 0 ;
                row_start = 0 ;
                col_end   = 0 ;
                row_end   = 0 ;
            }

            // Columns form the outer loop, rows the inner one. Both bounds are inclusive.
            for ( col = col_start; col <= col_end; col++ )
            {
                for ( row = row_start; row <= row_end; row++ )
                {
                    if ( level >= 0 )
                    {
                        lod = lstLod[ level ] ;
                        // Tile bounds in map units, measured from the level origin. Y decreases as
                        // the row grows.
                        tile.XMin = lod.TopLeft.X + tile_w * col ;
                        tile.XMax = tile.XMin + tile_w ;
                        tile.YMax = lod.TopLeft.Y - tile_h * row ;
                        tile.YMin = tile.YMax - tile_h ;

                        // tile_col and tile_row keep their previous values for any other order,
                        // but setUp only ever stores 0 or 1.
                        if ( iTilesOrder == 0 )
                        {
                            tile_col = col ;
                            tile_row = row ;
                        }
                        else if ( iTilesOrder == 1 )
                        {
                            tile_col = col ;
                            // Example: with 4 rows, row 0 becomes 3 and row 3 becomes 0.
                            tile_row = rows - row - 1 ;
                        }

                        tile_width  = ptTileSize.X ;
                        tile_height = ptTileSize.Y ;
                    }
                    else
                    {
                        tile        = ext_common ;
                        tile_width  = width  ;
                        tile_height = height ;
                    }

                    // Spreads columns over the templates. With two URLs, even columns go to the
                    // first and odd columns to the second.
                    url = lstUrl[ tile_col % lstUrl.Count ] ;
                    if ( lstLod.Count > 0 )
                        url = replaceTag( url, "", lstLod[ level - iOffsetLevel ].Id ) ;
                    url = replaceTag( url, "", RtlGlobal.IntToStr( tile_col - iOffsetColumn ) ) ;
                    url = replaceTag( url, "", RtlGlobal.IntToStr( tile_row - iOffsetRow ) ) ;
                    // The quadkey is built from the same offset-adjusted level, column and row as
                    // the plain indices.
                    url = replaceTag( url, "", tileIndexToQuadKey( level - iOffsetLevel,
                                                                   tile_col - iOffsetColumn,
                                                                   tile_row - iOffsetRow
                                                                 )
                                    ) ;
                    url = replaceTag( url, "", sFileExtension ) ;
                    url = replaceTag( url, "", RtlGlobal.IntToStr( tile_width  ) ) ;
                    url = replaceTag( url, "", RtlGlobal.IntToStr( tile_height ) ) ;
                    // Tile bounds go in through DotFloatToStr, as do the pixel size and the EPSG
                    // code below.
                    url = replaceTag( url, "", __Global.DotFloatToStr( tile.XMin ) ) ;
                    url = replaceTag( url, "", __Global.DotFloatToStr( tile.YMin ) ) ;
                    url = replaceTag( url, "", __Global.DotFloatToStr( tile.XMax ) ) ;
                    url = replaceTag( url, "", __Global.DotFloatToStr( tile.YMax ) ) ;
                    url = replaceTag( url, "", RtlGlobal.IntToStr( CS.EPSG ) ) ;

                    // A relative URL is resolved against the layer path's directory. The template
                    // is then expanded, with passwordEvent supplying any password.
                    path = __Global.GetPathAbsolute( __Global.GetFileDir( Path ), url ) ;
                    path = __Global.TemplateProducer( path, null,
                                                      new TTemplateProducerCallBack( passwordEvent ),
                                                      false
                                                    ) ;

                    ( oCache as T_cache ).Prepare( level, tile_col, tile_row, path, tile ) ;
                }
            }

            // This level is what Draw, GetBitmapInternal and Locate pass on to the cache.
            return level ;
        }

        /// <summary>
        /// See <see cref="DRAROVEL_LayerVector.setUp"/>
        /// </summary>
        protected internal override void setUp(
            )
        {
            int    i        ;
            int    epsg     ;
            String url1     ;
            String url2     ;
            String url3     ;
            String url4     ;
            String param    ;
            String value    ;

            // Any failure while reading parameters is rethrown as a bad-format error naming the
            // layer, with the original exception as the inner one.
            try
            {
                String               tiles_order ;
                DRAROVEL_StringList      lst = new DRAROVEL_StringList() ;
                DRAROVEL_LayerWebTileLod lod ;
                DRAROVEL_Extent          no_world ;

                // The inner try ensures the parameter list is freed even when a bad parameter
                // throws.
                try
                {
                    // Parameters come from FPathEx when set, otherwise from Path. Every later
                    // LstReadString or LstReadInteger keeps its default when the key is absent.
                    if ( !__Global.IsStringEmpty( FPathEx ) )
                        __Global.ReadParamsFromPath( FPathEx, lst ) ;
                    else
                        __Global.ReadParamsFromPath( Path, lst ) ;

                    FUserAgent = __Global.LstReadString( lst, "", FUserAgent ) ;
                    FProxyUrl  = __Global.LstReadString( lst, "", FProxyUrl  ) ;
                    if ( !__Global.IsStringEmpty( FProxyUrl ) &&
                         FProxyUrl[ __Global.StringLast( FProxyUrl ) ] != '?'
                       )
                        FProxyUrl += "" ;

                    // The request timeout defaults to 10000 when not given.
                    iTimeOut = __Global.LstReadInteger( lst, "", 10000 ) ;

                    // Defaults before parameters are read: EPSG 3785, levels 0 to 20, 256 by 256
                    // tiles, and one tile per axis at the first level.
                    epsg        = 3785 ;
                    tiles_order = ""   ;

                    iStartLevel       = 0  ;
                    iStartLevelForced = 0  ;
                    iEndLevel         = 20 ;
                    ptTileSize        = RtlGlobal.Point( 256, 256 ) ;
                    ptTilesCount      = RtlGlobal.Point( 1, 1 ) ;

                    Name    = __Global.LstReadString( lst, "", Name    ) ;
                    Caption = __Global.LstReadString( lst, "", Caption ) ;

                    // Up to four URL templates are read and passed through URLFixed. Empty ones
                    // are dropped later.
                    url1 = __Global.URLFixed( __Global.LstReadString( lst, "", "" ) ) ;
                    url2 = __Global.URLFixed( __Global.LstReadString( lst, "", "" ) ) ;
                    url3 = __Global.URLFixed( __Global.LstReadString( lst, "", "" ) ) ;
                    url4 = __Global.URLFixed( __Global.LstReadString( lst, "", "" ) ) ;

                    param = "" ;
                    value = __Global.LstReadString( lst, param, "" ) ;
                    // The tiling area starts from one of three named presets. Any other value
                    // raises a bad-parameter error.
                    if ( sameText( "", value ) )
                    {
                        // The first preset is the full longitude and latitude range in degrees.
                        extTilesArea.XMin = -180 ;
                        extTilesArea.YMin = -90  ;
                        extTilesArea.XMax =  180 ;
                        extTilesArea.YMax =  90  ;
                    }
                    else if ( sameText( "", value ) )
                    {
                        // The second preset is a square extent of plus and minus
                        // 2.0037508342789244e+07 units about the origin.
                        extTilesArea.XMin = -2.0037508342789244e+07 ;
                        extTilesArea.YMin = -2.0037508342789244e+07 ;
                        extTilesArea.XMax =  2.0037508342789244e+07 ;
                        extTilesArea.YMax =  2.0037508342789244e+07 ;
                    }
                    else if ( sameText( "", value ) )
                    {
                        // The third preset takes its bounds from GisNoWorld.
                        no_world = __Global.GisNoWorld() ;
                        extTilesArea.XMin = no_world.XMin ;
                        extTilesArea.YMin = no_world.YMin ;
                        extTilesArea.XMax = no_world.XMax ;
                        extTilesArea.YMax = no_world.XMax ;
                    }
                    else
                        raiseBadParam( param, value ) ;

                    // Explicit bounds override the preset one by one.
                    extTilesArea.XMin = __Global.LstReadFloat( lst, "", extTilesArea.XMin ) ;
                    extTilesArea.XMax = __Global.LstReadFloat( lst, "", extTilesArea.XMax ) ;
                    extTilesArea.YMin = __Global.LstReadFloat( lst, "", extTilesArea.YMin ) ;
                    extTilesArea.YMax = __Global.LstReadFloat( lst, "", extTilesArea.YMax ) ;

                    // The layer extent defaults to the tiling area, but can be narrower to limit
                    // what is drawn.
                    extLayer.XMin = __Global.LstReadFloat( lst, "", extTilesArea.XMin ) ;
                    extLayer.XMax = __Global.LstReadFloat( lst, "", extTilesArea.XMax ) ;
                    extLayer.YMin = __Global.LstReadFloat( lst, "", extTilesArea.YMin ) ;
                    extLayer.YMax = __Global.LstReadFloat( lst, "", extTilesArea.YMax ) ;

                    // The grid origin defaults to the tiling area's top-left corner, XMin and
                    // YMax.
                    ptTopLeft.X = __Global.LstReadFloat( lst, "", extTilesArea.XMin ) ;
                    ptTopLeft.Y = __Global.LstReadFloat( lst, "", extTilesArea.YMax ) ;

                    // An optional named preset. Each of the two known values sets levels 0 to 17
                    // and 256-pixel tiles, and extends every non-empty URL. Any other non-default
                    // value raises an error.
                    param = "" ;
                    value = __Global.LstReadString( lst, param, "" ) ;
                    if ( !sameText( "", value ) )
                    {
                        if ( sameText( "", value ) )
                        {
                            iStartLevel       = 0   ;
                            iStartLevelForced = 0   ;
                            iEndLevel         = 17  ;
                            ptTileSize.X      = 256 ;
                            ptTileSize.Y      = 256 ;
                            if ( !__Global.IsStringEmpty( url1 ) )
                                url1 += "" ;
                            if ( !__Global.IsStringEmpty( url2 ) )
                                url2 += "" ;
                            if ( !__Global.IsStringEmpty( url3 ) )
                                url3 += "" ;
                            if ( !__Global.IsStringEmpty( url4 ) )
                                url4 += "" ;
                        }
                        else if ( sameText( "", value ) )
                        {
                            // This preset also changes the default for the tiles-order parameter
                            // read below.
                            tiles_order       = ""  ;
                            iStartLevel       = 0   ;
                            iStartLevelForced = 0   ;
                            iEndLevel         = 17  ;
                            ptTileSize.X      = 256 ;
                            ptTileSize.Y      = 256 ;
                            if ( !__Global.IsStringEmpty( url1 ) )
                                url1 += "" ;
                            if ( !__Global.IsStringEmpty( url2 ) )
                                url2 += "" ;
                            if ( !__Global.IsStringEmpty( url3 ) )
                                url3 += "" ;
                            if ( !__Global.IsStringEmpty( url4 ) )
                                url4 += "" ;
                        }
                        else
                            raiseBadParam( param, value ) ;
                    }

                    // Tiles order maps onto iTilesOrder 0 or 1. Its default comes from the preset
                    // above.
                    param = "" ;
                    value = __Global.LstReadString( lst, param, tiles_order ) ;
                    if ( sameText( "", value ) )
                        iTilesOrder = 0 ;
                    else if ( sameText( "", value ) )
                        iTilesOrder = 1 ;
                    else
                        raiseBadParam( param, value ) ;

                    // Only two format values are accepted. The accepted text is kept as the
                    // extension used in URLs.
                    param = "" ;
                    value = __Global.LstReadString( lst, param, "" ) ;
                    if ( sameText( "", value ) )
                        iFormat = 0 ;
                    else if ( sameText( "", value ) )
                        iFormat = 1 ;
                    else
                        raiseBadParam( param, value ) ;
                    sFileExtension = value ;

                    // Explicit numeric parameters override both the built-in defaults and any
                    // preset.
                    iStartLevel       = __Global.LstReadInteger( lst, "", iStartLevel       ) ;
                    iStartLevelForced = __Global.LstReadInteger( lst, "", iStartLevelForced ) ;
                    iEndLevel         = __Global.LstReadInteger( lst, "", iEndLevel         ) ;
                    ptTileSize.X      = __Global.LstReadInteger( lst, "", ptTileSize.X      ) ;
                    ptTileSize.Y      = __Global.LstReadInteger( lst, "", ptTileSize.X      ) ;
                    ptTilesCount.X    = __Global.LstReadInteger( lst, "", 1  ) ;
                    ptTilesCount.Y    = __Global.LstReadInteger( lst, "", 1  ) ;
                    iDpi              = __Global.LstReadInteger( lst, "", 96 ) ;
                    iOffsetLevel      = __Global.LstReadInteger( lst, "", 0  ) ;
                    iOffsetColumn     = __Global.LstReadInteger( lst, "", 0  ) ;
                    iOffsetRow        = __Global.LstReadInteger( lst, "", 0  ) ;

                    // The URL list is rebuilt on every setUp. A layer with no usable template is
                    // rejected.
                    freeField( ref lstUrl ) ;
                    lstUrl = new DRAROVEL_StringList() ;
                    if ( !__Global.IsStringEmpty( url1 ) )
                        lstUrl.Add( url1 ) ;
                    if ( !__Global.IsStringEmpty( url2 ) )
                        lstUrl.Add( url2 ) ;
                    if ( !__Global.IsStringEmpty( url3 ) )
                        lstUrl.Add( url3 ) ;
                    if ( !__Global.IsStringEmpty( url4 ) )
                        lstUrl.Add( url4 ) ;
                    if ( lstUrl.Count < 1 )
                        raiseBadParam( "", "" ) ;

                    // The full-resolution bitmap size is tile size times 2 to the power iEndLevel,
                    // capped at Int32.MaxValue. Example: 256 at level 20 is 268,435,456, while at
                    // level 23 it would exceed the cap.
                    FBitWidth  = (int)RtlGlobal.Min( (long)Int32.MaxValue,
                                                     RtlGlobal.Round( ptTileSize.X * RtlGlobal.Power( 2.0, iEndLevel ) )
                                                   ) ;
                    FBitHeight = (int)RtlGlobal.Min( (long)Int32.MaxValue,
                                                     RtlGlobal.Round( ptTileSize.Y * RtlGlobal.Power( 2.0, iEndLevel ) )
                                                   ) ;

                    // Called after FBitWidth and FBitHeight are set, so the base setup sees the
                    // final bitmap size.
                    base.setUp() ;

                    specialImport = true ;

                    // The coordinate system comes from the EPSG parameter, 3785 by default. The
                    // layer extent is then assigned and its projected form recalculated.
                    CS = DRAROVEL_CSFactory.ByEPSG( __Global.LstReadInteger( lst, "", epsg ) ) ;
                    Extent = extLayer ;
                    RecalcProjectedExtent() ;

                    FFileInfo = "" ;
                    value = __Global.LstReadString( lst, "", "" ) ;
                    if ( !__Global.IsStringEmpty( value ) )
                        FFileInfo = FFileInfo + "" + "" + value ;
                    value = __Global.LstReadString( lst, "", "" ) ;
                    if ( !__Global.IsStringEmpty( value ) )
                        FFileInfo = FFileInfo + "" + "" + value ;
                    FFileCopyright = value ;

                    // A subclass may fill lstLod here. Any non-empty list skips both automatic
                    // builders below.
                    customLod() ;

                    if ( lstLod.Count == 0 )
                    {
                        // Explicit per-level resolutions, at most 100. Reading stops at the first
                        // level whose resolution is missing or zero.
                        for ( i = 0; i <= 99; i++ )
                        {
                            lod = new DRAROVEL_LayerWebTileLod() ;
                            lod.Id = RtlGlobal.IntToStr( i ) ;
                            lod.Resolution = __Global.LstReadFloat( lst,
                                                                    RtlGlobal.Format( "", new object[] { i } ),
                                                                    0
                                                                  ) ;
                            if ( lod.Resolution == 0 )
                                break ;
                            lod.TopLeft.X  = ptTopLeft.X  ;
                            lod.TopLeft.Y  = ptTopLeft.Y  ;
                            lod.TileSize.X = ptTileSize.X ;
                            lod.TileSize.Y = ptTileSize.Y ;
                            // The tile range is the distance from the origin to the far edge,
                            // divided by the ground size of a tile. Example: 20000 units at
                            // resolution 10 with 256-pixel tiles gives trunc(7.8) = 7.
                            lod.TilesRange = RtlGlobal.Rect(
                                               0, 0,
                                               (int)RtlGlobal.Trunc( RtlGlobal.Abs( extTilesArea.XMax - lod.TopLeft.X ) /
                                                                     lod.Resolution / lod.TileSize.X
                                                                   ),
                                               (int)RtlGlobal.Trunc( RtlGlobal.Abs( extTilesArea.YMin - lod.TopLeft.Y ) /
                                                                     lod.Resolution / lod.TileSize.Y
                                                                   )
                                             ) ;
                            lstLod.Add( lod ) ;
                        }
                    }

                    // Power-of-two pyramid, built only when no resolutions were given and both
                    // tile counts are positive.
                    if ( lstLod.Count == 0 && ptTilesCount.X > 0 && ptTilesCount.Y > 0 )
                    {
                        for ( i = iStartLevel; i <= iEndLevel; i++ )
                        {
                            // Stops at the first level failing this bound and lowers iEndLevel to
                            // the level before it.
                            if ( ( i * ptTilesCount.X - 1 > 31 ) || ( i * ptTilesCount.Y - 1 > 31 ) )
                            {
                                iEndLevel = i - 1 ;
                                break ;
                            }
                            lod = new DRAROVEL_LayerWebTileLod() ;
                            lod.Id = RtlGlobal.IntToStr( i ) ;
                            lod.TopLeft.X  = extTilesArea.XMin ;
                            lod.TopLeft.Y  = extTilesArea.YMax ;
                            lod.TileSize.X = ptTileSize.X ;
                            lod.TileSize.Y = ptTileSize.Y ;
                            // Level i has 2 to the power i times the base count of tiles per axis.
                            // Resolution divides the area width by the total pixel width. Example:
                            // 360 units, 256 pixels, level 1 and count 1 give 2 columns and 360 /
                            // 512 = 0.703125.
                            lod.TilesRange = RtlGlobal.Rect( 0, 0,
                                                             ( 1 << i ) * ptTilesCount.X - 1,
                                                             ( 1 << i ) * ptTilesCount.Y - 1
                                                           ) ;
                            lod.Resolution = ( extTilesArea.XMax - extTilesArea.XMin ) /
                                             ( 1.0 * lod.TileSize.X *
                                               ( lod.TilesRange.Right - lod.TilesRange.Left + 1 )
                                             ) ;
                            lstLod.Add( lod ) ;
                        }
                    }
                }
                finally
                {
                    freeField( ref lst ) ;
                }
            }
            catch ( Exception e )
            {
                // The error names the layer by path if the file exists, else by name, caption, or
                // finally class name.
                if ( RtlGlobal.FileExists( Path ) )
                    value = Path ;
                else if ( !__Global.IsStringEmpty( Name ) )
                    value = Name ;
                else if ( !__Global.IsStringEmpty( Caption ) )
                    value = Caption ;
                else
                    value = __Global.GetClassName( this ) ;

                throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_LAYERBADFORMAT ),
                                          value, 0, e
                                        ) ;
            }
        }

        /// <inheritdoc/>
        public override bool Draw(
            )
        {
            int     level ;
            bool    res = false ;
            T_cache cache ;

            // The cache is created on first use and pointed back at this layer, since it reads its
            // tiles and settings through that reference.
            if ( oCache == null )
                oCache = new T_cache() ;
            cache = oCache as T_cache ;
            cache.oLayer = this ;

            // Incremental paint only queues the tiles and starts the cache at that level. It
            // returns false without waiting.
            if ( Viewer.InIncrementalPaint )
            {
                level = prepareTiles() ;
                cache.Run( level ) ;
                return res ;
            }

            // A full draw first repaints the last drawn level as a backdrop. It then queues the
            // current view, retries, and loops until the cache reports the current level is done.
            cache.Reset() ;
            while ( cache.Draw( iLastLevel ) )
                Viewer.HourglassShake() ;

            level = prepareTiles() ;
            cache.Retry() ;
            while ( cache.Draw( level ) )
                Viewer.HourglassShake() ;

            // Remembered so the next full draw can start from this level.
            iLastLevel = level ;
            res = true ;
            return res ;
        }

        /// <inheritdoc/>
        public override void Paint(
            )
        {
            DRAROVEL_PaintLayerEventArgs args ;

            // Nothing is painted at zero zoom.
            if ( Viewer.Zoom == 0 )
                return ;

            // An attached paint handler replaces Draw entirely, and its event arguments are freed
            // even if the handler throws.
            if ( FOnPaintLayer != null )
            {
                args = new DRAROVEL_PaintLayerEventArgs( this ) ;
                try
                {
                    FOnPaintLayer( Viewer, args ) ;
                }
                finally
                {
                    freeField( ref args ) ;
                }
            }
            else
                Draw() ;
        }

        /// <inheritdoc cref="DRAROVEL_LayerAbstract.GetBitmapInternal"/>
        public override bool GetBitmapInternal(
                                         DRAROVEL_Extent _extent ,
                                         Bitmap      _bitmap
             )
        {
            int     level ;
            T_cache cache ;

            if ( oCache == null )
                oCache = new T_cache() ;
            cache = oCache as T_cache ;
            cache.oLayer = this ;

            // Tiles are chosen for the viewer's current view, not for _extent. The cache then
            // renders into _bitmap until it reports completion, and the result is always true.
            level = prepareTiles() ;
            cache.Reset() ;
            while ( cache.GetBitmapInternal( _extent, _bitmap, level ) )
                Viewer.HourglassShake() ;

            return true ;
        }

        /// <inheritdoc/>
        public override Boolean PreRecognize(
                                       String     _path   ,
                                       ref String _newPath
                          )
        {
            // Both the base check and the path parameter test must pass.
            return base.PreRecognize( _path, ref _newPath ) &&
                   __Global.GetParamFromPath( _path, "" ) == "" ;
        }

        /// <inheritdoc/>
        public override Boolean Locate(
                                 DRAROVEL_Point         _ptg          ,
                                 ref DRAROVEL_RGBTriple _rgbMapped    ,
                                 ref double[]       _nativesVals  ,
                                 ref Boolean        _transparency
                    )
        {
            int     level ;
            T_cache cache ;

            if ( oCache == null )
                oCache = new T_cache() ;
            cache = oCache as T_cache ;
            cache.oLayer = this ;

            // The level comes from the viewer's current view rather than from _ptg, so the point
            // is looked up among the tiles queued for that view.
            level = cache.oLayer.prepareTiles() ;
            return cache.Locate( _ptg, ref _rgbMapped, ref _nativesVals, ref _transparency, level ) ;
        }

        /// <summary>
		/// User Agent for web requests. If empty, .NET Framework style
		/// user-agent will be used.
		/// </summary>
        public String UserAgent
        {
            get { return FUserAgent ; }
            set { FUserAgent = value ; }
        }

        /// <summary>
		/// Proxy string. If FProxyUrl specified, all requests
		/// are redirected to this URL instead original URL.
		/// String may contain a set of parameters, is required
		/// to use not-destructive URL.
		/// </summary>
        public String ProxyUrl
        {
            get { return FProxyUrl ; }
            set { FProxyUrl = value ; }
        }

		/// <summary>
		/// Log link to the web-server. Can be used to
		/// track what requests are created.
		/// </summary>
        public event TGetStrProc UrlLog
        {
            // Handlers are kept in FOnUrlLog. The event exposes only adding and removing them.
            add { FOnUrlLog += value; }
            remove { FOnUrlLog -= value; }
        }

        /// <inheritdoc/>
        public override DRAROVEL_LayerAbstract.MetaClass GetMetaClass()
        {
            // Returns the shared metaclass instance rather than a new one.
            return DRAROVEL_LayerWebTiles.MetaClass.fInstance ;
        }

        #region PrivateMethods
        /// <summary>
        /// Raises a bad-parameter error whose text is the parameter name and value joined by a
        /// colon.
        /// </summary>
        private void raiseBadParam( String _pardes, String _value )
        {
            throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_BADPARAM ),
                                      _pardes +
                                      ":" +
                                      _value,
                                      0
                                    ) ;
        }

        private bool sameText( String _a,
                               String _b
                             )
        {
            // The arguments are passed to CompareText in reverse order, which has no effect on
            // this case-insensitive equality test.
            return RtlGlobal.CompareText( _b, _a ) == 0 ;
        }

        private String tileIndexToQuadKey( int _numZooms, int _x, int _y )
        {
            int    i       ;
            int    xtile   ;
            int    ytile   ;
            char   digit   ;
            String tileNum ;

            tileNum = "" ;
            // Emits one digit per zoom, from the coarsest bit to the finest. Y is flipped to 2^n -
            // 1 - y, then an odd x adds 1 and an odd y adds 2. Example: n = 2, x = 2, y = 1 gives
            // flipped y 2. Step 1 sees x 1 and y 1, giving '3'; step 2 sees x 2 and y 2, giving
            // '0'; so the result is "30". Zero zooms give an empty string.
            for ( i = 1; i <= _numZooms; i++ )
            {
                xtile = RtlGlobal.Floor( _x / RtlGlobal.Power( 2.0, _numZooms - i ) ) ;
                ytile = RtlGlobal.Floor( ( RtlGlobal.Power( 2.0, _numZooms ) - 1 - _y ) /
                                         RtlGlobal.Power( 2.0, _numZooms - i )
                                       ) ;
                if ( xtile % 2 == 0 )
                {
                    if ( ytile % 2 == 0 )
                        digit = '0' ;
                    else
                        digit = '2' ;
                }
                else
                {
                    if ( ytile % 2 == 0 )
                        digit = '1' ;
                    else
                        digit = '3' ;
                }
                tileNum += digit ;
            }

            return tileNum ;
        }
        #endregion PrivateMethods

        /// <summary>
        /// Metaclass of the layer.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto,
                                                     CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        public class MetaClass : DRAROVEL_LayerPixel.MetaClass
        {
            /// <summary>
            /// Single shared metaclass, returned by both Instance and GetMetaClass.
            /// </summary>
            internal static readonly DRAROVEL_LayerWebTiles.MetaClass fInstance =
              new DRAROVEL_LayerWebTiles.MetaClass() ;

            public MetaClass()
            {
            }

            public static DRAROVEL_LayerWebTiles.MetaClass Instance
            {
                get { return fInstance ; }
            }

            public override Type ActualType
            {
                get { return typeof( DRAROVEL_LayerWebTiles ) ; }
            }

            /// <summary>
            /// Creates a new, unconfigured layer. setUp must still run before it can draw.
            /// </summary>
            public override object @new()
            {
                return new DRAROVEL_LayerWebTiles() ;
            }
        }
    }
}
