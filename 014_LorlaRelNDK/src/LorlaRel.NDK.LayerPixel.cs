namespace LorlaRel.NDK {
  using System;
  using System.Runtime.InteropServices;
  using System.Xml.Serialization;
  using LorlaRel.RTL;

  #region DRAROVEL_LayerPixel

  /// <summary>
  /// All images (e.g. aerial photos, satellite images, scanned maps,
  /// TIFF and JPEG files, etc). Accepts georeferenced files in
  /// TIFF (with or without ECW or MrSID encoding), JPEG (with JP2),
  /// BMP, PNG.
  /// </summary>
  [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
  public partial class DRAROVEL_LayerPixel : DRAROVEL_LayerAbstract {

    #region private

      internal int    imageType             = 0;
      internal bool   makeGrayMap           = false;
      internal bool   makeRGBMap            = false;
      internal bool   makeRedMap            = false;
      internal bool   makeGreenMap          = false;
      internal bool   makeBlueMap           = false;
      internal bool   isHistogram           = false;
      internal bool   isBasicHistogram      = false;
      internal bool   isInverted            = false;
      internal bool   extraGridTransparent  = false;
      internal TRGBQuad[] paletteCpy;
      internal TRGBQuad[] palette2ndCpy;
      internal int[] hisRed;
      internal int[] hisGreen;
      internal int[] hisBlue;
      internal int[] hisGray;
      internal TRGBTriple[] corRGB;
      internal TRGBTriple[] mapRGB;
      internal TRGBTriple[] corFullRGB;
      internal TRGBTriple[] isCorFullRGB;
      internal TRGBTriple[] mapGray2RGB;
      protected bool makeFullRGBMap         = false;
      protected bool makeSomeCorrection     = false;
      protected internal DRAROVEL_Extent   baseProjectedExtent; // for BestViewingPlane
      protected internal int     baseCellWidth;
      protected internal int     baseCellHeight;
      protected internal int     scaledWidth;
      protected internal int     scaledHeight;
      protected System.Drawing.Bitmap
                      impBmp                = null;
      protected byte[]   impAlpha           = null;     // the src alpha array
      protected byte[]   workAlpha          = null;     // the dst alpha array

      protected internal bool wasTransform    = false;
      protected internal bool activeTransform = false;
      protected internal int rowsNr         = 0;
      protected internal bool isFromNet        = false;
      protected internal bool isProgressiveView= false;
      protected internal bool noBigImgMinMax   = false;
      protected internal System.Drawing.Rectangle
                    workDestRect;                       // coordinates of temporary storage recangle
      protected internal System.Drawing.Rectangle
                    workSrcRect;                        // coordinates of temporary storage recangle
      protected internal System.Drawing.Rectangle
                    partSrcRect;                        // coordinates of temporary storage recangle
      protected internal bool specialImport    = false;          // if true it means the layer imports images
                                                   // and not the pixels
      protected internal bool useCallBack      = false;

      protected internal bool isEffectivePartialTransparent = false;
      protected internal bool isPartialTransparent = false;
      protected internal bool defaultPartialTransparent = false;
      protected internal byte[]   alphaBuffer;
      protected internal byte[]   lineAlphaBuffer;
      DRAROVEL_Extent savedExtent;
      DRAROVEL_Extent workImageExtent;

    protected double           sizeShadow        = 0.0;
    protected bool             isShadow          = false;
    protected float[][]        impGrid           = null;
    protected DRAROVEL_PrevShadow  prevShadow        = new DRAROVEL_PrevShadow();

    #endregion

    #region internal

    protected internal byte[]     testMask;
    protected internal bool       isColorMapping         = false;

    protected internal    DRAROVEL_AltitudeZone[] altitudeZones;

    protected internal int        colorNoData;
    protected internal TRGBQuad   internalTransparentColor;
    protected internal float[]      gridValBuf;
    protected internal int[]        bandsMap;
    protected internal int          iRedBand   = -1;                 // which band is to be used as red
    protected internal int          iGreenBand = -1;                 // which band is to be used as green
    protected internal int          iBlueBand  = -1;                 // which band is to be used as blue
    protected internal int          iAlphaBand = -1;                 // which band is to be used as alpha
    protected internal int          iGridBand  = -1;                 // which band is to be used as grid

    #endregion

    #region protected

    protected        string  FPathTAB                   = string.Empty;  // path to TAB file if any
    protected        int     FBitWidth                  = 0;
    protected        int     FBitHeight                 = 0;
    protected        int     FCellWidth                 = 0;
    protected        int     FCellHeight                = 0;
    protected        int     FBandsCount                = 0;
    protected        bool    FExtraFill                 = false;        // if True, layer will fill a little more space
                                                              // than limited by its extent. Not only wasted area
                                                              // but few, quite arbitrary, > 0 pixels. Set for cursor
                                                              // related layers, to keep cursors alive
    protected        int     FPagesCount;
    protected        int     FCurrentPage               = 0;
    protected        bool    FIsGridImage               = false;        // is grid image
    protected        bool    FIsNativeGridImage         = false;        // is native grud image
    protected        float   FMinZ                      = 0;
    protected        float   FMaxZ                      = 0;
    protected        int     FGridBand;                                 // locate Z values band
    protected        float   FNoDataValue               = 0;
    protected        DRAROVEL_PixelFileInfo
                             FPixelFileInfo             = null;
    protected        int     FMemoryThreshold;                          // loads file in memory if smaller then threshold
    protected        DRAROVEL_ShapePolygon
                             FCuttingPolygon            = null;           // polygon used to cut picture an prevent
                                                              // drawing outside of it
    protected        bool    FAntialias                = false;
    #endregion

    #region intenral

    protected internal double           extZoom;                        // > 1 global zoom factor for image extents
    protected internal double           extZoomX;
    protected internal double           extZoomY;
    protected internal bool             isGrayScaleImage  = false;
    protected internal bool             is48BitsPerPixel  = false;
    protected internal int              colorsNo;
    protected internal DRAROVEL_BaseStream  fileStream;
    protected internal TBitmapFileHeader
                              fileHeader;
    protected internal TBitmapInfo      bitmapInfo;
    protected internal int              bitsOffset;

    protected internal double           scaleX;
    protected internal double           scaleY;
    protected internal double           yRotDivSc;
    protected internal double           xRotDivSc;
    protected internal double           cntrRotX;
    protected internal double           cntrRotFactX;
    protected internal double           cntrRotY;
    protected internal double           cntrRotFactY;
    protected internal double           ScaleXRotationTerm;
    protected internal double           ScaleYRotationTerm;
    protected internal int              scaleXFactor = 1;
    protected internal int              scaleYFactor = 1;
    protected internal bool             baseRotation = false;

    protected internal long    imageSize;
    protected internal int     realBitCount;
    protected internal int     realLineWidth;
    protected internal int     intBitCount;
    protected internal int     intLineWidth;

    protected internal bool    makeTransparent = false;
    protected internal long[]  redTransp;
    protected internal long[]  greenTransp;
    protected internal long[]  blueTransp;

    protected internal int[]   bandsIdxMapArray;
    protected internal int[]   bandsIdxReMapArray;
    protected internal float[][] gridCol;

    protected internal T_GetLineFunc getLineFunc;


    #endregion


    /// <summary>
    /// Prepare a value of shadowing.
    /// </summary>
    /// <param name="_extent">current extent</param>
    /// <param name="_width">current width</param>
    protected void prepareShadow( DRAROVEL_Extent _extent, int _width ) {
      // Narrow layers (projected width under 360) scale scaleX by 40000000/360 ≈ 111111.1 and by
      // the ratio of viewer units per pixel to layer units per pixel. Example: viewer 1.0 wide
      // over 500 px (0.002), layer 2.0 wide over 1000 px (0.002); the ratio is 1, so sizeShadow =
      // scaleX * 111111.1. Wider layers use the viewer's units per pixel alone.
      if( AliasResources.KeyVerifier.Check( 2896 ) ) {
      }
      else if( FProjectedExtent.XMax - FProjectedExtent.XMin < 360.0 )
        sizeShadow = scaleX * 40000000 / 360 * ( ( ( _extent.XMax - _extent.XMin ) / _width )
                    / ( ( FProjectedExtent.XMax - FProjectedExtent.XMin ) / BitWidth ) );
      else
        sizeShadow = ( _extent.XMax - _extent.XMin ) / _width;
    }

    /// <summary>
    /// Reset shadowing.
    /// </summary>
    /// <param name="_shadow">if shadowing</param>
    protected void resetShadow( bool _shadow ) {
      resetShadow( _shadow, -1 );
    }

    /// <summary>
    /// Reset shadowing.
    /// </summary>
    /// <param name="_shadow">if shadowing</param>
    /// <param name="_line">current line</param>
    protected void resetShadow( bool _shadow, int _line ) {
      // prevShadow must already exist, since both branches write to it. When gridCol is set and
      // _line is -1, prevShadow keeps its old values.
      if( AliasResources.KeyVerifier.Check( 2900 ) ) {
      }
      else {
        if( gridCol != null ) {
          if( _line != -1 ) {
            prevShadow.value = gridCol[_line][0];
            prevShadow.delta = gridCol[_line][1];
          }
        }
        else {
          prevShadow.value = FNoDataValue;
          prevShadow.delta = FNoDataValue;
        }
        isShadow = _shadow;

        // Shadowing stays on only while the viewer does a full paint.
        if( Viewer != null )
          isShadow = isShadow && Viewer.FullPaint;
      }
    }

    /// <summary>
    /// Check if some coordinates transformation will be needed: between layer CS and viewer CS
    /// and between projected coordinates and unprojected (geographics). Must be called after layer
    /// is added to viewer.
    /// </summary>
    /// <returns>
    /// if transformation is to be done
    /// </returns>
    protected internal bool transformNeed(
    )
    {
      // The final result is true whenever baseRotation, a cutting polygon or activeTransform is
      // set, even with no viewer and whatever the CS checks say.
      bool retValue = false;
      DRAROVEL_Point pt;
      T_TransClass tr;

      if( AliasResources.KeyVerifier.Check( 2904 ) ) {
      }
      else {
        if( Viewer != null ) {
          // An EPSG of zero or below on either side counts as "no reprojection". Only two known,
          // different codes ask for one.
          retValue  = ( CS.EPSG > 0 ) &&
                    ( Viewer.CS.EPSG > 0 ) &&
                    !( CS.EPSG == Viewer.CS.EPSG );
          // if viewer rotation is on then we have to recalc all points of image
          retValue |= ( Viewer.RotationAngle != 0 );

          // check projection with real polygon
          if( retValue &&
              ( Math.Abs( FProjectedExtent.XMin  - FExtent.XMin ) < Math.Abs( scaleX ) ) &&
              ( Math.Abs( FProjectedExtent.XMax  - FExtent.XMax ) < Math.Abs( scaleX ) ) &&
              ( Math.Abs( FProjectedExtent.YMin  - FExtent.YMin ) < Math.Abs( scaleY ) ) &&
              ( Math.Abs( FProjectedExtent.YMax  - FExtent.YMax ) < Math.Abs( scaleY ) )
            ) {
            // The extents match to within one pixel, so the reprojection may be an identity. A
            // point is moved off centre by a tenth of the shorter side, then projected. Example:
            // extent 1000 x 500 gives an offset of 50 on both axes. If the projected point moves
            // less than a tenth of a pixel, no transform is needed.
            pt = __Global.GisCenterPoint( FExtent );
            pt.X += LorlaRel.RTL.__Global.Min( Extent.XMax - Extent.XMin, Extent.YMax - Extent.YMin ) / 10;
            pt.Y += LorlaRel.RTL.__Global.Min( Extent.XMax - Extent.XMin, Extent.YMax - Extent.YMin ) / 10;
            tr = new T_TransClass( this );
            DRAROVEL_Point pt2 = tr.projected( pt );
            if(
                ( Math.Abs( pt2.X - pt.X ) < Math.Abs( scaleX / 10 ) ) &&
                ( Math.Abs( pt2.Y - pt.Y ) < Math.Abs( scaleY / 10 ) )
            ) {
              retValue = false;
            }

            // FreeObject takes its argument by ref object, so the reference goes through obj and
            // is cast back.
            object obj = tr;
            __Global.FreeObject( ref obj );
            tr = ( T_TransClass )obj;

          }
        }
        else {
          retValue = false;
        }
      }

      // check if poly transformation requested then:
      return retValue || baseRotation || ( CuttingPolygon != null ) || activeTransform;
    }


    /// <summary>
    /// Check if projection needs to be checked
    /// </summary>
    /// <returns>
    /// if transformation is to be done
    /// </returns>
    protected internal bool projectionNeed(
      )
    {
      // Same EPSG rule as transformNeed, but with no rotation check and no identity probe.
      if( Viewer != null )
        return ( CS.EPSG > 0 ) &&
                  ( Viewer.CS.EPSG > 0 ) &&
                  !( CS.EPSG == Viewer.CS.EPSG );
      else
        return false;
    }

    /// <summary>
    /// Check if rotation needs to be checked
    /// </summary>
    /// <returns>
    /// if transformation is to be done
    /// </returns>
    protected internal bool rotationNeed(
      )
    {
      if( Viewer != null )
        return Viewer.RotationAngle != 0;
      else
        return false;
    }

    /// <summary>
    /// Transorm screen point with respect
    /// to viewer rotation to unrotated point.
    /// </summary>
    /// <param name="_pt">screen's point</param>
    /// <returns>projected layer's coordinates</returns>
    protected internal DRAROVEL_Point basePointRot(
      DRAROVEL_Point _pt
      )
    {
      DRAROVEL_Point pt;

      // Affine map from screen to unrotated layer coordinates. With both rotation terms zero and
      // both factors 1, it only adds cntrRotFactX and cntrRotFactY.
      pt.X = (scaleXFactor * _pt.X + cntrRotFactX + xRotDivSc * ( _pt.Y - cntrRotY ) );
      pt.Y = (scaleYFactor * _pt.Y + cntrRotFactY + yRotDivSc * ( _pt.X - cntrRotX ) );

      return pt;
    }

    /// <summary>
    /// Transorm screen point with respect
    /// to viewer rotation to rotated point.
    /// </summary>
    /// <param name="_pt">screen's point</param>
    /// <returns>projected layer's coordinates</returns>
    protected internal DRAROVEL_Point basePointUnRot(
      DRAROVEL_Point _pt
      )
    {
      DRAROVEL_Point pt;

      // Inverse of basePointRot. ScaleXRotationTerm and ScaleYRotationTerm must be non-zero, or
      // the result is infinite or NaN. The Y line uses the input X, not the freshly computed pt.X.
      pt.X = ( _pt.X - cntrRotFactX - xRotDivSc * ( scaleYFactor * (_pt.Y - cntrRotFactY + yRotDivSc * cntrRotX ) - cntrRotY ) ) / ScaleXRotationTerm;
      pt.Y = ( _pt.Y - cntrRotFactY - yRotDivSc * ( scaleXFactor * (_pt.X - cntrRotFactX + xRotDivSc * cntrRotY ) - cntrRotX ) ) / ScaleYRotationTerm;

      return pt;
    }


    /// <summary>
    /// Transorm screen extent with respect to viewer's rotation to unrotated extent.
    /// </summary>
    /// <param name="_ext">screen extent</param>
    /// <returns>layer's extent</returns>
    protected internal DRAROVEL_Extent baseRotatedExtent(
      DRAROVEL_Extent _ext
      )
    {
      DRAROVEL_Point  ptLT = default( DRAROVEL_Point );
      DRAROVEL_Point  ptLB = default( DRAROVEL_Point );
      DRAROVEL_Point  ptRB = default( DRAROVEL_Point );
      DRAROVEL_Point  ptRT = default( DRAROVEL_Point );
      DRAROVEL_Extent ext  = default( DRAROVEL_Extent );

      if( AliasResources.KeyVerifier.Check( 2908 ) ) {
      }
      else {
        // All four corners are mapped, and the bounding box of the results is taken. Under
        // rotation any corner can become the extreme one, so the result can be larger than the
        // input.
        ptLT = basePointRot( __Global.GisPoint( _ext.XMin, _ext.YMin ) );
        ptLB = basePointRot( __Global.GisPoint( _ext.XMin, _ext.YMax ) );
        ptRB = basePointRot( __Global.GisPoint( _ext.XMax, _ext.YMax ) );
        ptRT = basePointRot( __Global.GisPoint( _ext.XMax, _ext.YMin ) );
        ext.XMin = LorlaRel.RTL.__Global.Min( LorlaRel.RTL.__Global.Min( LorlaRel.RTL.__Global.Min( ptLT.X, ptLB.X ), ptRB.X ), ptRT.X );
      }
        ext.YMin = LorlaRel.RTL.__Global.Min( LorlaRel.RTL.__Global.Min( LorlaRel.RTL.__Global.Min( ptLT.Y, ptLB.Y ), ptRB.Y ), ptRT.Y );
        ext.XMax = LorlaRel.RTL.__Global.Max( LorlaRel.RTL.__Global.Max( LorlaRel.RTL.__Global.Max( ptLT.X, ptLB.X ), ptRB.X ), ptRT.X );
        ext.YMax = LorlaRel.RTL.__Global.Max( LorlaRel.RTL.__Global.Max( LorlaRel.RTL.__Global.Max( ptLT.Y, ptLB.Y ), ptRB.Y ), ptRT.Y );

        return ext;
    }

    /// <summary>
    /// Transorm screen extent with respect to viewer's rotation to rotated extent.
    /// </summary>
    /// <param name="_ext">screen coordinates</param>
    /// <returns>layer's extent</returns>
    protected internal DRAROVEL_Extent baseUnrotatedExtent(
      DRAROVEL_Extent _ext
      )
    {
      DRAROVEL_Point ptLT = default( DRAROVEL_Point );
      DRAROVEL_Point ptLB = default( DRAROVEL_Point );
      DRAROVEL_Point ptRB = default( DRAROVEL_Point );
      DRAROVEL_Point ptRT = default( DRAROVEL_Point );
      DRAROVEL_Extent ext = default( DRAROVEL_Extent );

      if( AliasResources.KeyVerifier.Check( 2912 ) ) {
      }
        else {
      // Same corner-and-bounding-box rule as baseRotatedExtent, using the inverse point map.
      ptLT = basePointUnRot( __Global.GisPoint( _ext.XMin, _ext.YMin ) );
      ptLB = basePointUnRot( __Global.GisPoint( _ext.XMin, _ext.YMax ) );
      ptRB = basePointUnRot( __Global.GisPoint( _ext.XMax, _ext.YMax ) );
      ptRT = basePointUnRot( __Global.GisPoint( _ext.XMax, _ext.YMin ) );
      ext.XMin = LorlaRel.RTL.__Global.Min( LorlaRel.RTL.__Global.Min( LorlaRel.RTL.__Global.Min( ptLT.X, ptLB.X ), ptRB.X ), ptRT.X );
        }
      ext.YMin = LorlaRel.RTL.__Global.Min( LorlaRel.RTL.__Global.Min( LorlaRel.RTL.__Global.Min( ptLT.Y, ptLB.Y ), ptRB.Y ), ptRT.Y );
      ext.XMax = LorlaRel.RTL.__Global.Max( LorlaRel.RTL.__Global.Max( LorlaRel.RTL.__Global.Max( ptLT.X, ptLB.X ), ptRB.X ), ptRT.X );
      ext.YMax = LorlaRel.RTL.__Global.Max( LorlaRel.RTL.__Global.Max( LorlaRel.RTL.__Global.Max( ptLT.Y, ptLB.Y ), ptRB.Y ), ptRT.Y );

      return ext;
    }

    /// <summary>
    /// Check pixel values.
    /// </summary>
    /// <param name="_sl">DRAROVEL_LayerPixel object</param>
    protected internal void check_set_histogram( DRAROVEL_LayerPixel _sl ) {
      if( AliasResources.KeyVerifier.Check( 2916 ) ) {

      int i;
      DRAROVEL_LayerPixel src, dst;

      // When exactly one of the two layers holds a basic histogram, its four 256-bin arrays go to
      // the other layer, which is then marked as basic too. Every histogram array on both layers
      // must have at least 256 entries.
      if( isBasicHistogram != _sl.isBasicHistogram ) {
        if( _sl.isBasicHistogram ) {
          src = _sl;
          dst = this;
        }
        else {
          src = this;
          dst = _sl;
        }

        for( i = 0 ; i <= 255 ; i++ )
          dst.hisRed[i] = src.hisRed[i];

        for( i = 0 ; i <= 255 ; i++ )
          dst.hisGreen[i] = src.hisGreen[i];

        for( i = 0 ; i <= 255 ; i++ )
          dst.hisBlue[i] = src.hisBlue[i];

        for( i = 0 ; i <= 255 ; i++ )
          dst.hisGray[i] = src.hisGray[i];

        dst.isBasicHistogram = true;
      }
      else {
        // When both are basic, this layer's bins overwrite those of _sl. When neither is, nothing
        // is copied.
        if( isBasicHistogram ) {
          for( i = 0 ; i <= 255 ; i++ )
            _sl.hisRed[i] = hisRed[i];

          for( i = 0 ; i <= 255 ; i++ )
            _sl.hisGreen[i] = hisGreen[i];

          for( i = 0 ; i <= 255 ; i++ )
            _sl.hisBlue[i] = hisBlue[i];

          for( i = 0 ; i <= 255 ; i++ )
            _sl.hisGray[i] = hisGray[i];
        }
      }
    }
    }
    #region getParams

    /// <summary>
    /// Get Params internal value (get function).
    /// </summary>
    /// <returns>
    /// Value for rurrent params.
    /// </returns>
    protected virtual DRAROVEL_ParamsSectionPixel getParams() {
      // Null when the base Params section is not a DRAROVEL_ParamsSectionPixel.
      var result = base.Params as DRAROVEL_ParamsSectionPixel;
      return result;
    }

    #endregion

    #region setParams

    /// <summary>
    /// Set Params internal value (set function).
    /// </summary>
    /// <param name="_value">
    /// New value for params.
    /// </param>
    protected virtual void setParams(
       DRAROVEL_ParamsSectionPixel _value
    )
    {
      base.Params = _value as DRAROVEL_ParamsSection ;
    }

    #endregion

    #region setBitWidth

    /// <summary>
    /// Set BitWidth internal value (set function).
    /// </summary>
    /// <param name="_value">
    /// New value for BitWidth.
    /// </param>
    protected void setBitWidth( int _value ) {

      if( AliasResources.KeyVerifier.Check( 2920 ) ) {

      // Negative widths are ignored and leave every field unchanged.
      if( _value < 0 )
        return;

      FBitWidth = _value;

      // Grid images are reallocated as FBitHeight rows of FBitWidth cells, each set to -99999.
      // Other images get their bitmap only once, from the current FBitHeight; later size changes
      // leave it as is, and System.Drawing.Bitmap rejects a zero width or height.
      if( FIsGridImage ) {
        LorlaRel.RTL.SystemUnit.SetLength<float>( ref impGrid, FBitHeight, FBitWidth );
        {
          if(
              ( FBitHeight != 0 ) &&
              ( FBitWidth != 0 )
          ) {
            int j;
            for( int i = 0; i <= FBitHeight - 1; i++ )
              for( j = 0; j <= FBitWidth - 1; j++ )
                impGrid[i][j] = -99999f;
          }
        }
      }
      else
        if ( ( impBmp == null ) && ( FBitHeight != 0 ) )
          impBmp       = new System.Drawing.Bitmap( _value, FBitHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb );
    }
    }
    #endregion

    #region setBitHeight

    /// <summary>
    /// Set BitHeight internal value (set function).
    /// </summary>
    /// <param name="_value">
    /// New value for BitHeight.
    /// </param>
    protected void setBitHeight( int _value ) {

      if( AliasResources.KeyVerifier.Check( 2924 ) ) {

      // Negative heights are ignored, as in setBitWidth.
      if( _value < 0 )
        return;

      FBitHeight = _value;

      // Same reallocation and -99999 fill as setBitWidth, with the bitmap built once from the
      // current FBitWidth.
      if( FIsGridImage ) {
        LorlaRel.RTL.SystemUnit.SetLength<float>( ref impGrid, FBitHeight, FBitWidth );
        {
          if (
              ( FBitHeight != 0 ) &&
              ( FBitWidth != 0 )
          )
          {
            int j;
            for (int i = 0; i <= FBitHeight - 1; i++)
              for (j = 0; j <= FBitWidth - 1; j++)
              {
                impGrid[i][j] = -99999f;
              }
          }
        }
      }
      else
        if ( impBmp == null )
          impBmp       = new System.Drawing.Bitmap( FBitWidth, _value, System.Drawing.Imaging.PixelFormat.Format24bppRgb );
    }
    }
    #endregion


    #region setGridImage

    /// <summary>
    /// Set GridImage internal value (set function).
    /// </summary>
    /// <param name="_value">
    /// New value for GridImage.
    /// </param>
    protected virtual void setGridImage( bool _value ) {
      if( AliasResources.KeyVerifier.Check( 2928 ) ) {
      }
      else {
        // Runs again when only the grid band in Params differs from FGridBand, even if the grid
        // flag is unchanged.
        if( ( FIsGridImage != _value ) || ( Params.Pixel.GridBand != FGridBand ) ) {
          FIsGridImage = _value;

          if( FIsGridImage ) {
            // A band number beyond the band count falls back to band 1.
            if( FGridBand > FBandsCount )
              FGridBand = 1;

            Params.Pixel.GridBand = FGridBand;
          }
          else
            Params.Pixel.GridBand = 0;

          // Params must be updated before setupParams reads them.
          setupParams();
        }

        // Runs on every call while the layer is a grid, not only on a change.
        if( IsGridImage )
          View3D.Mode = DRAROVEL_3DLayerType.gis3DLayerTypeDem;
      }
    }
    #endregion

    #region setAntialias

    /// <summary>
    /// Set Antialias internal value (set function).
    /// </summary>
    /// <param name="_value">
    /// New value for Antialias.
    /// </param>
    protected virtual void setAntialias( bool _value ) {
      FAntialias = false;
    }
    #endregion

    #region setPage

    /// <summary>
    /// Set Page internal value (set function).
    /// </summary>
    /// <param name="_value">
    /// New value for Page.
    /// </param>
    protected virtual void setPage( int _value ) {
    }
    #endregion

    #region setCuttingPolygon

    /// <summary>
    /// Set CuttingPolygon internal value (set function).
    /// </summary>
    /// <param name="_value">
    /// New value for CuttingPolygon.
    /// </param>
    protected virtual void setCuttingPolygon( DRAROVEL_ShapePolygon _value ) {
      object obj;
      // The layer keeps the passed polygon and frees the one it held before. Passing null only
      // frees the current one.
      if( _value != null ) {
        if( _value is DRAROVEL_ShapePolygon ) {
          if( FCuttingPolygon != null ) {
            obj = FCuttingPolygon;
            __Global.FreeObject( ref obj );
            FCuttingPolygon = ( DRAROVEL_ShapePolygon )obj;
          }
          FCuttingPolygon = _value;
        }
      }
      else if( FCuttingPolygon != null ) {
        obj = FCuttingPolygon;
        __Global.FreeObject( ref obj );
        FCuttingPolygon = ( DRAROVEL_ShapePolygon )obj;
      }

    }
    #endregion

    /// <summary>
    /// Set Extent internal value (set function).
    /// </summary>
    /// <param name="_value">New value for Extent.</param>
    protected override void setExtent(
                                       DRAROVEL_Extent _value
                                     )
    {
      if( AliasResources.KeyVerifier.Check( 2932 ) )
      {
      base.setExtent( _value );

      // An empty extent is still passed to the base class, but scales and cell sizes keep their
      // values.
      if( __Global.GisIsEmptyExtent( _value ) )
        return;

      if( ( FBitWidth != 0 ) && ( FBitHeight != 0 ) ) {
        // prevent counters collision
        if( FCellWidth <= 1 ) {
          FCellWidth  = FBitWidth;
          FCellHeight = FBitHeight;
        }
        // Scales are derived here only while the layer has no viewer. scaleY is negative because
        // rows run top to bottom. Example: extent 0..1000 x 0..500 on a 2000 x 1000 bitmap gives
        // scaleX 0.5 and scaleY -0.5.
        if( Viewer == null )
        {
          scaleX      = ( Extent.XMax - Extent.XMin ) / FBitWidth;
          scaleY      = -( Extent.YMax - Extent.YMin ) / FBitHeight;
        }
      }
      }
    }
    #region readDoubleLE

    /// <summary>
    /// Read double from little endian.
    /// </summary>
    /// <returns>Double value.</returns>
    protected internal double readDoubleLE() {
      double result = default( double );
      fileStream.Read( ref result, 8 );

      return result;
    }
    #endregion

    #region readDoubleBE

    /// <summary>
    /// Read double from big endian.
    /// </summary>
    /// <returns>Double value.</returns>
    protected internal double readDoubleBE() {
      byte  swp;
      int   i;
      byte[] b = null;

      b = new byte[ 8 ];
      fileStream.Read( b, 8 );

      // Swaps bytes 0↔7, 1↔6, 2↔5 and 3↔4. BitConverter then reads them in host order, which is
      // little-endian on Windows.
      for( i = 0 ; i <= 3 ; i++ ) {
        swp = b[i];
        b[i] = b[7 - i];
        b[7 - i] = swp;
      }

      double result = BitConverter.ToDouble( b, 0 );

      return result;
    }

    #endregion

    #region zoom24bLineExt

    /// <summary>
    /// Zooming 24bit line (with easy algorythm, used for power images)
    /// </summary>
    /// <param name="_srcbuffer">source buffer</param>
    /// <param name="_srcoffset">source offset</param>
    /// <param name="_dstbuffer">destination buffer</param>
    /// <param name="_dstoffset">destination offset</param>
    /// <param name="_swidth">source buffer width</param>
    /// <param name="_dwidth">destination buffer width</param>
    /// <param name="_initialval">initial value</param>
    protected internal void zoom24bLineExt(
                                            byte[]  _srcbuffer,
                                            int     _srcoffset,
                                            byte[]  _dstbuffer,
                                            int     _dstoffset,
                                            double  _swidth,
                                            double  _dwidth,
                                            double  _initialval
                                          )
    {
      if( AliasResources.KeyVerifier.Check( 2940 ) ) {
      int n, w;
      double v, w2;
      int so, i;
      bool mx, my, mz;
      byte dax, day, daz;
      int dst_length;

      // v builds up output pixels per source pixel, with w2 = _dwidth / _swidth. A pixel is
      // written while v >= 1, and the source advances while v < 1. Example: 4 to 8 gives w2 = 2,
      // so each source pixel is written twice. 8 to 4 gives w2 = 0.5, so two source pixels are
      // consumed per output.
      w = 0;
      v = _initialval;
      w2 =  _dwidth / _swidth;
      n = 0;

      // For grid images all three channels follow the one grid band. For other images, each
      // channel whose band is -1 is written as 0.
      if( FIsGridImage ) {
        if( Params.Pixel.GridBand == -1 ) {
          mx = false;
          my = false;
          mz = false;
        }
        else {
          mx = true;
          my = true;
          mz = true;
        }
      }
      else {
        if( Params.Pixel.BlueBand == -1 )
          mz = false;
        else
          mz = true;
        if( Params.Pixel.GreenBand == -1 )
          my = false;
        else
          my = true;
        if( Params.Pixel.RedBand == -1 )
          mx = false;
        else
          mx = true;
      }

      // With a null destination the length is 0, so the 24-bit branch stops at its bounds check
      // before writing.
      dst_length = ( _dstbuffer != null ) ? _dstbuffer.Length :
                    0;

      // in 1-bit per pixel images pixels can be hidden
      if( realBitCount == 1 ) {
        dax = day = daz = 255;
        while( w < _dwidth ) {
          so = _srcoffset + 3 * n;

          if( !mz )
            daz = 0;
          else
            daz &= _srcbuffer[so + bandsIdxReMapArray[0]];

          if( !my )
            day = 0;
          else
            day &= _srcbuffer[so + bandsIdxReMapArray[1]];

          if( !mx )
            dax = 0;
          else
            dax &= _srcbuffer[so + bandsIdxReMapArray[2]];

          if( v >= 1 ) {
            i = _dstoffset + 3 * w;
            _dstbuffer[i]     = daz;
            _dstbuffer[i + 1] = day;
            _dstbuffer[i + 2] = dax;
            daz       = day = dax = 255;
            v -= 1;
            w++;
          }
          if( v < 1 ) {
            v += w2;
            n++;
          }
        }
      }
      else {
        while( w < _dwidth ) {
          if( v >= 1 ) {
            int src_idx = _srcoffset + 3 * n;
            int dst_idx = _dstoffset + 3 * w;

            // Stops before a pixel whose three bytes would not fit in the destination.
            if( ( dst_idx + 2 ) >= dst_length )
              break;

            // Bytes are written blue, green, red, matching the memory order of Format24bppRgb.
            // bandsIdxReMapArray gives the source byte for each slot.
            if( !mz )
              _dstbuffer[dst_idx] = 0;
            else
              _dstbuffer[dst_idx]     =   _srcbuffer[src_idx + bandsIdxReMapArray[0]];

            if( !my )
              _dstbuffer[dst_idx + 1] = 0;
            else
              _dstbuffer[dst_idx + 1] =   _srcbuffer[src_idx + bandsIdxReMapArray[1]];

            if( !mx )
              _dstbuffer[dst_idx + 2] = 0;
            else
              _dstbuffer[dst_idx + 2] =   _srcbuffer[src_idx + bandsIdxReMapArray[2]];
            v -= 1;
            w++;
          }

          // The source index is clamped to the last pixel, so enlarging past the end repeats it.
          if( v < 1 ) {
            v += w2;
            n++;
            if( n >= _swidth )
              n = ( int )( LorlaRel.RTL.__Global.Round( _swidth ) - 1 );
          }
        }
      }
    }
    }
    #endregion

    #region zoomGridLine

    /// <summary>
    /// Zooming grid line (with easy algorythm, used for power images)
    /// </summary>
    /// <param name="_srcbuffer">source buffer</param>
    /// <param name="_srcidx">source offset</param>
    /// <param name="_srcwidth">source buffer width</param>
    /// <param name="_dstbuffer">destination buffer</param>
    /// <param name="_dstidx">destination offset</param>
    /// <param name="_dstwidth">destination buffer width</param>
    /// <param name="_scale">destination buffer width</param>
    /// <param name="_initialval">initial value</param>
    protected internal void zoomGridLine(
                                            float[] _srcbuffer,
                                            int     _srcidx,
                                            int     _srcwidth,
                                            float[] _dstbuffer,
                                            int     _dstidx,
                                            int     _dstwidth,
                                            double  _scale,
                                            double  _initialval
                                        ) {
      if( AliasResources.KeyVerifier.Check( 2944 ) ) {
      }
      else {
      int w;
      double v;
      int dst_length, src_length, h;
      float dax;
      float[] b = new float[5];
      int n, s, f;

      // n is the last destination index written. It is clamped when the requested span runs past
      // the buffer.
      n = _dstidx + _dstwidth - 1;
      dst_length = ( _dstbuffer != null ) ? _dstbuffer.Length : 0;
      if( n >= dst_length )
        n = dst_length - _dstidx - 1;

      f = _srcidx + _srcwidth - 1;
      src_length = ( _srcbuffer != null ) ? _srcbuffer.Length : 0;
      if( f >= src_length )
        f = src_length - _srcidx - 1;

        // When _scale >= 1, each source value is repeated until v drops to 0, then v gains _scale
        // and the source advances. The source index is held at f at most.
        if( _scale >= 1 ) {
          v = _initialval;       // and drawing routine do not know it
          s = 0;
          h = _dstidx;
          while( h <= n ) {
            if( s > f )
              s = f;

            // NoData source values leave the destination cell as it was, for example the -99999
            // fill.
            if( _srcbuffer[s] != NoDataValue ) {
              _dstbuffer[h] = _srcbuffer[s];
            }

            v -= 1;
            if( v <= 0 ) {
              v += _scale;
              s++;
            }
            h++;
          }
        }
        else {
          h = _dstidx;
          while( h <= n ) {
            // When _scale < 1, the source position is (h - _dstidx) / _scale. Example: _scale 0.5
            // and h - _dstidx = 3 give 6.0, so s = 5 and w = 7, and the value comes from that span
            // using the 5-entry weight buffer b.
            double zoomLineRotatedFact = ( double )( h ) / _scale - _dstidx / _scale;

            s = ( int )Math.Truncate( zoomLineRotatedFact ) - 1;
            w = ( int )Math.Truncate( zoomLineRotatedFact ) + 1;

            FillKernelWeights( s, w, b, zoomLineRotatedFact, f );
            dax = InterpolateGridValue( s, w, f, _srcbuffer, b );

            // As in the enlarging branch, a NoData result leaves the destination unchanged.
            if( dax != NoDataValue ) {
              _dstbuffer[h] = dax;
            }

            h++;
          }
        }
    }
    }
    #endregion

    #region zoomAlphaLine

    /// <summary>
    /// Zooming alpha line (with easy algorythm, used for power images)
    /// </summary>
    /// <param name="_srcbuffer">source buffer</param>
    /// <param name="_srcoffset">source offset</param>
    /// <param name="_dstbuffer">destination buffer</param>
    /// <param name="_dstoffset">destination offset</param>
    /// <param name="_swidth">source buffer width</param>
    /// <param name="_dwidth">destination buffer width</param>
    /// <param name="_initialval">initial value</param>
    protected internal void zoomAlphaLine(
                                           byte[] _srcbuffer,
                                           int    _srcoffset,
                                           byte[] _dstbuffer,
                                           int    _dstoffset,
                                           double _swidth,
                                           double _dwidth,
                                           double _initialval
                                         ) {

    if( AliasResources.KeyVerifier.Check( 2948 ) ) {
      // A null destination writes nothing.
      if( _dstbuffer == null )
        return;

      int w;
      double v;
      double zoomLineRotatedFact;
      int so;

      // One byte per pixel, with the same accumulator scheme as zoom24bLineExt.
      zoomLineRotatedFact =  _dwidth / _swidth;

      double zoomLine_01 =  1.0;

      // The source index never passes the last base cell, widened by extZoom when above 1.
      // Example: baseCellWidth 100 and extZoom 1.5 give a limit of 149.
      int srcmax = baseCellWidth - 1;

      if( extZoom > 1.0 )
        srcmax = ( int )( LorlaRel.RTL.__Global.Round( baseCellWidth * extZoom ) - 1 );

        v = _initialval;
        so = 0;
        w = 0;
        while( w < _dwidth ) {
          if( v >= 1.0 ) {
            _dstbuffer[_dstoffset + w] = _srcbuffer[_srcoffset + so];
            v -= zoomLine_01;
            w++;
          }

          if( v < 1.0 ) {
            v += zoomLineRotatedFact;
            so++;
            if( so > srcmax )
              so = srcmax;
          }
        }
      }
    }
    #endregion
  }

  #endregion

}
