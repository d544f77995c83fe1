namespace LorlaRel.NDK
{
  using System;

  using LorlaRel.RTL;

  /// <summary>
  /// Fahey projection
  /// </summary>
  public class DRAROVEL_CSProjFahey : DRAROVEL_CSProjAbstract
  {
    #region Private

    /// <summary>
    /// Method that is called when set of parameters has been changed.
    /// </summary>
    protected internal override void datumChanged()
    {
      // The validity is set after the base class has refreshed its parameters, because it reads
      // FParameters.CentralMeridian. The two limits sit just under pi and pi/2, by about 0.0002
      // rad.
      base.datumChanged();
      setValidity( FParameters.CentralMeridian, 3.141418120664594, 0, 1.570621793869697 );
    }
    #endregion
    #region Constructors

    /// <summary>
    /// DRAROVEL_CSProjFahey constructor
    /// </summary>
    /// <param name="_epsg">
    /// EPSG code
    /// </param>
    /// <param name="_wkt">
    /// WKT string
    /// </param>
    public DRAROVEL_CSProjFahey(
       int    _epsg ,
       String _wkt
     )
      : base( _epsg, _wkt )
    {
      FSubtype       = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
      FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian |
                       DRAROVEL_CSProjParameter.gppFalseEasting    |
                       DRAROVEL_CSProjParameter.gppFalseNorthing;
      FIsRevertible  = true;
      FIsEllipsoid   = false;
      FIsSpheroid    = true;
      FDescription   = "";
      // The flags and parameter set must be assigned before this call, which initialises the
      // derived state and the validity.
      datumChanged();
    }

    /// <summary>
    /// Create a copy of current projection.
    /// </summary>
    /// <returns>
    /// Projection copy.
    /// </returns>
    public override DRAROVEL_CSProjAbstract CreateCopy()
    {
      // The copy is rebuilt from EPSG and WKT, so the constructor recomputes all derived state
      // rather than copying fields.
      return new DRAROVEL_CSProjFahey( EPSG, WKT );
    }
    #endregion

    /// <summary>
    /// Project.
    /// </summary>
    /// <param name="_coords">
    ///   Input/Output coordinates.
    /// </param>
    public override void Project3D_Ref(
      ref DRAROVEL_Point3D _coords
     )
    {
      double A, lam = 0, phi = 0 ;

      projectPre( _coords, ref lam, ref phi ) ;
      // t = tan(phi/2) lies in [-1, 1] for latitudes in [-pi/2, pi/2]. The northing is 1.819152 *
      // t, so phi = 0 gives 0 and phi = pi/2 gives 1.819152.
      var t = RTL.__Global.Tan( 0.5 * phi ) ;
      double c = 1.819152 * t ;
      A = 1 - t * t ;
      // At the poles t * t reaches 1, and rounding can push 1 - t * t slightly below zero.
      // Clamping to zero keeps Sqrt from returning NaN and makes the easting collapse to 0 there.
      if ( A <= 0 )
        A = 0;
      else
        A = RTL.__Global.Sqrt( A ) ;

      // The easting shrinks with latitude by sqrt(1 - t^2). For example, at phi = 0 it is 0.819152
      // * lam, and at the pole it is 0 for every lam.
      t = 0.819152 * lam * A ;

      projectPost( ref _coords, t, c ) ;
    }

    /// <summary>
    /// Unproject.
    /// </summary>
    /// <param name="_coords">
    ///   Input/Output coordinates.
    /// </param>
    public override void Unproject3D_Ref(
      ref DRAROVEL_Point3D _coords
     )
    {
      double lam, phi ;
      double x1 = 0, y1 = 0 ;

      unprojectPre( _coords, ref x1, ref y1 ) ;
      // Dividing by the same 1.819152 used in Project3D_Ref recovers t = tan(phi/2), so the ArcTan
      // below inverts it exactly.
      y1 /= 1.819152;

      phi = 2 * RTL.__Global.ArcTan( y1 );

      y1 = 1 - y1 * y1;
      // Near the poles 1 - t^2 goes to zero and the division below would blow up. Any longitude is
      // valid there, so 0 is returned instead.
      if ( RTL.__Global.Abs( y1 ) < 1e-07 )
        lam = 0;
      else
        lam = x1 / ( 0.819152 * RTL.__Global.Sqrt( y1 ) );

      unprojectPost( ref _coords, lam, phi ) ;
    }

    /// <summary>
    ///   Metaclass of the projection.
    /// </summary>
    /// <returns>
    ///   Metaclass instance.
    /// </returns>
    public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
    {
      return DRAROVEL_CSProjFahey.MetaClass.fInstance;
    }

    #region MetaClass
    /// <summary>
    ///   DRAROVEL_CSProjFahey metaclass information.
    /// </summary>
    public class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
    {
      /// <summary>
      /// A single shared metaclass instance is created once per type and returned by GetMetaClass
      /// and Instance.
      /// </summary>
      internal static readonly DRAROVEL_CSProjFahey.MetaClass fInstance =
                                   new DRAROVEL_CSProjFahey.MetaClass();
      /// <summary>
      ///   MetaClass constructor.
      /// </summary>
      public MetaClass(
                    
                    )
        : base()
      { }

      /// <summary>
      ///   Class instance.
      /// </summary>
      public static DRAROVEL_CSProjFahey.MetaClass Instance { get { return fInstance; } }
      /// <summary>
      ///   Type of the class instance.
      /// </summary>
      public override Type ActualType { get { return typeof( DRAROVEL_CSProjFahey ) ; } }
      /// <summary>
      ///   Create a new class instance.
      /// </summary>
      /// <param name="_epsg">EPSG code</param>
      /// <param name="_wkt">WKT string</param>
      /// <returns>
      ///   New class instance.
      /// </returns>
      public override Object @new (
       Int32 _epsg,
       String _wkt
      )
      {
        // Each call builds a new projection. The constructor runs datumChanged(), so the result is
        // ready to use.
        return new DRAROVEL_CSProjFahey( _epsg, _wkt );
      }
    }
    #endregion
  }
  
  

  /// <summary>
  /// Foucaut Sinusoidal projection
  /// </summary>
  public class DRAROVEL_CSProjFoucautSinusoidal : DRAROVEL_CSProjAbstract
  {
    #region Private

    ///<summary>
    /// Known parameters.
    /// </summary>
    protected double Q_n;
    ///<summary>
    /// Known parameters.
    /// </summary>
    protected double Q_n1;

    #endregion

    #region Private Methods

    /// <summary>
    /// Method that is called when a set of parameters has been changed.
    /// </summary>
    protected internal override void datumChanged()
    {
      base.datumChanged();
      setValidity( FParameters.CentralMeridian, 3.141418120664594, 0, 1.570621793869697 );
    }
    #endregion
    #region Constructors

    /// <summary>
    /// DRAROVEL_CSProjFoucautSinusoidal constructor
    /// </summary>
    /// <param name="_epsg">
    /// EPSG code
    /// </param>
    /// <param name="_wkt">
    /// WKT string
    /// </param>
    public DRAROVEL_CSProjFoucautSinusoidal(
       int    _epsg ,
       String _wkt
     )
      : base( _epsg, _wkt )
    {
      FSubtype       = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
      FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian |
                       DRAROVEL_CSProjParameter.gppFalseEasting    |
                       DRAROVEL_CSProjParameter.gppFalseNorthing;
      FIsRevertible  = true;
      FIsEllipsoid   = false;
      FIsSpheroid    = true;
      FDescription   = "";
      // Q_n and Q_n1 must be set before datumChanged() and before any projection call, because
      // both directions read them. Q_n1 is kept equal to 1 - Q_n.
      Q_n            = 0.75;
      Q_n1           = 1 - Q_n;
      datumChanged();
    }

    /// <summary>
    /// Create a copy of current projection.
    /// </summary>
    /// <returns>
    /// Projection copy.
    /// </returns>
    public override DRAROVEL_CSProjAbstract CreateCopy()
    {
      return new DRAROVEL_CSProjFoucautSinusoidal( EPSG, WKT );
    }
    #endregion

    /// <summary>
    /// Project.
    /// </summary>
    /// <param name="_coords">
    ///   Input/Output coordinates.
    /// </param>
    public override void Project3D_Ref(
      ref DRAROVEL_Point3D _coords
     )
    {
      double lam = 0, phi = 0 ;
      double c ;

      projectPre( _coords, ref lam, ref phi ) ;

      c = RTL.__Global.Cos( phi );
      // The easting is scaled by cos(phi) / (Q_n + Q_n1 * cos(phi)). With Q_n = 0.75, that factor
      // is 1 at the equator and 0 at the poles.
      lam = lam * c / ( Q_n + Q_n1 * c );
      // The northing blends a linear term and a sine term. For example, phi = pi/2 gives 0.75 *
      // 1.5708 + 0.25 * 1 = 1.4281.
      phi = Q_n * phi + Q_n1 * RTL.__Global.Sin( phi );

      projectPost( ref _coords, lam, phi ) ;
    }

    /// <summary>
    /// Unproject.
    /// </summary>
    /// <param name="_coords">
    ///   Input/Output coordinates.
    /// </param>
    public override void Unproject3D_Ref(
      ref DRAROVEL_Point3D _coords
     )
    {
      double lam, phi ;
      double x1 = 0, y1 = 0, c ;

      unprojectPre( _coords, ref x1, ref y1 ) ;

      if ( Q_n != 0 )
      {
        double Dphi ;
        int i ;
        phi = y1 ;
        // The loop body runs at most 11 times: i starts at 10 and the loop stops once --i drops
        // below zero.
        i = 10 ;
        do
        {
          // This is a Newton step on f(phi) = Q_n * phi + Q_n1 * sin(phi) - y1, using f'(phi) =
          // Q_n + Q_n1 * cos(phi). With Q_n = 0.75 the derivative is at least 0.5, so the step
          // never divides by zero.
          Dphi = ( Q_n * phi + Q_n1 * RTL.__Global.Sin( phi ) - y1 ) /
                 ( Q_n + Q_n1 * RTL.__Global.Cos( phi ) ) ;
          phi -= Dphi ;
          if ( RTL.__Global.Abs( Dphi ) < 1e-07 )
            break ;
        } while ( --i >= 0 );
        // i is negative only when no step fell below 1e-07. The latitude is then taken to be the
        // pole on the side given by the sign of y1.
        if ( i < 0 )
        {
          if ( y1 < 0 )
            phi = -1.5707963267948966;
          else
            phi = 1.5707963267948966;
        }
      }
      else
        phi = utAasin( y1 );

      c = RTL.__Global.Cos( phi );
      lam = x1 * ( Q_n + Q_n1 * c ) / c ;

      unprojectPost( ref _coords, lam, phi ) ;
    }

    /// <summary>
    ///   Metaclass of the projection.
    /// </summary>
    /// <returns>
    ///   Metaclass instance.
    /// </returns>
    public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
    {
      return DRAROVEL_CSProjFoucautSinusoidal.MetaClass.fInstance;
    }

    #region MetaClass
    /// <summary>
    ///   DRAROVEL_CSProjFoucautSinusoidal metaclass information.
    /// </summary>
    public class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
    {
      internal static readonly DRAROVEL_CSProjFoucautSinusoidal.MetaClass fInstance =
                                   new DRAROVEL_CSProjFoucautSinusoidal.MetaClass();
      /// <summary>
      ///   MetaClass constructor.
      /// </summary>
      public MetaClass(
                    
                    )
        : base()
      { }

      /// <summary>
      ///   Class instance.
      /// </summary>
      public static DRAROVEL_CSProjFoucautSinusoidal.MetaClass Instance { get { return fInstance; } }
      /// <summary>
      ///   Type of the class instance.
      /// </summary>
      public override Type ActualType { get { return typeof( DRAROVEL_CSProjFoucautSinusoidal ) ; } }
      /// <summary>
      ///   Create a new class instance.
      /// </summary>
      /// <param name="_epsg">EPSG code</param>
      /// <param name="_wkt">WKT string</param>
      /// <returns>
      ///   New class instance.
      /// </returns>
      public override Object @new (
       Int32 _epsg,
       String _wkt
      )
      {
        return new DRAROVEL_CSProjFoucautSinusoidal( _epsg, _wkt );
      }
    }
    #endregion
  }
  
  /// <summary>
  /// Ginsburg VIII projection
  /// </summary>
  public class DRAROVEL_CSProjGinsburg_VIII : DRAROVEL_CSProjAbstract
  {
    #region Private

    /// <summary>
    /// Method that is called when set of parameters has been changed.
    /// </summary>
    protected internal override void datumChanged()
    {
      // No validity limits are set for this projection beyond those the base class applies.
      base.datumChanged();
    }
    #endregion
    #region Constructors

    /// <summary>
    /// DRAROVEL_CSProjGinsburg_VIII constructor
    /// </summary>
    /// <param name="_epsg">
    /// EPSG code
    /// </param>
    /// <param name="_wkt">
    /// WKT string
    /// </param>
    public DRAROVEL_CSProjGinsburg_VIII(
       int    _epsg ,
       String _wkt
     )
      : base( _epsg, _wkt )
    {
      FSubtype       = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
      FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian |
                       DRAROVEL_CSProjParameter.gppLatitudeOfOrigin |
                       DRAROVEL_CSProjParameter.gppFalseEasting    |
                       DRAROVEL_CSProjParameter.gppFalseNorthing;
      // Only the forward direction is implemented, so the class is flagged as not revertible.
      FIsRevertible  = false;
      FIsEllipsoid   = false;
      FIsSpheroid    = true;
      FDescription   = "Wagner IX projection, GENERAL";
      datumChanged();
    }

    /// <summary>
    /// Create a copy of current projection.
    /// </summary>
    /// <returns>
    /// Projection copy.
    /// </returns>
    public override DRAROVEL_CSProjAbstract CreateCopy()
    {
      return new DRAROVEL_CSProjGinsburg_VIII( EPSG, WKT );
    }
    #endregion

    /// <summary>
    /// Project.
    /// </summary>
    /// <param name="_coords">
    ///   Input/Output coordinates.
    /// </param>
    public override void Project3D_Ref(
      ref DRAROVEL_Point3D _coords
     )
    {
      double lam = 0, phi = 0 ;
      double x, l ;

      projectPre( _coords, ref lam, ref phi ) ;

      l = phi * phi;
      // y = phi * (1 + phi^2 / 12). For example, phi = 1 gives 1.083333.
      phi =  phi * ( 1 + l * 0.08333333333333333 ) ;
      // At this point l still holds phi^2. It is overwritten with lam^2 on the next line, so these
      // two lines must stay in this order.
      x = lam * ( 1 - 0.162388 * l ) ;
      l = lam * lam;
      // This multiplies by 0.87 - 0.000952426 * lam^4. For example, lam = pi gives 0.87 - 0.0928 =
      // 0.7772.
      x *= 0.87 - 0.000952426 * l * l ;

      projectPost( ref _coords, x, phi ) ;
    }

    /// <summary>
    ///   Metaclass of the projection.
    /// </summary>
    /// <returns>
    ///   Metaclass instance.
    /// </returns>
    public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
    {
      return DRAROVEL_CSProjGinsburg_VIII.MetaClass.fInstance;
    }

    #region MetaClass
    /// <summary>
    ///   DRAROVEL_CSProjGinsburg_VIII metaclass information.
    /// </summary>
    public class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
    {
      internal static readonly DRAROVEL_CSProjGinsburg_VIII.MetaClass fInstance =
                                   new DRAROVEL_CSProjGinsburg_VIII.MetaClass();
      /// <summary>
      ///   MetaClass constructor.
      /// </summary>
      public MetaClass(
                    
                    )
        : base()
      { }

      /// <summary>
      ///   Class instance.
      /// </summary>
      public static DRAROVEL_CSProjGinsburg_VIII.MetaClass Instance { get { return fInstance; } }
      /// <summary>
      ///   Type of the class instance.
      /// </summary>
      public override Type ActualType { get { return typeof( DRAROVEL_CSProjGinsburg_VIII ) ; } }
      /// <summary>
      ///   Create a new class instance.
      /// </summary>
      /// <param name="_epsg">EPSG code</param>
      /// <param name="_wkt">WKT string</param>
      /// <returns>
      ///   New class instance.
      /// </returns>
      public override Object @new (
       Int32 _epsg,
       String _wkt
      )
      {
        return new DRAROVEL_CSProjGinsburg_VIII( _epsg, _wkt );
      }
    }
    #endregion
  }
  
  /// <summary>
  /// Gall Stereographic projection
  /// </summary>
  public class DRAROVEL_CSProjGallStereographic : DRAROVEL_CSProjAbstract
  {
    #region Private

    /// <summary>
    /// Method that is called when set of parameters has been changed.
    /// </summary>
    protected internal override void datumChanged()
    {
      base.datumChanged();
      setValidity( FParameters.CentralMeridian, 3.141418120664594, 0, 1.570621793869697 );
    }
    #endregion
    #region Constructors

    /// <summary>
    /// DRAROVEL_CSProjGallStereographic constructor
    /// </summary>
    /// <param name="_epsg">
    /// EPSG code
    /// </param>
    /// <param name="_wkt">
    /// WKT string
    /// </param>
    public DRAROVEL_CSProjGallStereographic(
       int    _epsg ,
       String _wkt
     )
      : base( _epsg, _wkt )
    {
      FSubtype       = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
      FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian |
                       DRAROVEL_CSProjParameter.gppFalseEasting    |
                       DRAROVEL_CSProjParameter.gppFalseNorthing;
      FIsRevertible  = true;
      FIsEllipsoid   = false;
      FIsSpheroid    = true;
      FDescription   = "";
      datumChanged();
    }

    /// <summary>
    /// Create a copy of current projection.
    /// </summary>
    /// <returns>
    /// Projection copy.
    /// </returns>
    public override DRAROVEL_CSProjAbstract CreateCopy()
    {
      return new DRAROVEL_CSProjGallStereographic( EPSG, WKT );
    }
    #endregion

    /// <summary>
    /// Project.
    /// </summary>
    /// <param name="_coords">
    ///   Input/Output coordinates.
    /// </param>
    public override void Project3D_Ref(
      ref DRAROVEL_Point3D _coords
     )
    {
      double x, y;
      double lam = 0, phi = 0 ;

      projectPre( _coords, ref lam, ref phi ) ;

      // The easting is lam / sqrt(2).
      x = 0.70710678118654752440 * lam;
      // The northing is (1 + sqrt(2)/2) * tan(phi/2). For example, phi = pi/2 gives 1.70710678.
      y = 1.70710678118654752440 * RTL.__Global.Tan( 0.5 * phi );

      projectPost( ref _coords, x, y ) ;
    }

    /// <summary>
    /// Unproject.
    /// </summary>
    /// <param name="_coords">
    ///   Input/Output coordinates.
    /// </param>
    public override void Unproject3D_Ref(
      ref DRAROVEL_Point3D _coords
     )
    {
      double x, y;
      double x1 = 0, y1 = 0 ;

      unprojectPre( _coords, ref x1, ref y1 ) ;

      // sqrt(2) undoes the 1/sqrt(2) easting factor in Project3D_Ref.
      x = 1.4142135623730951 * x1;
      // 0.585786437626905 is 1 / 1.70710678 (that is, 2 - sqrt(2)), which undoes the northing
      // factor before ArcTan. If either constant changes, its counterpart in Project3D_Ref must
      // change with it.
      y = 2 * RTL.__Global.ArcTan( y1 * 0.585786437626905 );

      unprojectPost( ref _coords, x, y ) ;
    }

    /// <summary>
    ///   Metaclass of the projection.
    /// </summary>
    /// <returns>
    ///   Metaclass instance.
    /// </returns>
    public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
    {
      return DRAROVEL_CSProjGallStereographic.MetaClass.fInstance;
    }

    #region MetaClass
    /// <summary>
    ///   DRAROVEL_CSProjGallStereographic metaclass information.
    /// </summary>
    public class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
    {
      internal static readonly DRAROVEL_CSProjGallStereographic.MetaClass fInstance =
                                   new DRAROVEL_CSProjGallStereographic.MetaClass();
      /// <summary>
      ///   MetaClass constructor.
      /// </summary>
      public MetaClass(
                    
                    )
        : base()
      { }

      /// <summary>
      ///   Class instance.
      /// </summary>
      public static DRAROVEL_CSProjGallStereographic.MetaClass Instance { get { return fInstance; } }
      /// <summary>
      ///   Type of the class instance.
      /// </summary>
      public override Type ActualType { get { return typeof( DRAROVEL_CSProjGallStereographic ) ; } }
      /// <summary>
      ///   Create a new class instance.
      /// </summary>
      /// <param name="_epsg">EPSG code</param>
      /// <param name="_wkt">WKT string</param>
      /// <returns>
      ///   New class instance.
      /// </returns>
      public override Object @new (
       Int32 _epsg,
       String _wkt
      )
      {
        return new DRAROVEL_CSProjGallStereographic( _epsg, _wkt );
      }
    }
    #endregion
  }
  
  /// <summary>
  /// Lagrange Conformal projection
  /// </summary>
  public class DRAROVEL_CSProjLagrange : DRAROVEL_CSProjAbstract
  {
    #region Private

    ///<summary>
    /// Known parameters.
    /// </summary>
    protected double  Q_rw ;
    ///<summary>
    /// Known parameters.
    /// </summary>
    protected double  Q_hrw ;
    ///<summary>
    /// Known parameters.
    /// </summary>
    protected double  Q_a1 ;

    #endregion

    #region Orginal

    /// <summary>
    /// Method that is called when set of parameters has been changed.
    /// </summary>
    protected internal override void datumChanged()
    {
      double t ;

      base.datumChanged() ;

      // Q_rw is fixed to 1 here, so after the inversion Q_rw = 1 and Q_hrw = 0.5. The guard leaves
      // FError = 101 and skips the rest, which would leave Q_a1 unset.
      Q_rw = 1;
      if ( Q_rw <= 0 )
      {
        FError = 101;
        return;
      }
      Q_rw = 1.0 / Q_rw ;
      Q_hrw = 0.5 * Q_rw ;

      t = 0.5;

      // t = sin(0.5) ≈ 0.4794. A value of |t| = 1 would make (1 - t)/(1 + t) zero or divide by
      // zero, so that case sets FError = 101 instead.
      t = RTL.__Global.Sin( t ) ;

      if ( RTL.__Global.Abs( RTL.__Global.Abs( t ) - 1 ) < 1e-10 )
      {
        FError = 101;
        return;
      }

      // Q_a1 = ((1 - t)/(1 + t))^Q_hrw. For example, (0.5206 / 1.4794)^0.5 ≈ 0.5932.
      Q_a1 = RTL.__Global.Power( ( 1 - t )/( 1 + t ), Q_hrw ) ;
    }
    #endregion
    #region Constructors

    /// <summary>
    /// DRAROVEL_CSProjLagrange constructor
    /// </summary>
    /// <param name="_epsg">
    /// EPSG code
    /// </param>
    /// <param name="_wkt">
    /// WKT string
    /// </param>
    public DRAROVEL_CSProjLagrange(
       int    _epsg ,
       String _wkt
     )
      : base( _epsg, _wkt )
    {
      FSubtype       = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
      FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian |
                       DRAROVEL_CSProjParameter.gppLatitudeOfOrigin |
                       DRAROVEL_CSProjParameter.gppFalseEasting    |
                       DRAROVEL_CSProjParameter.gppFalseNorthing;
      FIsRevertible  = false;
      FIsEllipsoid   = false;
      FIsSpheroid    = true;
      FDescription   = "";
      // datumChanged() may set FError and return early, leaving Q_rw, Q_hrw or Q_a1 unassigned.
      datumChanged();
    }

    /// <summary>
    /// Create a copy of current projection.
    /// </summary>
    /// <returns>
    /// Projection copy.
    /// </returns>
    public override DRAROVEL_CSProjAbstract CreateCopy()
    {
      return new DRAROVEL_CSProjLagrange( EPSG, WKT );
    }
    #endregion

    /// <summary>
    /// Project.
    /// </summary>
    /// <param name="_coords">
    ///   Input/Output coordinates.
    /// </param>
    public override void Project3D_Ref(
      ref DRAROVEL_Point3D _coords
     )
    {
      double x, y;
      double lam = 0, phi = 0;
      double v, c;

      projectPre( _coords, ref lam, ref phi ) ;

      // At the poles the power term below becomes zero or infinite, so the poles map directly to
      // (0, ±2), with the sign taken from phi.
      if ( RTL.__Global.Abs( RTL.__Global.Abs( phi ) - 1.5707963267948966 ) < 1e-10 )
      {
        x = 0;
        if ( phi < 0 )
          y = -2;
        else
          y = 2;
      }
      else
      {
        phi = RTL.__Global.Sin( phi ) ;
        // The variable phi now holds sin(phi), which lies strictly inside (-1, 1) after the pole
        // check. That keeps both (1 + phi) and (1 - phi) positive.
        v = Q_a1 * RTL.__Global.Power( ( 1 + phi )/( 1 - phi ), Q_hrw ) ;
        lam *= Q_rw;
        // c >= 1 + cos(lam), since v + 1/v >= 2 for positive v. c can therefore get near zero only
        // when lam approaches ±pi and v approaches 1.
        c = 0.5 * ( v + 1 / v ) +  RTL.__Global.Cos( lam ) ;
        // A near-zero c would send x and y toward infinity. Instead FError = 100 is recorded and
        // projectPost receives (0, 0).
        if ( c < 1e-10 )
        {
          FError = 100;
          projectPost( ref _coords, 0, 0 ) ;
          return ;
        }
        x = 2 * RTL.__Global.Sin( lam ) / c;
        y = ( v - 1 / v ) / c;
      }

      projectPost( ref _coords, x, y ) ;
    }

    /// <summary>
    ///   Metaclass of the projection.
    /// </summary>
    /// <returns>
    ///   Metaclass instance.
    /// </returns>
    public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
    {
      return DRAROVEL_CSProjLagrange.MetaClass.fInstance;
    }

    #region MetaClass
    /// <summary>
    ///   DRAROVEL_CSProjLagrange metaclass information.
    /// </summary>
    public class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
    {
      internal static readonly DRAROVEL_CSProjLagrange.MetaClass fInstance =
                                   new DRAROVEL_CSProjLagrange.MetaClass();
      /// <summary>
      ///   MetaClass constructor.
      /// </summary>
      public MetaClass(
                    
                    )
        : base()
      { }

      /// <summary>
      ///   Class instance.
      /// </summary>
      public static DRAROVEL_CSProjLagrange.MetaClass Instance { get { return fInstance; } }
      /// <summary>
      ///   Type of the class instance.
      /// </summary>
      public override Type ActualType { get { return typeof( DRAROVEL_CSProjLagrange ) ; } }
      /// <summary>
      ///   Create a new class instance.
      /// </summary>
      /// <param name="_epsg">EPSG code</param>
      /// <param name="_wkt">WKT string</param>
      /// <returns>
      ///   New class instance.
      /// </returns>
      public override Object @new (
       Int32 _epsg,
       String _wkt
      )
      {
        return new DRAROVEL_CSProjLagrange( _epsg, _wkt );
      }
    }
    #endregion
  }
}
