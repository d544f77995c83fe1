//=============================================================================
//   Internal component of DRAROVEL_Viewer3D object.
//=============================================================================
 namespace LorlaRel.NDK
{

    //=============================================================================

    using SharpDX.Direct3D9;

    /// <summary>
    ///   Internal Viewer 3D object.
    /// </summary>
    internal partial class T_viewer3DInternal : DRAROVEL_BaseObjectDisposable
    {
    #region Public Methods

        /// <summary>
        ///   ResetView
        /// </summary>
        public void ResetView()
        {
            // Restores turn, fly and radius to their initial values; the eye position set next
            // reads dRadius, so these three must come first.
            dTurn  = initTurn;
            dFly   = initFly;
            dRadius = initRadius ;

            // Places the eye dRadius away from the origin along Z, looking at the origin. The Y of
            // 0.01 puts it just above that axis rather than exactly on it.
            basicEyeAt.X  = 0.0f;
            basicEyeAt.Y  = 0.01f;
            basicEyeAt.Z  = (float)(dRadius);

            basicEyeTo.X  = 0.0f;
            basicEyeTo.Y  = 0.0f;
            basicEyeTo.Z  = 0.0f;

            // Clears the Z target, the offset and every spin back to 0, and both scale factors
            // back to 1.
            zEyeTo      = 0.0;
            zOffset     = 0.0;
            spinX       = 0.0;
            spinY       = 0.0;
            spinZ       = 0.0;
            cspinX      = 0.0;

            zFactor     = 1.0;
            mFactor     = 1.0;

            // The view angle is derived from the focus. With focus 50 it is 1700 / 55^0.89 - 2,
            // which is about 1700 / 35.37 - 2, or roughly 46.06. The half angle is then about
            // 23.03.
            cameraFocus     = 50.0 ;
            cameraViewAngle = 1700 / LorlaRel.RTL.__Global.Power(cameraFocus+5,0.89) - 2;
            cameraHalfViewAngle = 0.5* cameraViewAngle ;

            // Only the Y of cameraPosition is reset here; its X and Z keep the values they already
            // had.
            cameraPosition.Y = 180;

            // ViewToCamera runs before Draw so that the frame is rendered from a camera rebuilt
            // out of the reset values.
            ViewToCamera();
            Draw();  
        }

        /// <summary>
        ///   GetVectorTexDirection
        /// </summary>
        /// <returns>
        ///   Direction of the vector texture mapping
        /// </returns>
        public bool GetVectorTexDirection()
        {
            // Returns the stored flag without reading any other state.
            return texDir;
        }

        /// <summary>
        ///   SetVectorTexDirection
        /// </summary>
        /// <param name="_value">
        ///   Direction of the vector texture mapping
        /// </param>
        public void SetVectorTexDirection(bool _value)
        {
            // Only stores the flag. Nothing is rebuilt or redrawn here, so the change takes effect
            // at whatever later step reads texDir.
            texDir = _value;
        }

        /// <summary>
        ///   GetVectorTexMode
        /// </summary>
        /// <returns>
        ///   The vector texture mapping mode
        /// </returns>
        public bool GetVectorTexMode()
        {
            // Returns the stored mode flag as it was last set.
            return texMode;
        }

        /// <summary>
        ///   SetVectorTexMode
        /// </summary>
        /// <param name="_value">
        ///   The vector texture mapping mode
        /// </param>
        public void SetVectorTexMode(bool _value)
        {
            // Like the direction setter, this only stores the value and triggers no rebuild or
            // redraw.
            texMode = _value;
        }
        

        /// <summary>
        ///   GetErrorMsg
        /// </summary>
        /// <returns>
        ///   Error messages
        /// </returns>
        public string GetErrorMsg()
        {
            // Returns the last stored message; reading it does not clear it.
            return errorMsg;
        }

        /// <summary>
        ///   GetReferencePointMode
        /// </summary>
        /// <returns>
        ///   Reference point mode
        /// </returns>
        public DRAROVEL_Viewer3DReferenceMode GetReferencePointMode()
        {
            // Returns the stored mode without recomputing the offset.
            return referencePointMode;
        }

        /// <summary>
        ///   SetReferencePointMode
        /// </summary>
        /// <param name="_value">
        ///   Reference point mode
        /// </param>
        public void SetReferencePointMode(DRAROVEL_Viewer3DReferenceMode _value)
        {
            // The origin's elevation is captured before the mode changes, so the offset computed
            // below keeps the origin at that same height under the new mode.
            double Elevation = this.GetOriginPoint().Z;

            referencePointMode = _value;

            // Both branches apply the new mode with a zero offset, so GetOriginPoint next reports
            // the base height that mode gives on its own.
            if (referencePointMode == (DRAROVEL_Viewer3DReferenceMode.gis3DReferenceOnDem))
            {
                this.SetReferencePoint(DRAROVEL_Viewer3DReferenceMode.gis3DReferenceOnDem, 0.0);
            }
            else
            {
                this.SetReferencePoint(referencePointMode, 0.0);
            }
            // The offset is the gap between the old height and the new base height. If the origin
            // was at Z 120 and the new mode with zero offset puts it at Z 100, the offset becomes
            // 20.
            referencePointOffset = Elevation - this.GetOriginPoint().Z;

            // The mode is applied a second time, now with the computed offset, and this offset is
            // what GetReferencePointOffset returns afterwards.
            this.SetReferencePoint(referencePointMode, referencePointOffset);

        }

