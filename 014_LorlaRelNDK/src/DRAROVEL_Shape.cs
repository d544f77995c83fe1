namespace LorlaRel.NDK
{
  using System ;

  using LorlaRel.RTL ;

#if RETAIL
  #pragma warning disable 1591
#endif

  public abstract partial class DRAROVEL_Shape
  {
    #region _DRAW
      protected internal void drawEditingPointsWithoutLines() {
        int                  x, y, rx, ry, lx, ly, sz, tw, ox, oy, tredx ;
        double               _lat = 0, _lon = 0, oLayerX, oLayerY, zoom ;
        double               px, py ;
        DRAROVEL_Extent          ext;
        DRAROVEL_Point3D         ptg3D;
        DRAROVEL_Shape           shp = this ;

        if ( shp.IsHidden || shp.IsDeleted || shp.IsEmpty )
          return ;

        ext   = shp.Viewer.VisibleExtent ;

        tredx = shp.Viewer.TwipsToPixels( -3 ) ;

        shp.Viewer.Canvas.Font.Name     = RTL.ID.DEFAULT_FONT_COORDS ;
        shp.Viewer.Canvas.Font.Size     = 7 ;
        shp.Viewer.Canvas.Font.Color    = __Global.ConvertColor( __Global.GisSafeColor( 0xFFFFFF ) ) ;

        zoom = shp.Viewer.Zoom;
        if ( zoom <= 0 )
          RTL.__Global.Abort() ;

        ox = shp.Viewer.ViewportOffset.X + shp.Viewer.PrintShiftPt.X ;
        oy = shp.Viewer.ViewportOffset.Y + shp.Viewer.PrintShiftPt.Y ;
        oLayerX = - shp.Viewer.Extent.XMin - shp.Viewer.Viewport.X;
        oLayerY = + shp.Viewer.Extent.YMax - shp.Viewer.Viewport.Y;

        for ( int i = 0 ; i <= GetNumParts() - 1 ; i++ ) {
          if ( GetPartSize( i ) <= 0 )
            continue ;

          if ( this is DRAROVEL_ShapePolygon ) sz = GetPartSize( i ) - 2 ;
                                       else sz = GetPartSize( i ) - 1 ;
          lx = -1000 ;
          ly = -1000 ;
          rx = -1000 ;
          ry = -1000 ;

          for ( int j = 0 ; j <= sz ; j++ ) {
            GetPointEx( i, j, ref _lat, ref _lon ) ;
            ptg3D = GetPoint3D( i, j ) ;

            px = _lat;
            py = _lon;
            if ( (px < ext.XMin) || (px > ext.XMax) ||
                 (py < ext.YMin) || (py > ext.YMax) )
              continue ;

            x = (int)( RTL.__Global.Trunc( (px + oLayerX ) * zoom) + ox ) ;
            y = (int)( RTL.__Global.Trunc( (-py+ oLayerY ) * zoom) + oy ) ;

            if ( i == shp.Viewer.Editor.Part )
                prepareEditingPointsActive() ;
            else
                prepareEditingPointsInactive() ;

            if ( (RTL.__Global.Abs(lx - x) + RTL.__Global.Abs(y - ly)) >= tredx*2 ) {
              lx = x ;
              ly = y ;
              shp.Viewer.Canvas.Ellipse( x - tredx, y - tredx, x + tredx, y + tredx);

              if ( (RTL.__Global.Abs(rx - x) + RTL.__Global.Abs(y - ry)) >= 2 * RTL.__Global.Abs(shp.Viewer.Canvas.Font.Height) ) {
                rx = x ;
                ry = y ;

                if ( shp.Viewer.Editor.ShowPointsNumbers ) {
                  shp.Viewer.Canvas.TextOut( x + tredx, y + tredx, RTL.__Global.IntToStr( j ) );
                  if ( shp.Viewer.Editor.ShowPoints3D ) {
                    if ( RTL.__Global.Abs( ptg3D.Z ) > 1e-15 )
                      shp.Viewer.Canvas.Brush.Color    = __Global.ConvertColor( 0x008080 ) ;
                    else
                      shp.Viewer.Canvas.Brush.Color    = __Global.ConvertColor( 0x0000FF ) ;

                    tw = shp.Viewer.Canvas.TextWidth( RTL.__Global.Format( _rtl.Messages.Values[  _rtl.Messages.MSG_Z ], new object[] { ptg3D.Z } ) ) ;
                    shp.Viewer.Canvas.TextOut( x - tredx*2 - tw, y - tredx*2, RTL.__Global.Format( _rtl.Messages.Values[  _rtl.Messages.MSG_Z ],
                                                                                      new object[] { ptg3D.Z } ) ) ;
                  }
                }
              }
            }
          }
        }

       if ( ( shp.Viewer.Editor.PointPos >= 0 ) &&
            ( shp.Viewer.Editor.PointPos < GetPartSize( shp.Viewer.Editor.Part ) ) ) {
         shp.prepareEditingPointsSelected();
         GetPointEx( shp.Viewer.Editor.Part, shp.Viewer.Editor.PointPos, ref _lat, ref _lon ) ;
         px = _lat;
         py = _lon;
         if ( (px >= ext.XMin) || (px <= ext.XMax) ||
              (py >= ext.YMin) || (py <= ext.YMax) ) {
           x = (int)( RTL.__Global.Trunc( (px + oLayerX ) * zoom ) + ox ) ;
           y = (int)( RTL.__Global.Trunc( (-py+ oLayerY ) * zoom ) + oy ) ;
           shp.Viewer.Canvas.Ellipse( x - tredx, y - tredx, x + tredx, y + tredx );
           }

        }
      }

      protected internal virtual bool prepareDrawBuf(
                                          int     _max_tlrnc ,
                                          ref int _act_part_no
                                        ) {
          _act_part_no = -1 ;
          return false ;
      }

      protected internal virtual bool prepareDrawBufPart(
                                          int     _max_tlrnc ,
                                          int     _part_no ,
                                          ref int _cur_size
                                        ) {
        _cur_size = -1 ;
        return false ;
      }
    #endregion _DRAW

    #region _DISTANCE

          protected internal DRAROVEL_Point pointToWGS( DRAROVEL_Point _pt ) {
            if ( Viewer != null )
              return Viewer.CS.ToWGS( _pt ) ;    // use viewer's CS
            else
              return Layer.CS.ToWGS( _pt ) ;     // use Layer's CS
          }

          protected internal DRAROVEL_Point pointFromWGS( DRAROVEL_Point _pt ) {
            if ( Viewer != null )
              return Viewer.CS.FromWGS( _pt ) ;   // use viewer's CS
            else
              return Layer.CS.FromWGS( _pt ) ;    // use Layer's CS
          }

          protected internal double haversineFormula( DRAROVEL_Point _p1 ,
                                                      DRAROVEL_Point _p2
                                                    ) {
            double result ;
            result = RTL.__Global.Sin( (_p2.Y - _p1.Y) / 2 ) * RTL.__Global.Sin( (_p2.Y - _p1.Y) / 2 ) +
                     RTL.__Global.Cos(_p1.Y) * RTL.__Global.Cos(_p2.Y) * RTL.__Global.Sin( (_p2.X - _p1.X) / 2 ) * RTL.__Global.Sin( (_p2.X - _p1.X) / 2 );
            result = 2 * 6378137.0 * RTL.__Global.ArcSin( RTL.__Global.Sqrt( result ) );
            return result ;
          }

          protected internal double distanceWGS( DRAROVEL_Point _p1 ,
                                                 DRAROVEL_Point _p2
                                               ) {
            double haver,
                   vince,
                   ratio ;

            // WGS84 ellipsoid
            DRAROVEL_CSEllipsoid loc_ell = __Global.CSEllipsoidList().ByEPSG( 7030 ) ;

            vince = loc_ell.Distance( _p1, _p2 ) ;
            haver = haversineFormula( _p1, _p2 ) ;

            ratio = haver/vince ;
            if ( ( vince < 0 ) || ( ratio > 1.1 ) || ( ratio < 0.9 ) )
              return haver ;
            else
              return vince ;
          }

          protected internal double distance2SegmentWGS( DRAROVEL_Point     _p0   ,
                                                         DRAROVEL_Point     _p1   ,
                                                         DRAROVEL_Point     _p2   ,
                                                         bool           _togc ,
                                                         out DRAROVEL_Point _out
                                                       ) {
            DRAROVEL_Point A, B, C, IP, LP, LQP ;
            double     sinLB, cosLB, sinLamB, cosLamB,
                       sinLC, cosLC, sinLamC, cosLamC,
                       tanLamB, tanLamC,
                       nx, ny, nz,
                       sinO, cosO, sinPA,
                       sinL, cosL, tanPhi,
                       sinLP, cosLP, tanPhiP,
                       qx, qy, qz,
                       dist1, dist2, result ;
            int        dcd1, dcd2 ;

            // Solution of spherical triangle SBA.
            // S - point to search
            // A - point1 of segment
            // B - point2 of segment

            IP  = new DRAROVEL_Point() ;
            LP  = new DRAROVEL_Point() ;
            LQP = new DRAROVEL_Point() ;

            A = _p0;
            B = _p1;
            C = _p2;

            if ( B.X > C.X ) dcd1 = 1 ;
                        else dcd1 = 2 ;
            if ( B.Y > C.Y ) dcd2 = 1 ;
                        else dcd2 = 2 ;

            sinLB   = RTL.__Global.Sin( B.X ) ;
            cosLB   = RTL.__Global.Cos( B.X ) ;
            sinLamB = RTL.__Global.Sin( B.Y ) ;
            cosLamB = RTL.__Global.Cos( B.Y ) ;
            sinLC   = RTL.__Global.Sin( C.X ) ;
            cosLC   = RTL.__Global.Cos( C.X ) ;
            sinLamC = RTL.__Global.Sin( C.Y ) ;
            cosLamC = RTL.__Global.Cos( C.Y ) ;
            tanLamB = RTL.__Global.Tan( B.Y ) ;
            tanLamC = RTL.__Global.Tan( C.Y ) ;

            // great circle through B and C
            nx = tanLamC * sinLB - tanLamB * sinLC ;
            ny = tanLamB * cosLC - tanLamC * cosLB ;
            nz = cosLB * sinLC - sinLB * cosLC ;

            sinO  = cosLamB * sinLB * sinLamC - cosLamC * sinLC * sinLB ;
            cosO  = cosLamB * cosLB * sinLamC - cosLamC * cosLC * sinLB ;
            sinPA = cosLamB * cosLB * cosLamC * sinLC - cosLamC * cosLC * cosLamB * sinLB ;

            IP.X = RTL.__Global.ArcTan2( cosO, sinO ) ;
            IP.Y = RTL.__Global.ArcSin( sinPA ) ;

            sinL    = RTL.__Global.Sin( A.X ) ;
            cosL    = RTL.__Global.Cos( A.X ) ;
            tanPhi  = RTL.__Global.Tan( A.Y ) ;
            sinLP   = RTL.__Global.Sin( IP.X ) ;
            cosLP   = RTL.__Global.Cos( IP.X ) ;
            tanPhiP = RTL.__Global.Tan( IP.Y ) ;

            // great circle through A and the pole of the segment
            qx = tanPhi * sinLP - tanPhiP * sinL ;
            qy = tanPhiP * cosL - tanPhi * cosLP ;
            qz = cosLP * sinL - sinLP * cosL ;

            LP.X = RTL.__Global.ArcTan2( qx * nz - nx * qz, ny * qz - qy * nz ) ;
            // preliminary solution. Limited to interval -Pi, Pi
            LP.Y = RTL.__Global.ArcTan2( -( nx * RTL.__Global.Cos( LP.X ) + ny * RTL.__Global.Sin( LP.X ) ), nz ) ;

            // get equal solution in interval -Pi..Pi

            if ( LP.X < 0 ) LQP.X = LP.X + Math.PI ;
                       else LQP.X = LP.X - Math.PI ;

            // result normalize to -pi/2, pi/2
            if ( LP.Y > Math.PI / 2 ) LP.Y = LP.Y - Math.PI ;
            else if ( LP.Y < -Math.PI / 2 ) LP.Y = LP.Y + Math.PI ;

            LQP.Y = - LP.Y ;

            if ( haversineFormula( A, LQP ) < haversineFormula( A, LP ) )
              LP = LQP ;

            if ( _togc ) {
              // point on the great circle
              _out = LP ;
              return distanceWGS( A, LP ) ;
            }

            if ( ( LP.X >= Math.Min( B.X, C.X ) ) && ( LP.X <= Math.Max( B.X, C.X ) ) ) {
              if ( ( LP.Y >= Math.Min( B.Y, C.Y ) ) && ( LP.Y <= Math.Max( B.Y, C.Y ) ) )
                _out = LP ;
              else if ( LP.Y > Math.Max( B.Y, C.Y ) )
                _out = boundPointMaxY( dcd2, B, C ) ;
              else
                _out = boundPointMinY( dcd2, C, B ) ;
              result = distanceWGS( A, _out ) ;
            }
            else if ( ( LP.Y >= Math.Min( B.Y, C.Y ) ) && ( LP.Y <= Math.Max( B.Y, C.Y ) ) ) {
              if ( ( LP.X >= Math.Min( B.X, C.X ) ) && ( LP.X <= Math.Max( B.X, C.X ) ) )
                _out = LP ;
              else if ( LP.X > Math.Max( B.X, C.X ) )
                _out = boundPointMaxX( dcd1, B, C ) ;
              else
                _out = boundPointMinX( dcd1, C, B ) ;
              result = distanceWGS( A, _out ) ;
            }
            else {
              // outside both ranges - nearest end point of the segment
              dist1 = distanceWGS( A, B ) ;
              dist2 = distanceWGS( A, C ) ;

              if ( dist1 < dist2 ) {
                _out = B ;
                result = dist1 ;
              }
              else {
                _out = C ;
                result = dist2 ;
              }
            }
            return result ;
          }

    #endregion _DISTANCE

    #region ExplicitConstructors
      public DRAROVEL_Shape()
        : this( null, null, false, -1, null, DRAROVEL_DimensionType.gisDimensionTypeUnknown )
      {
      }

      public DRAROVEL_Shape( DRAROVEL_Shape       _source ,
                         DRAROVEL_Bytes       _ptr    ,
                         bool             _mapped ,
                         int              _uid    ,
                         DRAROVEL_LayerVector _layer
                       )
        : this( _source, _ptr, _mapped, _uid, _layer, DRAROVEL_DimensionType.gisDimensionTypeUnknown )
      {
      }

      public DRAROVEL_Shape( DRAROVEL_DimensionType _dim )
        : this( null, null, false, -1, null, _dim )
      {
      }
    #endregion ExplicitConstructors

    #region DRAROVEL_Shape

      public DRAROVEL_Shape CreateCopyCS( DRAROVEL_CSCoordinateSystem _cs ) {
        if ( Layer == null )
          return CreateCopy() ;
        else
          return __Global.GisCreateReprojectedShape( this, Layer.CS, _cs ) ;
      }

      public virtual void Recreate( DRAROVEL_Shape       _source ,
                                    DRAROVEL_Bytes       _ptr    ,
                                    bool             _mapped ,
                                    int              _uid    ,
                                    DRAROVEL_LayerVector _layer
                                  ) {
        Recreate( _source, _ptr, _mapped, _uid, _layer, DRAROVEL_DimensionType.gisDimensionTypeUnknown ) ;
      }

      public virtual void Recreate( DRAROVEL_Shape         _source ,
                                    DRAROVEL_Bytes         _ptr    ,
                                    bool               _mapped ,
                                    int                _uid    ,
                                    DRAROVEL_LayerVector   _layer  ,
                                    DRAROVEL_DimensionType _dim
                                  ) {
        bool             mapped ;
        int              uid   = 0 ;
        DRAROVEL_LayerVector layer = null ;
        object           obj ;

        FManageRTree = false ;
        // delete previous shape's memory
        if ( FParts != null ) {
          if ( !IsMapped ) FParts.Reset() ;
          obj = FParts ;
          __Global.FreeObject( ref obj ) ;
          FParts = null ;
        }
        if ( FPartTypes != null ) {
          if ( !IsMapped ) FPartTypes.Reset() ;
          obj = FPartTypes ;
          __Global.FreeObject( ref obj ) ;
          FPartTypes = null ;
        }
        if ( FPoints != null ) {
          if ( !IsMapped ) FPoints.Reset() ;
          obj = FPoints ;
          __Global.FreeObject( ref obj ) ;
          FPoints = null ;
        }
        if ( FPointsZ != null ) {
          if ( !IsMapped ) FPointsZ.Reset() ;
          obj = FPointsZ ;
          __Global.FreeObject( ref obj ) ;
          FPointsZ = null ;
        }
        if ( FPointsM != null ) {
          if ( !IsMapped ) FPointsM.Reset() ;
          obj = FPointsM ;
          __Global.FreeObject( ref obj ) ;
          FPointsM = null ;
        }
        obj = FParams ;
        __Global.FreeObject( ref obj ) ;
        FParams = obj as DRAROVEL_ParamsSectionVector ;
        obj = mappedFields ;
        __Global.FreeObject( ref obj ) ;
        mappedFields = obj as DRAROVEL_FieldList ;
        // copy properties from source shape
        // or clear if source is nil
        if ( ( _source != null ) && ( !_source.IsEmpty ) ) {
          mapped = _source.IsMapped ;
          if ( _source.FParts != null ) FParts = new DRAROVEL_Bytes( _source.FParts.Memory, _source.FParts.Position ) ;
          if ( _source.FPartTypes != null ) FPartTypes = new DRAROVEL_Bytes( _source.FPartTypes.Memory, _source.FPartTypes.Position ) ;
          if ( _source.FPoints != null ) FPoints = new DRAROVEL_Bytes( _source.FPoints.Memory, _source.FPoints.Position ) ;
          if ( _source.FPointsZ != null ) FPointsZ = new DRAROVEL_Bytes( _source.FPointsZ.Memory, _source.FPointsZ.Position ) ;
          if ( _source.FPointsM != null ) FPointsM = new DRAROVEL_Bytes( _source.FPointsM.Memory, _source.FPointsM.Position ) ;
          FPointsZMin = _source.FPointsZMin ;
          FPointsZMax = _source.FPointsZMax ;
          FPointsMMin = _source.FPointsMMin ;
          FPointsMMax = _source.FPointsMMax ;
          FShapeType = _source.ShapeType ;
          FDimension = _source.Dimension ;
          FIsReverted = _source.FIsReverted ;
          FIsDeleted = _source.FIsDeleted ;
          FIsFixed = _source.FIsFixed ;
          FIsHidden = _source.FIsHidden ;
          FIsSelected = _source.FIsSelected ;
          Tag = _source.Tag ;
          TagPointer = _source.TagPointer ;
          if ( _uid == 0 ) uid = _source.FUid ;
          if ( _layer == null ) layer = _source.FLayer ;
        }
        else {
          mapped = _mapped ;
          uid = _uid ;
          layer = _layer ;
          FDimension = _dim ;
          FIsReverted = false ;
          FIsDeleted = false ;
          FIsFixed = false ;
          FIsHidden = false ;
          FIsSelected = false ;

          Tag = 0 ;
        }

        FShape3D = ( FDimension >= DRAROVEL_DimensionType.gisDimensionTypeXYZ ) &&
                   ( FDimension <= DRAROVEL_DimensionType.gisDimensionTypeXYZM ) ;

        // prepare geometry of new shape
        if ( _uid != 0 )
          uid = _uid ;
        if ( _layer != null )
          layer = _layer ;
        if ( _ptr != null )
          prepareGeometry( _ptr ) ;
        FIsMapped = mapped ;
        FUid = uid ;
        FLayer = layer ;
        FIsEmpty = getIsEmpty() ;
        if ( ( !IsEmpty ) && ( !IsMapped ) )
            duplicateGeometry() ;

        if ( ( _source != null ) && ( _source.FParams != null ) ) {
          FParams = new DRAROVEL_ParamsSectionVector() ;
          FParams.Assign( _source.FParams ) ;
        }
        // FParams maybe nil here

        if ( ( _source != null ) && ( _source.mappedFields != null ) ) {
          mappedFields = new DRAROVEL_FieldList() ;
          _source.mappedFields.CopyTo( mappedFields ) ;
        }

        TagInternal = 0 ;
      }

      public DRAROVEL_Shape PrepareExportShape( DRAROVEL_CSCoordinateSystem _cs        ,
                                            DRAROVEL_Extent             _extent    ,
                                            bool                    _truncate  ,
                                            bool                    _copyfield
                                          ) {
        DRAROVEL_Shape shapetrunc, shape ;
        object     shapeproj ;

      // first truncate so we will have to convert as few points as possible

        if ( _truncate )
          shapetrunc = GetIntersect( _extent ) ;
        else
          shapetrunc = this ;

        if ( ( Layer != null ) && ( shapetrunc != null ) &&
             ( Layer.CS.CanConvert( _cs ) || ( Layer.Transform != null ) && Layer.Transform.Active ) ) {
          shape = shapetrunc.CreateCopyCS( _cs ) ;
          if ( shapetrunc != this ) {
            shapeproj = shapetrunc ;
            __Global.FreeObject( ref shapeproj ) ;
            shapetrunc = shapeproj as DRAROVEL_Shape ;
          }
        }
        else
          shape = shapetrunc ;
        if ( _copyfield && ( shape != null ) && !( shape == this ) ) {
          shape.Layer = this.Layer ;
          shape.CopyFields( this ) ;
        }
        return shape ;
      }

      public void SetParamsInternal( DRAROVEL_ParamsSectionVector _value ) {
        FParams = _value ;
      }


      public void SetPosition( DRAROVEL_Point       _ptg   ,
                               DRAROVEL_LayerVector _layer ,
                               double           _prec
                             ) {
        DRAROVEL_Point pt_sel ;
        DRAROVEL_Point pt_ref ;
        double     prc  = 0 ;
        int        psel = 0 ;
        DRAROVEL_Shape shp ;
        DRAROVEL_Shape shp_org ;
        DRAROVEL_Lock  lv_lock ;
        object     obj ;

        lv_lock = lockMode ;

        if ( ( lockMode < DRAROVEL_Lock.gisLockProjection ) && ( Layer != null ) )
          pt_ref = Layer.Unproject( _ptg ) ;
        else
          pt_ref = _ptg ;

        if ( _layer != null ) {
          if ( ( lockMode >= DRAROVEL_Lock.gisLockProjection ) && ( Layer != null ) )
            pt_sel = Layer.Project( _ptg ) ;
          else
            pt_sel = _ptg ;

          shp = _layer.LocateEx( pt_sel, _prec, -1, ref prc, ref psel, ref pt_sel ) ;
          if ( shp != null ) {
            pt_ref = pt_sel ;
            if ( Layer != null )
              pt_ref = Layer.Unproject( pt_sel ) ;
          }
        }

        // playing with lockMode can be performed only on Spatial Index
        // level 0 or 1 as lockProjection is not used
        if ( lockMode < DRAROVEL_Lock.gisLockProjection )
           lockMode = DRAROVEL_Lock.gisLockProjection ;
        try {

          if ( !IsEmpty ) {
            if ( __Global.GisIsSamePoint( Centroid(), pt_ref ) )
              return ;
          }
          else {
            Reset() ;
            AddPart() ;
            AddPoint( pt_ref ) ;

            if ( lv_lock == DRAROVEL_Lock.gisLockNone ) Unlock() ;
            if ( Layer != null ) Invalidate( !Layer.DirectMode ) ;
            return ;
          }

          pt_sel = __Global.GisPointsDelta( pt_ref, Centroid() ) ;

          shp_org = CreateCopy() ;
          try {
             shp_org.Lock( DRAROVEL_Lock.gisLockProjection ) ;

             try {
               Reset() ;

               Lock( DRAROVEL_Lock.gisLockProjection ) ;
               try {
                for ( int i = 0 ; i <= shp_org.GetNumParts() - 1 ; i++ ) {
                  AddPart() ;
                  for ( int j = 0 ; j <= shp_org.GetPartSize( i ) - 1 ; j++ ) {
                    AddPoint3D( __Global.GisMovePoint3D( shp_org.GetPoint3D( i, j ),
                                                         __Global.GisPoint3DFrom2D( pt_sel ) ) ) ;
                  }
                }
               }
               finally {
                Unlock() ;
               }

               shp_org.IsHidden = true ;
               if ( Layer != null ) {
                shp_org.Invalidate( !Layer.DirectMode ) ;
                Invalidate( !Layer.DirectMode ) ;
               }
             }
             finally {
              shp_org.Unlock() ;
             }
          }
          finally {
            obj = shp_org ;
            __Global.FreeObject( ref obj ) ;
          }


        }
        finally {
          // set deafult
          lockMode = lv_lock ;
        }
      }


      public virtual void Lock( DRAROVEL_Lock _lock ) {
        lockMode = _lock ;
        lockModified = false ;
      }

      public virtual void Unlock() {
        DRAROVEL_Lock     lvLockOld ;
        DRAROVEL_Extent   ext_old   = new DRAROVEL_Extent() ;
        DRAROVEL_Extent   ext3d_old = new DRAROVEL_Extent() ;
        int           sz ;
        DRAROVEL_Extent3D shape_ext ;

        if ( lockMode == DRAROVEL_Lock.gisLockNone ) return ;

        // just fix extent and stop
        if ( lockMode == DRAROVEL_Lock.gisLockInternal ) {
          if ( lockModified )
            FUpdateExtent( ref ext_old ) ;
          lockModified = false ;
          return ;
        }

        try {
          lvLockOld = lockMode ;

          if ( !lockModified ) return ;
          if ( IsMapped ) return ;

          if ( IsEmpty ) return ;

          lockMode = DRAROVEL_Lock.gisLockProjection ;

          if ( FShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon ) {
            for ( int i = 0 ; i <= GetNumParts() - 1 ; i++ ) {
              sz = GetPartSize( i ) - 1 ;
              if ( ( __Global.GisIsSamePoint( GetPoint( i, 0 ), GetPoint( i, sz ) ) == false ) || ( sz < 1 ) ) {
                if ( FShape3D )
                  insertPoint3D( i, -1, GetPoint3D( i, 0 ) ) ;
                else
                  insertPoint( i, -1, GetPoint( i, 0 ) ) ;
              }
            }
          }
          else
          if ( FShapeType == DRAROVEL_ShapeType.gisShapeTypeMultiPoint ) {
            for ( int i = 0 ; i <= GetNumParts() - 1 ; i++ ) {
              sz = GetPartSize( i ) - 1 ;
              if ( sz < 1 ) {
                if ( FShape3D )
                  insertPoint3D( i, -1, GetPoint3D( i, 0 ) ) ;
                else
                  insertPoint( i, -1, GetPoint( i, 0 ) ) ;
              }
            }
          }

          ext3d_old.XMin = FParts.ReadDouble( 0 ) ;
          ext3d_old.YMin = FParts.ReadDouble( 8 ) ;
          ext3d_old.XMax = FParts.ReadDouble( 16 ) ;
          ext3d_old.YMax = FParts.ReadDouble( 24 ) ;

          FUpdateExtent( ref ext_old ) ;

          if ( Layer == null ) return ;

          shape_ext = __Global.GisExtent3D( ext_old.XMin, ext_old.YMin,
                                            FPointsZMin,
                                            FPointsMMin,
                                            ext_old.XMax, ext_old.YMax,
                                            FPointsZMax,
                                            FPointsMMax
                                          ) ;

          if ( !__Global.GisIsSameExtent( ext_old, ext3d_old ) ) {
            // if locked just fix new layer extent
            if ( lvLockOld < DRAROVEL_Lock.gisLockExtent )
              Layer.Extent3D = __Global.GisMaxExtent3D( Layer.Extent3D, shape_ext ) ;
            UpdateIndex() ;
          }
        }
        finally {
          lockMode = DRAROVEL_Lock.gisLockNone ;
          lockModified = false ;
        }
      }

      public virtual bool AddPointBearing( double _bearing  ,
                                           double _distance
                                         ) {
        return AddPointBearing( _bearing, _distance, false ) ;
      }

      public virtual bool AddPointBearing( double _bearing  ,
                                           double _distance ,
                                           bool   _compass
                                         ) {
        DRAROVEL_Point point ;
        DRAROVEL_Point pt1, pt2 ;
        double     az ;
        int        part ;
        int        np ;

        point = new DRAROVEL_Point() ;
        part = GetNumParts() - 1 ;
        if ( part < 0 )
          return false ;

        np = GetPartSize( part ) ;
        if ( _compass ) {
            if ( np < 1 )
              return false ;

            if ( ( ( FShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon ) &&
                   ( np > 1 ) ) &&
                 ( __Global.GisIsSamePoint( GetPoint( part, np - 1 ), GetPoint( part, 0 ) ) ) )
               pt2 = GetPoint( part, np - 2 ) ;
            else
               pt2 = GetPoint( part, np - 1 ) ;

            az = _bearing ;

        }
        else {
            if ( np < 2 )
              return false ;

            if ( ( ( FShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon ) &&
                   ( np > 2 ) ) &&
                 ( __Global.GisIsSamePoint( GetPoint( part, np - 1 ), GetPoint( part, 0 ) ) ) ) {
               pt1 = GetPoint( part, np - 3 ) ;
               pt2 = GetPoint( part, np - 2 ) ;
            }
            else {
               pt1 = GetPoint( part, np - 2 ) ;
               pt2 = GetPoint( part, np - 1 ) ;
            }

            az = this.GetAzimuth( pt2.X - pt1.X, pt2.Y - pt1.Y ) ;
            az = az + _bearing ;
        }

        point.X  = pt2.X + RTL.__Global.Sin( az ) * _distance ;
        point.Y  = pt2.Y + RTL.__Global.Cos( az ) * _distance ;

        AddPoint( point ) ;
        return true ;
      }

      public virtual void AddPart() {
        DRAROVEL_Extent ext = new DRAROVEL_Extent() ;

        unmapGeometry() ;
        FIsFixed = false ;

        // set empty shape size
        if ( IsEmpty ) {
          reallocGeometry() ;
          FParts.WriteInt32( 36, 0 ) ;
          FParts.WriteInt32( 32, 1 ) ;
          FParts.WriteInt32( 40, 0 ) ; // pointer to first point in Points

          ext.XMin = 0 ;
          ext.XMax = 0 ;
          ext.YMin = 0 ;
          ext.YMax = 0 ;
          FParts.WriteDouble( 0 , ext.XMin ) ;
          FParts.WriteDouble( 8 , ext.YMin ) ;
          FParts.WriteDouble( 16, ext.XMax ) ;
          FParts.WriteDouble( 24, ext.YMax ) ;

          if ( FPartTypes != null ) FPartTypes.WriteInt32( 0, (int)DRAROVEL_PartType.gisPartTypeRing ) ;
        }

        // check if active part contain something,add new otherwise
        else if ( GetPartSize( GetNumParts() - 1 ) > 0 ) {
          reallocGeometry() ;
          FParts.Inc( 32 ) ;
          FParts.WriteInt32( 40 + ( GetNumParts() - 1 ) * 4, GetNumPoints() ) ;

          if ( FPartTypes != null ) FPartTypes.WriteInt32( ( GetNumParts() - 1 ) * 4, (int)DRAROVEL_PartType.gisPartTypeRing ) ;
        }

        layerModified( true ) ;
      }

      public virtual unsafe DRAROVEL_Point GetPoint( int _part ,
                                                 int _pos
                                               ) {
        int        offset ;
        DRAROVEL_Point result = new DRAROVEL_Point() ;

        if ( FShape3D )
          result = __Global.GisPoint2DFrom3D( GetPoint3D( _part, _pos ) ) ;
        else {
          offset = ( FParts.ReadInt32( 40 + _part*4 ) + _pos ) * sizeof( DRAROVEL_Point ) ;
          result.X = FPoints.ReadDouble( offset ) ;
          result.Y = FPoints.ReadDouble( offset+8 ) ;
          if ( ( lockMode < DRAROVEL_Lock.gisLockProjection ) &&
               ( Layer != null ) )
            Layer.Project_Ref( ref result ) ;
        }

        return result ;
      }

    #endregion DRAROVEL_Shape
  }

#if RETAIL
  #pragma warning restore 1591
#endif
}
//==================================END OF FILE=================================
