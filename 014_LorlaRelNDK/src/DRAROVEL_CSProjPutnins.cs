/*
 * Converts points between geographic and planar coordinates for six pseudocylindrical projections
 * flagged for the spheroid only. There are three base classes, and each has a subclass that
 * inherits its formulas and changes only its coefficients. Project3D_Ref gets x and y from
 * projectPre, applies the class formula and passes the planar pair to projectPost. Unproject3D_Ref
 * does the reverse through unprojectPre and unprojectPost. Each constructor sets flags and
 * coefficients, then calls datumChanged. Each class's nested MetaClass singleton can build an
 * instance from an EPSG code and WKT.
 */
using System;

using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Forward formula: y becomes asin(0.883883476·sin y), t takes the cosine of that angle, then
	/// the angle is divided by 3, t is divided by the new cosine, and the sine of the new angle
	/// gives u.
	/// </summary>
	public class DRAROVEL_CSProjPutnins_P4p : DRAROVEL_CSProjAbstract
	{
		/// <summary>
		/// Q_C_x scales the easting and Q_C_y scales the northing; subclasses overwrite both in
		/// their constructors.
		/// </summary>
		protected double Q_C_x;

		protected double Q_C_y;

		/// <summary>
		/// Calls the base logic first, then setValidity keyed on the current central meridian, so
		/// any datum change reapplies the same validity values.
		/// </summary>
		protected internal override void datumChanged()
		{
			base.datumChanged();
			setValidity(FParameters.CentralMeridian, 3.141418120664594, 0.0, 1.570621793869697);
		}

		public DRAROVEL_CSProjPutnins_P4p(int _epsg, string _wkt) : base(_epsg, _wkt)
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing;
			FIsRevertible = true;
			FIsEllipsoid = false;
			FIsSpheroid = true;
			FDescription = "";
			Q_C_x = 0.874038744;
			Q_C_y = 3.883251825;
			// This runs last so that flags and coefficients are set first. For a subclass, C#
			// virtual dispatch runs the subclass override here, before the subclass constructor
			// body has assigned its own coefficients.
			datumChanged();
		}

		/// <summary>
		/// The copy is rebuilt only from EPSG and WKT through the constructor, so it gets this
		/// class's fixed coefficients.
		/// </summary>
		public override DRAROVEL_CSProjAbstract CreateCopy()
		{
			DRAROVEL_CSProjAbstract result = new DRAROVEL_CSProjPutnins_P4p(EPSG, WKT);
			return result;
		}

		public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
		{
			double x = 0;
			double y = 0;
			projectPre(_coords, ref x, ref y);
			// Worked pole case: sin y = 1 gives y ≈ 1.0841 with cosine ≈ 0.4677; after dividing by
			// 3 the angle is ≈ 0.3614 with cosine ≈ 0.9354. So t ≈ 0.5·Q_C_x·x, and u ≈ 1.373 for
			// this class. At the equator t = Q_C_x·x and u = 0.
			y = utAasin(0.883883476 *  __Global.Sin(y));
			var t = Q_C_x * x * __Global.Cos(y);
			y /= 3;
			t /= __Global.Cos(y);
			double u = Q_C_y * __Global.Sin(y);
			projectPost(ref _coords, t, u);
		}

		public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
		{
			double
				a,
				b;
			double x = 0;
			double y = 0;
			unprojectPre(_coords, ref x, ref y);
			// Undoes the forward steps in reverse order: the angle comes from u, then it is
			// tripled, and finally the first sine scaling is removed.
			b = utAasin(y / Q_C_y);
			a = x * __Global.Cos(b) / Q_C_x;
			b = 3 * b;
			a /= __Global.Cos(b);
			// 1.13137085 times 0.883883476 is about 1.0000, so this scaling undoes the forward
			// step.
			b = utAasin(1.13137085 * __Global.Sin(b));
			unprojectPost(ref _coords, a, b);
		}

		public new class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
		{
			internal static readonly MetaClass fInstance;

			static MetaClass()
			{
				fInstance = new MetaClass();
			}

			public static new MetaClass Instance => fInstance;

			public override Type ActualType => typeof(DRAROVEL_CSProjPutnins_P4p);

			public override object @new(int _epsg, string _wkt)
			{
				return new DRAROVEL_CSProjPutnins_P4p(_epsg, _wkt);
			}
		}

		public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
		{
			return DRAROVEL_CSProjPutnins_P4p.MetaClass.Instance;
		}
	}

	/// <summary>
	/// Reuses the forward and inverse formulas of DRAROVEL_CSProjPutnins_P4p unchanged and swaps
	/// only Q_C_x and Q_C_y. With Q_C_y = 4.442882938 the pole maps to u ≈ 1.571.
	/// </summary>
	public class DRAROVEL_CSProjWerenskiold_I : DRAROVEL_CSProjPutnins_P4p
	{
		protected internal override void datumChanged()
		{
			base.datumChanged();
			setValidity(FParameters.CentralMeridian, 3.141418120664594, 0.0, 1.570621793869697);
		}

		public DRAROVEL_CSProjWerenskiold_I(int _epsg, string _wkt) : base(_epsg, _wkt)
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing;
			FIsRevertible = true;
			FIsEllipsoid = false;
			FIsSpheroid = true;
			FDescription = "";
			// The base constructor has already stored its own coefficients and called
			// datumChanged. These assignments overwrite them, and datumChanged runs a second time.
			Q_C_x = 1.0;
			Q_C_y = 4.442882938;
			datumChanged();
		}

		public override DRAROVEL_CSProjAbstract CreateCopy()
		{
			DRAROVEL_CSProjAbstract result = new DRAROVEL_CSProjWerenskiold_I(EPSG, WKT);
			return result;
		}

		/// <summary>
		/// The nested MetaClass inherits from the parent's MetaClass and hides its Instance with
		/// `new`. GetMetaClass therefore returns this class's singleton.
		/// </summary>
		public new class MetaClass : DRAROVEL_CSProjPutnins_P4p.MetaClass
		{
			internal static readonly MetaClass fInstance;

			static MetaClass()
			{
				fInstance = new MetaClass();
			}

			public static new MetaClass Instance => fInstance;

			public override Type ActualType => typeof(DRAROVEL_CSProjWerenskiold_I);

			public override object @new(int _epsg, string _wkt)
			{
				return new DRAROVEL_CSProjWerenskiold_I(_epsg, _wkt);
			}
		}

		public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
		{
			return DRAROVEL_CSProjWerenskiold_I.MetaClass.Instance;
		}
	}

	/// <summary>
	/// Forward formula: u = 1.01346·y, and t = 1.01346·x·(Q_A − Q_B·sqrt(1 + 1.2158542·y²)), so Q_A
	/// and Q_B set how the east-west width narrows toward the poles.
	/// </summary>
	public class DRAROVEL_CSProjPutnins_P5 : DRAROVEL_CSProjAbstract
	{
		protected double Q_A;

		protected double Q_B;

		protected internal override void datumChanged()
		{
			base.datumChanged();
			setValidity(FParameters.CentralMeridian, 3.141418120664594, 0.0, 1.570621793869697);
		}

		public DRAROVEL_CSProjPutnins_P5(int _epsg, string _wkt) : base(_epsg, _wkt)
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing;
			FIsRevertible = true;
			FIsEllipsoid = false;
			FIsSpheroid = true;
			FDescription = "";
			Q_A = 2.0;
			Q_B = 1.0;
			datumChanged();
		}

		public override DRAROVEL_CSProjAbstract CreateCopy()
		{
			DRAROVEL_CSProjAbstract result = new DRAROVEL_CSProjPutnins_P5(EPSG, WKT);
			return result;
		}

		public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
		{
			double x = 0;
			double y = 0;
			projectPre(_coords, ref x, ref y);
			// Worked case: at y = π/2, 1.2158542·y² ≈ 3.000, so the square root is ≈ 2. With Q_A =
			// 2 and Q_B = 1 the factor is ≈ 0, and the pole maps to a point. At y = 0 the factor
			// is 1.
			double t = 1.01346 * x * (Q_A - Q_B * __Global.Sqrt(1 + 1.2158542 * y * y));
			double u = 1.01346 * y;
			projectPost(ref _coords, t, u);
		}

		public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
		{
			double
				a,
				b;
			double x = 0;
			double y = 0;
			unprojectPre(_coords, ref x, ref y);
			b = y / 1.01346;
			// The latitude follows directly from u, so the width factor is rebuilt exactly and no
			// iteration is needed. For this class the factor is close to zero at y = ±π/2, so
			// points at the pole divide by a value near zero.
			a = x / (1.01346 * (Q_A - Q_B * __Global.Sqrt(1 + 1.2158542 * b * b)));
			unprojectPost(ref _coords, a, b);
		}

		public new class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
		{
			internal static readonly MetaClass fInstance;

			static MetaClass()
			{
				fInstance = new MetaClass();
			}

			public static new MetaClass Instance => fInstance;

			public override Type ActualType => typeof(DRAROVEL_CSProjPutnins_P5);

			public override object @new(int _epsg, string _wkt)
			{
				return new DRAROVEL_CSProjPutnins_P5(_epsg, _wkt);
			}
		}

		public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
		{
			return DRAROVEL_CSProjPutnins_P5.MetaClass.Instance;
		}
	}

	/// <summary>
	/// Same formulas as DRAROVEL_CSProjPutnins_P5 with different coefficients.
	/// </summary>
	public class DRAROVEL_CSProjPutnins_P5p : DRAROVEL_CSProjPutnins_P5
	{
		protected internal override void datumChanged()
		{
			base.datumChanged();
			setValidity(FParameters.CentralMeridian, 3.141418120664594, 0.0, 1.570621793869697);
		}

		public DRAROVEL_CSProjPutnins_P5p(int _epsg, string _wkt) : base(_epsg, _wkt)
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing;
			FIsRevertible = true;
			FIsEllipsoid = false;
			FIsSpheroid = true;
			FDescription = "";
			// With these coefficients the width factor at y = π/2 is 1.5 − 0.5·2 ≈ 0.5, so the
			// pole maps to a line half as wide as the equator.
			Q_A = 1.5;
			Q_B = 0.5;
			datumChanged();
		}

		public override DRAROVEL_CSProjAbstract CreateCopy()
		{
			DRAROVEL_CSProjAbstract result = new DRAROVEL_CSProjPutnins_P5p(EPSG, WKT);
			return result;
		}

		public new class MetaClass : DRAROVEL_CSProjPutnins_P5.MetaClass
		{
			internal static readonly MetaClass fInstance;

			static MetaClass()
			{
				fInstance = new MetaClass();
			}

			public static new MetaClass Instance => fInstance;

			public override Type ActualType => typeof(DRAROVEL_CSProjPutnins_P5p);

			public override object @new(int _epsg, string _wkt)
			{
				return new DRAROVEL_CSProjPutnins_P5p(_epsg, _wkt);
			}
		}

		public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
		{
			return DRAROVEL_CSProjPutnins_P5p.MetaClass.Instance;
		}
	}

	/// <summary>
	/// The forward direction has no closed form, so it solves for an auxiliary y by Newton
	/// iteration. The inverse evaluates the same equation directly.
	/// </summary>
	public class DRAROVEL_CSProjPutnins_P6 : DRAROVEL_CSProjAbstract
	{
		protected double Q_C_x;

		protected double Q_C_y;

		protected double Q_A;

		protected double Q_B;

		protected double Q_D;

		protected internal override void datumChanged()
		{
			base.datumChanged();
			setValidity(FParameters.CentralMeridian, 3.141418120664594, 0.0, 1.570621793869697);
		}

		public DRAROVEL_CSProjPutnins_P6(int _epsg, string _wkt) : base(_epsg, _wkt)
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing;
			FIsRevertible = true;
			FIsEllipsoid = false;
			FIsSpheroid = true;
			FDescription = "";
			Q_C_x = 1.01346;
			Q_C_y = 0.91910;
			Q_A = 4.0;
			Q_B = 2.1471437182129379;
			Q_D = 2.0;
			datumChanged();
		}

		public override DRAROVEL_CSProjAbstract CreateCopy()
		{
			DRAROVEL_CSProjAbstract result = new DRAROVEL_CSProjPutnins_P6(EPSG, WKT);
			return result;
		}

		public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
		{
			double
				a,
				b,
				c;
			int
				i;
			double x = 0;
			double y = 0;
			projectPre(_coords, ref x, ref y);
			// Target value a = Q_B·sin(latitude), computed before y is replaced by the starting
			// guess.
			a = Q_B * __Global.Sin(y);
			y *= 1.10265779;
			i = 10;
			double
				t,
				u;
			// Solves (Q_A − b)·y − ln(y + b) = a with b = sqrt(1 + y²). The body runs at most 11
			// times (i from 10 down to 0). A break leaves i ≥ 0, and running out of passes leaves
			// i = −1.
			do
			{
				b = __Global.Sqrt(1 + y * y);
				// Q_A − 2b is the exact derivative of the left side, because the derivative of
				// ln(y + b) is 1/b and −b − y²/b − 1/b = −2b. Each step is therefore a Newton
				// step.
				c = ((Q_A - b) * y - __Global.Ln(y + b) - a) / (Q_A - 2 * b);
				y -= c;
				if (__Global.Abs(c) < 1e-10)
					break;
			}
			while (--i >= 0);
			// Without convergence, y is set to a fixed value with the sign of a. For
			// DRAROVEL_CSProjPutnins_P6 this value gives sqrt(1 + y²) = 2 = Q_D, so t becomes 0.
			if (i < 0)
			{
				if (a < 0)
					y = -1.732050807568877;
				else
					y = 1.732050807568877;
			}
			// Worked case: at latitude 0, a = 0, and the first step gives c = 0 and breaks. Then t
			// = Q_C_x·x·(Q_D − 1) and u = 0.
			t = Q_C_x * x * (Q_D - __Global.Sqrt(1 + y * y));
			u = Q_C_y * y;
			projectPost(ref _coords, t, u);
		}

		public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
		{
			double
				a,
				b,
				c;
			double x = 0;
			double y = 0;
			unprojectPre(_coords, ref x, ref y);
			c = y / Q_C_y;
			a = __Global.Sqrt(1 + c * c);
			b = x / (Q_C_x * (Q_D - a));
			// The inverse computes a directly from the same equation and takes its arcsine. This
			// is why no loop is needed here.
			c = utAasin(((Q_A - a) * c - __Global.Ln(c + a)) / Q_B);
			unprojectPost(ref _coords, b, c);
		}

		public new class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
		{
			internal static readonly MetaClass fInstance;

			static MetaClass()
			{
				fInstance = new MetaClass();
			}

			public static new MetaClass Instance => fInstance;

			public override Type ActualType => typeof(DRAROVEL_CSProjPutnins_P6);

			public override object @new(int _epsg, string _wkt)
			{
				return new DRAROVEL_CSProjPutnins_P6(_epsg, _wkt);
			}
		}

		public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
		{
			return DRAROVEL_CSProjPutnins_P6.MetaClass.Instance;
		}
	}

	/// <summary>
	/// Same formulas and iteration as DRAROVEL_CSProjPutnins_P6, with every coefficient replaced.
	/// The fallback y value in the inherited loop stays the same.
	/// </summary>
	public class DRAROVEL_CSProjPutnins_P6p : DRAROVEL_CSProjPutnins_P6
	{
		protected internal override void datumChanged()
		{
			base.datumChanged();
			setValidity(FParameters.CentralMeridian, 3.141418120664594, 0.0, 1.570621793869697);
		}

		public DRAROVEL_CSProjPutnins_P6p(int _epsg, string _wkt) : base(_epsg, _wkt)
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing;
			FIsRevertible = true;
			FIsEllipsoid = false;
			FIsSpheroid = true;
			FDescription = "";
			Q_C_x = 0.44329;
			Q_C_y = 0.80404;
			Q_A = 6.0;
			Q_B = 5.61125;
			Q_D = 3.0;
			datumChanged();
		}

		public override DRAROVEL_CSProjAbstract CreateCopy()
		{
			DRAROVEL_CSProjAbstract result = new DRAROVEL_CSProjPutnins_P6p(EPSG, WKT);
			return result;
		}

		public new class MetaClass : DRAROVEL_CSProjPutnins_P6.MetaClass
		{
			internal static readonly MetaClass fInstance;

			static MetaClass()
			{
				fInstance = new MetaClass();
			}

			public static new MetaClass Instance => fInstance;

			public override Type ActualType => typeof(DRAROVEL_CSProjPutnins_P6p);

			public override object @new(int _epsg, string _wkt)
			{
				return new DRAROVEL_CSProjPutnins_P6p(_epsg, _wkt);
			}
		}

		public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
		{
			return DRAROVEL_CSProjPutnins_P6p.MetaClass.Instance;
		}
	}
}