        /// <summary>
        ///   GetReferencePointOffset
        /// </summary>
        /// <returns>
        ///   Reference point offset
        /// </returns>
        public double GetReferencePointOffset()
        {
            // Returns the offset last set directly or computed by SetReferencePointMode.
            return referencePointOffset;
        }

        /// <summary>
        ///   SetReferencePointOffset
        /// </summary>
        /// <param name="_value">
        ///   Reference point offset
        /// </param>
        public void SetReferencePointOffset(double _value)
        {
            // Unlike the texture setters, this applies the offset at once under the current mode.
            referencePointOffset = _value;
            this.SetReferencePoint(referencePointMode, referencePointOffset);
        }

        /// <summary>
        ///   GetPointOnDEM
        /// </summary>
        /// <returns>
        ///   The actual height of point
        /// </returns>
        public double GetPointOnDEM()
        {
            double xv,yv;
            int grdY, grdX;
            double value;
            DRAROVEL_Extent ext;
            DRAROVEL_Point3D pt;

            // Without a DEM, or when roughExtent has zero width, the method returns 0.0 instead of
            // sampling the grid.
            if (noDem) return 0.0;
            if (roughExtent.XMin == roughExtent.XMax) return 0.0;

            // The origin point is mapped into the grid through traceExtent, not through
            // roughExtent.
            ext = this.traceExtent;
            pt  = this.GetOriginPoint();
            // (0,0) is in the left bottom corner in DRAROVEL
            xv = (ext.XMax-pt.X)/(ext.XMax-ext.XMin);
            // Both fractions are measured from the maximum edge of the extent, so each lies
            // between 0 and 1 when the origin is inside traceExtent.
            yv = (ext.YMax-pt.Y)/(ext.YMax-ext.YMin);
            // X is measured from the right edge and then flipped, while Y is measured from the top
            // and not flipped, so row 0 lies at YMax. For example, with demFrameSize 256, an
            // extent of 0..100 on both axes and the origin at (25,25): xv 0.75 gives grdX 256 -
            // 192 = 64, and yv 0.75 gives grdY 192.
            grdX = (int) (demFrameSize - LorlaRel.RTL.__Global.Trunc(xv*demFrameSize));
            grdY = (int) (     LorlaRel.RTL.__Global.Trunc(yv*demFrameSize));

            // Indices outside the grid, and those in its last row or column, fall back to
            // defaultZ. An origin exactly at XMin gives xv 1 and grdX 0, which is sampled; an
            // origin at XMax gives grdX 256 and falls back.
            if ((grdY<0)||(grdY>=(demFrameSize-1))||(grdX<0)||(grdX>=(demFrameSize-1)))
                value = defaultZ;
            else
                value = FGridCVal(grdX, grdY);
            
            // The grid value is scaled by zUnit, divided by zScaleFactor and shifted by zLevel.
            // For value 50, zUnit 1, zScaleFactor 2 and zLevel 10 this returns 35. defaultZ goes
            // through the same conversion.
            return value * zUnit / zScaleFactor + zLevel ;
        }

