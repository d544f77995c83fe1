namespace LorlaRel.NDK
{
	using System;
	using System.Drawing;
	using System.Runtime.InteropServices ;

	/// <summary>
	/// EventArgs for Shape painting event.
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
	public class DRAROVEL_PaintShapeEventArgs : 
		System.EventArgs, System.IDisposable
	{
		internal DRAROVEL_Shape         FShape     ;
		internal System.Drawing.Graphics FGraphics  ;
		internal Boolean            ownsGraphics;

		///<summary>
		/// Constructor.
		///</summary>
		///<param name="_shape">
		/// Shape
		///</param>
		public DRAROVEL_PaintShapeEventArgs(
			DRAROVEL_Shape _shape
		)
		{
			FShape       = _shape;
			FGraphics    = null;
			ownsGraphics = false ;
			// A canvas that already exposes a Graphics is borrowed as is, so ownsGraphics stays
			// false and Dispose leaves it alone.
			if  ( _shape.Viewer.Canvas.AssignedGraphics ) {
				FGraphics    = _shape.Viewer.Canvas.Canvas;
			}
			else if ( _shape.Viewer.Canvas.Handle != IntPtr.Zero ) {
				// With no assigned Graphics but a valid device context handle, a Graphics is
				// created from that handle; this instance owns it and must release it.
				FGraphics    = System.Drawing.Graphics.FromHdc(_shape.Viewer.Canvas.Handle);
				ownsGraphics = true ;
			}
		}

		///<summary>
		/// Release allocated resources.
		///</summary>
		public virtual void  Dispose( )
		{
			// Only a Graphics created here is freed; freeing a borrowed canvas Graphics would
			// break later drawing by the viewer.
			if  ( FGraphics != null && ownsGraphics ) {
				object graphicsObj = FGraphics ;
				__Global.FreeObject( ref graphicsObj );
				// FreeObject takes an object reference, so the result is cast back to keep
				// FGraphics consistent after release.
				FGraphics = graphicsObj as System.Drawing.Graphics ;
			}
		}

		///<summary>
		///   Shape
		///</summary>
		public DRAROVEL_Shape Shape       {
			get {
				return  FShape ;
			}
		}
		///<summary>
		///   Graphics
		///</summary>
		public System.Drawing.Graphics Graphics  {
			get {
				return  FGraphics ;
			}
		}

	}

	/// <summary>
	/// EventArgs for Shape painting event.
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
	public class DRAROVEL_ShapeEventArgs : 
		System.EventArgs
	{
		internal DRAROVEL_Shape        FShape    ;

		///<summary>
		/// Constructor.
		///</summary>
		///<param name="_shape">
		/// Shape
		///</param>
		public DRAROVEL_ShapeEventArgs(
			DRAROVEL_Shape _shape
		)
		{
			FShape = _shape ;
		}

		///<summary>
		///   Shape
		///</summary>
		public DRAROVEL_Shape Shape       {
			get {
				return  FShape ;
			}
		}

	}

	/// <summary>
	/// EventArgs for ShapPos event.
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
	public class DRAROVEL_ShapePosEventArgs : System.EventArgs
	{
		internal DRAROVEL_Shape                FShape    ;
		internal DRAROVEL_LabelPositions       FPos      ;
		internal System.Drawing.Point      FPoint    ;
		internal System.Drawing.Rectangle  FRect     ;

		///<summary>
		/// Constructor.
		///</summary>
		///<param name="_shape">
		/// Shape
		///</param>
		///<param name="_pos">
		///       label's position on the map;     
		///</param>
		///<param name="_pt">
		///       unadjusted point calculated on
		///       the basis of the 'LablePos' for a label of a current shape;
		///</param>
		///<param name="_rct">
		///       unadjusted size of label.
		///</param>
		public DRAROVEL_ShapePosEventArgs(
			DRAROVEL_Shape _shape, DRAROVEL_LabelPositions _pos, Point _pt, Rectangle _rct
		)
		{
			FShape = _shape;
			FPos   = _pos;
			FPoint = _pt;
			FRect  = _rct;
		}

		///<summary>
		///   Shape
		///</summary>
		public DRAROVEL_Shape Shape       {
			get {
				return  FShape ;
			}
		}

		///<summary>
		///       label's position on the map;
		///</summary>
		public DRAROVEL_LabelPositions Pos         {
			get {
				return  FPos ;
			}
		}
		///<summary>
		///       unadjusted point calculated on
		///       the basis of the 'LablePos' for a label of a current shape;
		///</summary>
		public System.Drawing.Point Point       {
			get {
				return  FPoint ;
			}
			// Point is the only writable member, so a handler can move the label's anchor point
			// while the position and rectangle stay as computed.
			set	{ FPoint = value ; }
		}

		///<summary>
		///       unadjusted size of label.
		///</summary>
		public System.Drawing.Rectangle Rect        {
			get {
				return  FRect ;
			}
		}
	}

	/// <summary>
	/// EventArgs for ShapeFieldChange event.
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
	public class DRAROVEL_ShapeFieldChangeEventArgs : System.EventArgs
	{
		internal DRAROVEL_Shape        FShape    ;
		internal int               FId       ;

		///<summary>
		/// Constructor.
		///</summary>
		///<param name="_shape">
		/// Shape
		///</param>
		///<param name="_id">
		/// index of changed field
		///</param>
		public DRAROVEL_ShapeFieldChangeEventArgs(
			DRAROVEL_Shape _shape, int _id
		)
		{
			// Id is the index of the changed field in the shape's layer.
			FShape = _shape ;
			FId    = _id ;
		}

		///<summary>
		///   Shape
		///</summary>
		public DRAROVEL_Shape Shape       {
			get {
				return  FShape ;
			}
		}

		///<summary>
		///   index of changed field
		///</summary>
		public int Id           {
			get {
				return  FId ;
			}
		}

	}
}