        /// <summary>
        ///   Set DEM cached size.
        /// </summary>
        /// <param name="_value">
        ///   DEM cashed size.
        /// </param>
        public void  SetDemCachedSize( DRAROVEL_Viewer3DDemCacheSize _value)
        {
            const bool __true = true ;

            int vertexBufferSize0;
            object obj;

            // The previous size is kept so that the release and rebuild further down run only when
            // the vertex buffer size actually changes.
            vertexBufferSize0 = vertexBufferSize;

            enDemCachedSize = _value;
            // With neither a DEM nor an image, the requested mode is overridden to Medium, so
            // enDemCachedSize may differ from _value afterwards.
            if ((noDem == __true) && (noImg == __true))
            {
                enDemCachedSize = DRAROVEL_Viewer3DDemCacheSize.gis3DDemCacheSizeMedium;
                vertexBufferSize = 512;
            }
            else if (enDemCachedSize == (DRAROVEL_Viewer3DDemCacheSize.gis3DDemCacheSizeMedium))
                vertexBufferSize = 512;
            else if (enDemCachedSize == (DRAROVEL_Viewer3DDemCacheSize.gis3DDemCacheSizeWindow))
            {
                // The window mode scales the larger window side by detailCoeff, with a cap of
                // 2048. With detailCoeff 1.5, a 1024 by 768 window gives 1536, and a 1600 by 900
                // window gives 2400, which is clamped to 2048. Any other mode value leaves
                // vertexBufferSize as it was.
                vertexBufferSize = (int) LorlaRel.RTL.__Global.Trunc(detailCoeff * LorlaRel.RTL.__Global.Max(windowWidth, windowHeight));
                if (vertexBufferSize > 2048)
                    vertexBufferSize = 2048;
            }
            
            // iDemGridSize follows vertexBufferSize even when the early return below skips the
            // rebuild.
            iDemGridSize = vertexBufferSize;

            // The image frame size and the screen ratios are refreshed on every call, before the
            // early return, so a window resize reaches them even when the buffer size stays the
            // same. For an 800 by 600 window, imgFrameSize is 800 and scrRatio is 0.75. If
            // windowWidth is 0, the double division gives infinity or NaN rather than throwing.
            imgFrameSize = LorlaRel.RTL.__Global.Max(windowWidth, windowHeight);

            scrRatio = (1.0 * windowHeight / windowWidth);
            adjustRatio = scrRatio;

            // When the size is unchanged, all vertex buffers, grids, bitmaps and level-of-detail
            // values are kept.
            if (vertexBufferSize0 == vertexBufferSize)
                return;

            // ReleaseInterface and FreeObject take a ref object, and C# needs a ref argument of
            // exactly that type. Each field is therefore copied into obj, and whatever the call
            // leaves there is cast back into the field.
            if (pdataVB != null)
            {
              obj = pdataVB;
              __Global.ReleaseInterface(ref obj);
              pdataVB = (SharpDX.Direct3D9.VertexBuffer)obj;
            }

            if (cdataVB != null)
            {
              obj = cdataVB;
              __Global.ReleaseInterface(ref obj);
              cdataVB = (SharpDX.Direct3D9.VertexBuffer)obj;
            }

            // A nonzero result from CreateVertexBuffers ends the method before the grids, bitmaps
            // and level of detail are rebuilt, so the old ones remain.
            if (CreateVertexBuffers() != 0)
                return;

            // Both grids are emptied here and reallocated below at demFrameSize by demFrameSize,
            // not at vertexBufferSize. Only arGrid_r is then filled by InitGrid.
            LorlaRel.RTL.__Global.SetLength(ref arGrid_r, 0);
            LorlaRel.RTL.__Global.SetLength(ref arGrid_w, 0);

            // The two bitmaps are freed before new ones are created at the current imgFrameSize.
            obj = arBitmap;
            __Global.FreeObject(ref obj);
            arBitmap = (System.Drawing.Bitmap)obj;
            obj = arBitmap_w;
            __Global.FreeObject(ref obj);
            arBitmap_w = (System.Drawing.Bitmap)obj;

            // Each memory stream is freed only when it is set, and none is recreated in this
            // method.
            if (bmpWall != null)
            {
                obj = bmpWall;
                __Global.FreeObject(ref obj);
                bmpWall = (System.IO.MemoryStream)obj;
            }

            if (bmpRough != null)
            {
                obj = bmpRough;
                __Global.FreeObject(ref obj);
                bmpRough = (System.IO.MemoryStream)obj;
            }

            if (bmpDetail != null)
            {
                obj = bmpDetail;
                __Global.FreeObject(ref obj);
                bmpDetail = (System.IO.MemoryStream)obj;
            }

            
            // dimension of arGrid is demFrameSize
            LorlaRel.RTL.__Global.SetLength(ref arGrid_r, demFrameSize, demFrameSize);
            LorlaRel.RTL.__Global.SetLength(ref arGrid_w, demFrameSize, demFrameSize);

            // InitGrid fills arGrid_r before the bitmaps and tiles are built; arGrid_w is
            // allocated but not initialised here.
            this.InitGrid(ref arGrid_r);

            // The main bitmap is a square whose side is imgFrameSize, the larger window side. The
            // second bitmap is a fixed 16 by 256 strip.
            arBitmap = new System.Drawing.Bitmap(imgFrameSize, imgFrameSize, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            arBitmap_w = new System.Drawing.Bitmap(16, 256, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            // The loop finds the first power of two step whose sampled grid, demFrameSize squared
            // divided by step squared in integer arithmetic, drops below 62500 cells. For
            // demFrameSize 512: step 1 gives 262144, step 2 gives 65536, and step 4 gives 16384,
            // which passes the test.
            this.lod = 0;
            do
            {
                lodStep = (int) LorlaRel.RTL.__Global.Trunc(LorlaRel.RTL.__Global.Power(2, lod * 1.0));
                this.lod = this.lod + 1;
            }
            while (!((demFrameSize * demFrameSize / (lodStep * lodStep)) < 62500));
            // By the time the test passes, lod has been incremented once past the level that
            // passed it, so one is taken back. For demFrameSize 512 this leaves lod and maxLod at
            // 2.
            this.lod = this.lod - 1;
            this.maxLod = this.lod;

     
            // maxLodStep is 2 to the power maxLod, which equals the last lodStep the loop
            // computed; 4 in the 512 example.
            maxLodStep = (int)LorlaRel.RTL.__Global.Trunc(LorlaRel.RTL.__Global.Power(2,maxLod*1.0));


            // RebuildTiles runs last, once the buffers, grids, bitmaps and level-of-detail values
            // are all sized for the new cache size.
            RebuildTiles();
        }

        /// <summary>
        ///   CheckCSWGS
        /// </summary>
        /// <returns>
        ///   True if CS is WGS or extent is within [-180,-90;180,90]]
        /// </returns>
        public bool CheckCSWGS()
        {
            // The result starts false and becomes true only through one of the two tests below.
            bool result = false;

            // A geographic coordinate system is accepted at once, without the extent being looked
            // at.
            if (oGIS.CS is DRAROVEL_CSGeographicCoordinateSystem)
            {
                result = true;
                return result;
            }

            // Otherwise exExtent is checked against the world extent from -180,-90 to 180,90.
            // Failing both tests returns false.
            if (__Global.GisIsContainExtent(exExtent,
                __Global.GisExtent(-180,-90,180,90)))
            {
                result = true;
                return result;
            }
            
            return result;

        }

    #endregion

    #region Private Methods

        /// <summary>
        ///   MarkSelShape
        /// </summary>
        /// <param name="_layer">
        ///   layer
        /// </param>
        /// <param name="_shpid">
        ///   uid
        /// </param>
        /// <param name="_part">
        ///   part ; -1 for all parts
        /// </param>
        /// <param name="_color">
        ///   color of selection
        /// </param>
        /// <param name="_mode">
        ///   false for unmark, true for mark
        /// </param>
        public void MarkSelShape(DRAROVEL_LayerAbstract _layer, int _shpid,
                         int _part,
                         System.Drawing.Color _color,
                         bool _mode)
        {
            int i, iProj, buftype;
            int iMesh;
            int markColor;
            int inVert;
            DRAROVEL_Shape shape;
            SharpDX.DataStream vertexStrW = null;
            T_textureVertex[] vertexW     = null;
            SharpDX.DataStream vertexStrC = null;
            T_colorVertex[] vertexC       = null;

            // The cast throws if _layer is not a DRAROVEL_LayerVector; an unknown shape id ends the
            // method with nothing marked and nothing redrawn.
            shape = ((DRAROVEL_LayerVector)_layer).GetShape(_shpid);
            // An unknown shape id ends the method before any marking or redrawing.
            if (shape == null)
                return;

            // inVert, iMesh and both vertex stream and array pairs are passed by reference to
            // every Mark call in the loop, so state left by one buffer entry is seen by the next.
            inVert = 0;
            iMesh = 0;
            // Every buffer entry belonging to _layer is visited, since one layer can own entries
            // of several buffer types.
            for (i = 0; i <= bufSelInfoCounter - 1; i++)
            {
                if (arBufSelInfo[i].Layer == _layer)
                {
                    buftype = arBufSelInfo[i].BufferType;
                    iProj = arBufSelInfo[i].BufferIndex;
                    // The buffer type selects the mesh list and vertex buffer to mark. Types 1, 2,
                    // 7 and 9 go through MarkColorTiles with color vertices. Types 3, 4 and 10 go
                    // through MarkTextureTiles, and 6 and 8 through MarkWallTiles, both with
                    // texture vertices. Type 11 is lines and 12 is points. Any other type,
                    // including 5, is skipped.
                    switch (buftype)
                    {
                        case 1:
                            this.MarkColorTiles(ref (meshVectTilesCW), ref (vTLBufCW), 
                                shape,  
                                iProj, ref (inVert), ref (vertexStrC), ref (vertexC), 
                                ref (iMesh), 
                                 i, _part, _shpid,
                                _mode, _color, buftype);
                            break;
                        case 2:
                            this.MarkColorTiles(ref (meshVectTilesCR), ref (vTLBufCR), 
                                shape,  
                                iProj, ref (inVert), ref (vertexStrC), ref (vertexC), 
                                ref (iMesh), 
                                 i, _part, _shpid,
                                _mode, _color, buftype);
                            break;
                        case 3:
                            this.MarkTextureTiles(ref (meshVectTilesTW), ref (vTLBufTW), 
                                shape,  
                                iProj, ref (inVert), ref (vertexStrW), ref (vertexW), 
                                ref (iMesh), 
                                 i, _part, _shpid,
                                _mode, _color, buftype);
                            break;
                        case 4:
                            this.MarkTextureTiles(ref (meshVectTilesTR), ref (vTLBufTR), 
                                shape,  
                                iProj, ref (inVert), ref (vertexStrW), ref (vertexW), 
                                ref (iMesh), 
                                 i, _part, _shpid,
                                _mode, _color, buftype);
                            break;
                        case 6:
                            this.MarkWallTiles(ref (meshWallTiles), ref (wTLBufT), 
                                shape,  
                                iProj, ref (inVert), ref (vertexStrW), ref (vertexW), 
                                ref (iMesh), 
                                 i, _part, _shpid,
                                _mode, _color, buftype);
                            break;
                        case 7:
                            this.MarkColorTiles(ref (meshTinTilesC), ref (tinBufC), 
                                shape,  
                                iProj, ref (inVert), ref (vertexStrC), ref (vertexC), 
                                ref (iMesh), 
                                 i, _part, _shpid,
                                _mode, _color, buftype);
                            break;
                        case 8:
                            this.MarkWallTiles(ref (meshTinTilesT), ref (tinBufT), 
                                shape,  
                                iProj, ref (inVert), ref (vertexStrW), ref (vertexW), 
                                ref (iMesh), 
                                 i, _part, _shpid,
                                _mode, _color, buftype);
                            break;
                        case 9:
                            this.MarkColorTiles(ref (meshMPatchTilesC), ref (mpatchBufC), 
                                shape,  
                                iProj, ref (inVert), ref (vertexStrC), ref (vertexC), 
                                ref (iMesh), 
                                 i, _part, _shpid,
                                _mode, _color, buftype);
                            break;
                        case 10:
                            this.MarkTextureTiles(ref (meshMPatchTilesT), ref (mpatchBufT), 
                                shape,  
                                iProj, ref (inVert), ref (vertexStrW), ref (vertexW), 
                                ref (iMesh), 
                                 i, _part, _shpid,
                                _mode, _color, buftype);
                            break;
                        case 11:
                            this.MarkLineTiles(ref (meshLineTiles), 
                                shape,  
                                i, iProj, ref (iMesh), _part, _shpid,
                                _mode, _color, buftype);
                            break;
                        case 12:
                            this.MarkPointTiles(ref (meshPointTiles), 
                                shape,  
                                i, iProj, ref (iMesh), _part, _shpid,
                                _mode, _color, buftype);
                            break;
                    }
                }
            }
            // Draw runs once after all entries are processed. It also runs when the layer has no
            // entries, but not when the shape id is unknown.
            Draw();
        }
     
        /// <summary>
        ///   Select the 3D object.
        /// </summary>
        /// <param name="_pt">
        ///   window point
        /// </param>
        /// <param name="_prec">
        ///   window precision
        /// </param>
        /// <param name="_layer">
        ///   pointer to layer instance
        /// </param>
        /// <param name="_ptg">
        ///   return position
        /// </param>
        /// <param name="_shp">
        ///   pointer to shape if found
        /// </param>
        /// <param name="_part">
        ///   part number
        /// </param>
        /// <param name="_mode">
        ///   true-select feature; false-all visible layers
        /// </param>
        /// <returns>
        ///   True if found else False
        /// </returns>
        public bool Select3DObject(System.Drawing.Point _pt, int _prec,
                               ref DRAROVEL_LayerAbstract _layer,
                               ref DRAROVEL_Point3D _ptg, ref DRAROVEL_Shape _shp,
                               ref int _part, bool _mode)
        {
            bool hit;
            int grdj, grdW;
            float u, v, dist;
            int objcount;
            DRAROVEL_LayerAbstract oLayer;
            float eye_offset;

            SharpDX.Vector3 p0;
            int dd1, dd2, stp2;
            float stp1;
            float t, t2, tmin, maxDist;

            float extdx;
            int meshcount, objindex;

            bool hit3D;

            grdj = 0; u = 0; v = 0; t = 0;
            meshcount = 0; objindex = 0; grdW = 0; dd1 = 0; dd2 = 0; stp1 = 0; stp2 = 0;
            t2 = 0;

            p0 = new SharpDX.Vector3();

            SharpDX.DataStream vertexStrW = null;
            T_textureVertex[] vertexW = null;
            SharpDX.DataStream vertexStrC = null;
            T_colorVertex[] vertexC = null;

            // hit stays false until the surface or a shape is found, so both rotation-point exits
            // below return false.
            hit = false;

            //
            //  Perform the pick 
            //
            maxDist = 1.0e10F;
            // maxDist of 1e10 stands for nothing hit yet. dist and extdx start there so that any
            // hit nearer than that counts.
            dist = maxDist;
            extdx = dist;

            // The pixel precision is turned into a distance in view units. With _prec 3, wndXSize
            // 100 and windowWidth 600, eye_offset is 2 * 3 * 100 / 600 = 1.0. A precision of 0 or
            // less gives 0.
            if (_prec > 0)
                eye_offset = (float)(2.0 * _prec * wndXSize / windowWidth);
            else
                eye_offset = 0.0F;
            
            // ComputePickRay stores the ray in the fields vPickRayOrig and vPickRayDir, which the
            // pick methods and the distance computations at the end read.
            ComputePickRay(_pt, out vPickRayOrig, out vPickRayDir);

            // The terrain is picked first. Its hit point becomes p0, and p0 and hit3D are handed
            // to every later picker together with eye_offset.
            if (PickTerrain(ref u, ref v, ref t, ref dist, ref grdW, ref grdj, ref t2, ref _ptg))
            {
                // if it hits, we find the intersection point for later
                p0.X = (float)_ptg.X;
                p0.Y = (float)_ptg.Y;
                p0.Z = (float)_ptg.Z;
                hit3D = true;
            }
            else
            {
                hit3D = false;
            }

            // The outputs are cleared after the terrain pick, so _ptg from here on holds either a
            // later picker's point or zeros.
            oLayer = null;
            _shp = null;
            _part = -1;
            _ptg.X = 0;
            _ptg.Y = 0;
            _ptg.Z = 0;
            _ptg.M = 0;

            

            ComputePickRay(_pt, out vPickRayOrig, out vPickRayDir);

            objcount = 0;

            // grdj and grdW restart at -1 and the distances at maxDist before the family picks.
            grdj = -1;
            grdW = -1;
            dist = maxDist;
            extdx = dist;
            tmin = maxDist;

            // Before each mesh family, the current best state (grdj, grdW, dist and objcount) is
            // saved into dd1, dd2, stp1 and stp2. If the family's hit is not nearer than extdx,
            // RestoreHitState puts those values back.
            SaveHitState(
                grdj, ref dd1,
                grdW, ref dd2,
                dist,
                ref stp1,
                objcount,
                ref stp2);

            // Families are tried in a fixed order, and each passes to AcceptHit a type code. Codes
            // 1 to 4 and 6 to 12 match the buffer types MarkSelShape uses for the same mesh lists;
            // code 5 is the DEM tiles.
            if (PickColorTiles(
                meshVectTilesCounterCW, 
                meshVectTilesCW, vTLBufCW, 
                ref meshcount, ref vertexStrC, ref vertexC, 
                ref u, ref v, ref  t, ref tmin, 
                ref dist, ref grdW, ref grdj, 
                ref t2, ref _ptg, maxDist, 
                p0, eye_offset, hit3D))
            {
                // The test is strict, so a later family at exactly the same distance does not
                // replace an earlier accepted hit.
                if (extdx > dist)
                    AcceptHit(1, _layer, ref (objcount),
                    ref (dist), ref (extdx), ref (oLayer),
                    dd1, ref (grdj), dd2, ref (grdW),
                    stp1, stp2,
                    ref objindex, ref (_shp), ref (_part));
                else
                    RestoreHitState(dd1, ref (grdj), dd2, ref (grdW),
                    stp1, ref (dist), stp2, ref (objcount));
            }
            SaveHitState(grdj, ref dd1,
                     grdW, ref dd2,
                    dist,
                     ref stp1,
                     objcount,
                     ref stp2);
            if (PickColorTiles(meshVectTilesCounterCR, 
                meshVectTilesCR, vTLBufCR, 
                ref meshcount, ref vertexStrC, ref vertexC,
                ref u, ref v, ref  t, ref tmin,
                ref dist, ref grdW, ref grdj,
                ref t2, ref _ptg, maxDist,
                p0, eye_offset, hit3D))
            {
                if (extdx > dist)
                    AcceptHit(2, _layer, ref(objcount),
                        ref (dist), ref (extdx), ref (oLayer),
                        dd1, ref (grdj), dd2, ref (grdW),
                        stp1, stp2,
                        ref objindex, ref (_shp), ref (_part));
                else
                    RestoreHitState(dd1, ref (grdj),
                    dd2, ref (grdW), stp1, ref (dist), stp2, ref (objcount));
            }
            SaveHitState(grdj, ref dd1,
                     grdW, ref dd2,
                    dist,
                     ref stp1,
                     objcount,
                     ref stp2);
            if (PickTextureTiles(meshVectTilesCounterTW, 
                meshVectTilesTW, vTLBufTW, 
                ref meshcount, 
                 ref vertexStrW, ref vertexW, 
                ref u, ref v, ref  t, ref tmin,
                ref dist, ref grdW, ref grdj,
                ref t2, ref _ptg, maxDist,
                p0, eye_offset, hit3D))
            {
                if (extdx > dist)
                    AcceptHit(3, _layer, ref(objcount),
                        ref (dist), ref (extdx), ref (oLayer),
                        dd1, ref (grdj), dd2, ref (grdW),
                        stp1, stp2,
                        ref objindex, ref (_shp), ref (_part));
                else
                    RestoreHitState(dd1, ref (grdj),
                    dd2, ref (grdW), stp1, ref (dist), stp2, ref (objcount));
            }
            SaveHitState(grdj, ref dd1,
                     grdW, ref dd2,
                    dist,
                     ref stp1,
                     objcount,
                     ref stp2);
            if (PickTextureTiles(meshVectTilesCounterTR, 
                meshVectTilesTR, vTLBufTR, 
                ref meshcount, 
                ref vertexStrW, ref vertexW, 
                ref u, ref v, ref  t, ref tmin,
                ref dist, ref grdW, ref grdj,
                ref t2, ref _ptg, maxDist,
                p0, eye_offset, hit3D))
            {
                if (extdx > dist)
                    AcceptHit(4, _layer, ref(objcount),
                        ref (dist), ref (extdx), ref (oLayer),
                        dd1, ref (grdj), dd2, ref (grdW),
                        stp1, stp2,
                        ref objindex, ref (_shp), ref (_part));
                else
                    RestoreHitState(dd1, ref (grdj),
                    dd2, ref (grdW), stp1, ref (dist), stp2, ref (objcount));
            }
            SaveHitState(grdj, ref dd1,
                     grdW, ref dd2,
                    dist,
                     ref stp1,
                     objcount,
                     ref stp2);
            // The DEM tiles are picked without a separate vertex buffer argument and share the
            // texture vertex stream and array.
            if (PickDemTiles( meshDemTilesCounter, 
                meshDemTiles, 
                ref meshcount, ref vertexStrW, ref vertexW, 
                ref u, ref v, ref  t, ref tmin,
                ref dist, ref grdW, ref grdj,
                ref t2, ref _ptg, maxDist,
                p0, eye_offset, hit3D))
            {
                if (extdx > dist)
                    AcceptHit(5, _layer, ref(objcount),
                        ref (dist), ref (extdx), ref (oLayer),
                        dd1, ref (grdj), dd2, ref (grdW),
                        stp1, stp2,
                        ref objindex, ref (_shp), ref (_part));
                else
                    RestoreHitState(dd1, ref (grdj),
                    dd2, ref (grdW), stp1, ref (dist), stp2, ref (objcount));
            }
            SaveHitState(grdj, ref dd1,
                     grdW, ref dd2,
                    dist,
                     ref stp1,
                     objcount,
                     ref stp2);
            // Wall tiles and meshTinTilesT below both go through PickWallTiles, matching the
            // MarkWallTiles calls for types 6 and 8.
            if (PickWallTiles(meshWallTilesCounter, 
                meshWallTiles, wTLBufT, 
                ref meshcount, ref vertexStrW, 
                ref vertexW, 
                ref u, ref v, ref  t, ref tmin,
                ref dist, ref grdW, ref grdj,
                ref t2, ref _ptg, maxDist,
                p0, eye_offset, hit3D))
            {
                if (extdx > dist)
                    AcceptHit(6, _layer, ref(objcount),
                        ref (dist), ref (extdx), ref (oLayer),
                        dd1, ref (grdj), dd2, ref (grdW),
                        stp1, stp2,
                        ref objindex, ref (_shp), ref (_part));
                else
                    RestoreHitState(dd1, ref (grdj),
                    dd2, ref (grdW), stp1, ref (dist), stp2, ref (objcount));
            }
            SaveHitState(grdj, ref dd1,
                     grdW, ref dd2,
                    dist,
                     ref stp1,
                     objcount,
                     ref stp2);
            if (PickColorTiles(meshTinTilesCounterC, 
                meshTinTilesC, tinBufC, 
                ref meshcount, ref vertexStrC, ref vertexC, 
                ref u, ref v, ref  t, ref tmin,
                ref dist, ref grdW, ref grdj,
                ref t2, ref _ptg, maxDist,
                p0, eye_offset, hit3D))
            {
                if (extdx > dist)
                    AcceptHit(7, _layer, ref(objcount),
                        ref (dist), ref (extdx), ref (oLayer),
                        dd1, ref (grdj), dd2, ref (grdW),
                        stp1, stp2,
                        ref objindex, ref (_shp), ref (_part));
                else
                    RestoreHitState(dd1, ref (grdj),
                    dd2, ref (grdW), stp1, ref (dist), stp2, ref (objcount));
            }
            SaveHitState(grdj, ref dd1,
                     grdW, ref dd2,
                    dist,
                     ref stp1,
                     objcount,
                     ref stp2);
            if (PickWallTiles(meshTinTilesCounterT, 
                meshTinTilesT, tinBufT, 
                ref meshcount, ref vertexStrW, 
                ref vertexW, 
                ref u, ref v, ref  t, ref tmin,
                ref dist, ref grdW, ref grdj,
                ref t2, ref _ptg, maxDist,
                p0, eye_offset, hit3D))
            {
                if (extdx > dist)
                    AcceptHit(8, _layer, ref(objcount),
                        ref (dist), ref (extdx), ref (oLayer),
                        dd1, ref (grdj), dd2, ref (grdW),
                        stp1, stp2,
                        ref objindex, ref (_shp), ref (_part));
                else
                    RestoreHitState(dd1, ref (grdj),
                    dd2, ref (grdW), stp1, ref (dist), stp2, ref (objcount));
            }
            SaveHitState(grdj, ref dd1,
                     grdW, ref dd2,
                    dist,
                     ref stp1,
                     objcount,
                     ref stp2);
            if (PickColorTiles(meshMPatchTilesCounterC, 
                meshMPatchTilesC, mpatchBufC, 
                ref meshcount, ref vertexStrC, ref vertexC, 
                ref u, ref v, ref  t, ref tmin,
                ref dist, ref grdW, ref grdj,
                ref t2, ref _ptg, maxDist,
                p0, eye_offset, hit3D))
            {
                if (extdx > dist)
                    AcceptHit(9, _layer, ref(objcount),
                        ref (dist), ref (extdx), ref (oLayer),
                        dd1, ref (grdj), dd2, ref (grdW),
                        stp1, stp2,
                        ref objindex, ref (_shp), ref (_part));
                else
                    RestoreHitState(dd1, ref (grdj),
                    dd2, ref (grdW), stp1, ref (dist), stp2, ref (objcount));
            }
            SaveHitState(grdj, ref dd1,
                     grdW, ref dd2,
                    dist,
                     ref stp1,
                     objcount,
                     ref stp2);
            if (PickTextureTiles(meshMPatchTilesCounterT, 
                meshMPatchTilesT, 
                mpatchBufT,
                ref meshcount, ref vertexStrW, ref vertexW, 
                ref u, ref v, ref  t, ref tmin,
                ref dist, ref grdW, ref grdj,
                ref t2, ref _ptg, maxDist,
                p0, eye_offset, hit3D))
            {
                if (extdx > dist)
                    AcceptHit(10, _layer, ref(objcount),
                        ref (dist), ref (extdx), ref (oLayer),
                        dd1, ref (grdj), dd2, ref (grdW),
                        stp1, stp2,
                        ref objindex, ref (_shp), ref (_part));
                else
                    RestoreHitState(dd1, ref (grdj),
                    dd2, ref (grdW), stp1, ref (dist), stp2, ref (objcount));
            }
            SaveHitState(grdj, ref dd1,
                     grdW, ref dd2,
                    dist,
                     ref stp1,
                     objcount,
                     ref stp2);
            // Because && short-circuits, lines and points are not picked at all when _mode is
            // false.
            if ((_mode &&
                this.PickLineTiles( 
                meshLineTilesCounter, 
                meshLineTiles,
                p0, 
                ref t,
                ref dist, ref grdW, ref grdj,
                ref _ptg, 
                eye_offset, hit3D)))
            {
                if (extdx > dist)
                    AcceptHit(11, _layer, ref(objcount),
                        ref (dist), ref (extdx), ref (oLayer),
                        dd1, ref (grdj), dd2, ref (grdW),
                        stp1, stp2,
                        ref objindex, ref (_shp), ref (_part));
                else
                    RestoreHitState(dd1, ref (grdj),
                        dd2, ref (grdW), stp1, ref (dist), stp2, ref (objcount));
            }
            SaveHitState(grdj, ref dd1,
                     grdW, ref dd2,
                    dist,
                     ref stp1,
                     objcount,
                     ref stp2);
            if ((_mode &&
                this.PickPointTiles(
                meshPointTilesCounter, 
                meshPointTiles,
                p0, 
                ref t,
                ref dist, ref grdW, ref grdj,
                ref _ptg, 
                eye_offset, hit3D)))
            {
                if (extdx > dist)
                    AcceptHit(12, _layer, ref(objcount),
                        ref (dist), ref (extdx), ref (oLayer),
                        dd1, ref (grdj), dd2, ref (grdW),
                        stp1, stp2,
                        ref objindex, ref (_shp), ref (_part));
                else
                    RestoreHitState(dd1, ref (grdj),
                        dd2, ref (grdW), stp1, ref (dist), stp2, ref (objcount));
            }
            // The state is saved once more before the surface pick, which receives the objcount
            // left by the family picks.
            SaveHitState(grdj, ref dd1,
                     grdW, ref dd2,
                    dist,
                     ref stp1,
                     objcount,
                     ref stp2);
            if (this.PickSurface(_layer, objcount, ref (u), 
                ref (v), ref (t), 
                ref (dist), ref (grdW), ref (grdj), 
                ref (t2), ref (_ptg)))
            {
                // In rotation-point mode the picked point becomes the rotation point, and the
                // method returns false without updating mousePos3D.
                if (ChangeRotationPoint)
                {
                    this.SetRotationPoint(_ptg);
                    return hit;
                }
                mousePos3D = _ptg;

                // M holds the straight-line distance from the ray origin to the point, taken
                // before ToMapPoint converts it. For origin (0,0,10) and point (3,4,10) it is 5.
                _ptg.M = LorlaRel.RTL.__Global.Sqrt(LorlaRel.RTL.__Global.Sqr(vPickRayOrig.X - _ptg.X) + LorlaRel.RTL.__Global.Sqr(vPickRayOrig.Y - _ptg.Y) + LorlaRel.RTL.__Global.Sqr(vPickRayOrig.Z - _ptg.Z));
                _ptg = this.ToMapPoint( _ptg);
                // A surface hit is reported as a plain point, so the layer, shape and part outputs
                // are cleared.
                _layer = null;
                _shp = null;
                _part = -1;
                hit = true;
                return hit;
            }

            // Without a surface hit the same rotation-point exit applies, using whatever _ptg the
            // pickers left, or zeros.
            if (ChangeRotationPoint)
            {
                this.SetRotationPoint(_ptg);
                return hit;
            }
            // mousePos3D receives the same point before M is set and before the conversion to map
            // coordinates.
            mousePos3D = _ptg;

            _ptg.M = LorlaRel.RTL.__Global.Sqrt(LorlaRel.RTL.__Global.Sqr(vPickRayOrig.X - _ptg.X) + LorlaRel.RTL.__Global.Sqr(vPickRayOrig.Y - _ptg.Y) + LorlaRel.RTL.__Global.Sqr(vPickRayOrig.Z - _ptg.Z));
            _ptg = this.ToMapPoint( _ptg);


            // With _mode false the method returns true here, before any shape lookup, whether or
            // not anything was hit.
            if (!_mode)
                return true;

            // FindShape turns the count, index and grid indices of the accepted hit into a layer,
            // shape and part. Only on success is _layer replaced; otherwise it keeps the value the
            // caller passed in.
            if (this.FindShape(objcount, 
            ref objindex, 
            grdj, ref oLayer, 
            ref _shp, ref _part, 
            grdW))
            {
                _layer = oLayer;
                hit = true;
            }

            return hit;
        }
    
    #endregion


    }
}
