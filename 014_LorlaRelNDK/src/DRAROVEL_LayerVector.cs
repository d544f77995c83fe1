namespace LorlaRel.NDK
{

	using System;
	using System.Collections;
	using System.IO;
	using System.Runtime.InteropServices;
	using LorlaRel.NDK;

	/// <summary>
	/// Linq factory for vector layer.
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
	public class DRAROVEL_LayerVectorEnumeratorFactoryLinq : IEnumerable
	{
		private DRAROVEL_LayerVectorEnumerator FEnumerator;
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="_en">
		/// enumerator of the shapes
		/// </param>
		public DRAROVEL_LayerVectorEnumeratorFactoryLinq(
			DRAROVEL_LayerVectorEnumerator _en
		) : base()
		{
			FEnumerator = _en;
		}

		///<inheritdoc/>
		public System.Collections.IEnumerator GetEnumerator( )
		{
			// The same enumerator instance is returned on every call, so enumerating twice
			// continues from where the previous pass ended rather than starting again.
			IEnumerator rs = FEnumerator ;
			return rs ;
		}
	}

	/// <summary>
	/// Class used by remote layers as a buffering layer for merging
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
	public class DRAROVEL_LayerVectorMergeHelper : DRAROVEL_LayerVector
	{
		private DRAROVEL_LayerVector FLayer;
		private int              FThreshold;

		/// <summary>
		/// Set a layer.
		/// </summary>
		/// <param name="_layer">
		/// layer      
		/// </param>
		protected void setLayer(
			DRAROVEL_LayerVector _layer
		)
		{
			FLayer = _layer;
            // The buffer copies the target layer's field structure so buffered shapes carry the
            // same attributes that MergeLayer expects.
            ImportStructure(FLayer);
		}

		///<inheritdoc/>
		protected override void doDestroy()
		{
			// Flushing before destruction ensures shapes still buffered below the threshold reach
			// the target layer instead of being lost.
			SaveData();
			base.doDestroy();
		}

		/// <summary>
		/// Constructor for default DRAROVEL_LayerVectorMergeHelper parameters.
		/// </summary>
		public DRAROVEL_LayerVectorMergeHelper (
		) : base()
		{
			// Without a target layer SaveData still runs, but only discards the buffered shapes.
			FThreshold = 100;
			FLayer = null;
		}

		/// <summary>
		/// Constructor for default DRAROVEL_LayerVectorMergeHelper parameters.
		/// </summary>
		/// <param name="_layer">
		/// layer buffered by this layer                    
		/// </param>
		/// <param name="_threshold">
		/// number of shapes after which SaveData() is performed
		/// </param>
		public DRAROVEL_LayerVectorMergeHelper (
			DRAROVEL_LayerVector _layer, int _threshold
		) : base()
		{
			FThreshold = _threshold;
			FLayer = _layer;
            // Requires a non-null layer here, since its structure is imported immediately.
            ImportStructure(FLayer);
		}

		/// <summary>
		/// Check the current amount of shapes and call SaveData.
		/// </summary>
		public void Commit()
		{
			{ DRAROVEL_LayerVectorMergeHelper self__ = this;
				// Flushes once the buffer holds at least FThreshold shapes; with a threshold of
				// 100 the 100th committed shape triggers a merge. A threshold of zero or less
				// flushes on every call.
				if (self__.Items.Count >= FThreshold) {
					SaveData();
				}
			}
		}

		///<inheritdoc/>
		public override void SaveData()
		{
			if (FLayer != null) {
				// Merges the whole buffer: whole-world extent and unknown shape type act as no
				// filter on area or geometry kind.
				FLayer.MergeLayer(this, __Global.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false, false);
			}
			// Buffered shapes are dropped after merging so the next batch starts empty; with no
			// target layer this discards them.
			RevertShapes();
		}

		/// <summary>
		/// Buffered layer.
		/// </summary>
		public  DRAROVEL_LayerVector Layer  {
			get {
				return FLayer;
			}
			set	{
				{ DRAROVEL_LayerVectorMergeHelper self__ = this;
					// Assigning Layer re-imports the new layer's structure; buffered shapes are
					// not flushed to the old layer first.
					self__.setLayer( value ) ; }
			}
		}

		/// <summary>
		/// Number of shapes after which SaveData() is performed.
		/// </summary>
		public int Threshold  {
			get {
				return FThreshold;
			}
			set	{
				FThreshold = value;
			}
		}

		#region MetaClass

		///<inheritdoc/>
		public override DRAROVEL_LayerAbstract.MetaClass GetMetaClass(
		)
		{
			return MetaClass.Instance ;
		}

		/// <summary>
		/// DRAROVEL_LayerVectorMergeHelper instance with type information.
		/// </summary>
		[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
		public class MetaClass : DRAROVEL_LayerVector.MetaClass
		{
			///<inheritdoc/>
			public override Type ActualType {
				get { return typeof(DRAROVEL_LayerVectorMergeHelper); }
			}
			/// <summary>
			/// One shared instance serves as the type descriptor for all merge helpers.
			/// </summary>
			internal static readonly DRAROVEL_LayerVectorMergeHelper.MetaClass fInstance = new DRAROVEL_LayerVectorMergeHelper.MetaClass();
			/// <summary>
			/// Instance of DRAROVEL_LayerVectorMergeHelper.MetaClass (singleton).
			/// </summary>
			public static DRAROVEL_LayerVectorMergeHelper.MetaClass Instance
			{
				get
				{
					return fInstance;
				}
			}
			/// <summary>
			/// Empty constructor.
			/// </summary>
			public MetaClass(
			) : base()
			{
			}
			///<inheritdoc/>
			public override object @new()
			{
				return new DRAROVEL_LayerVectorMergeHelper(
				);
			}
			/// <summary>
			/// Create a new instance of DRAROVEL_LayerVectorMergeHelper.
			/// </summary>
			/// <param name="_layer">
			/// layer buffered by this layer                    
			/// </param>
			/// <param name="_threshold">
			/// number of shapes after which SaveData() is performed
			/// </param>
			/// <returns>
			/// Reference to the new instance.
			/// </returns>
			public object @new(
				 DRAROVEL_LayerVector _layer,
				 int _threshold
			)
			{
				return new DRAROVEL_LayerVectorMergeHelper( _layer, _threshold
				);
			}
		}
		#endregion //-- MetaClass

	}

	/// <summary>
	/// Helper class for DRAROVEL_LayerVector used for direct write.
	/// </summary>
	///
	[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
	public class DRAROVEL_LayerVectorDirectWriteHelper
	{
		private DRAROVEL_LayerVector FLayer;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_layer">
        /// DRAROVEL_LayerVector instance
        /// </param>
		public DRAROVEL_LayerVectorDirectWriteHelper(
            DRAROVEL_LayerVector _layer
        )
		{
            FLayer = _layer;
		}

		/// <summary>
		/// Add new shape to the layer (without validation).
		/// </summary>
		/// <param name="_shape">
		/// New shape.
		/// </param>
		public void AddShape(DRAROVEL_Shape _shape)
		{
			// No geometry, type or field checks are applied; the shape must already match the type
			// and dimension passed to Build.
			FLayer.WriteShapeDirect(_shape);
		}

		/// <summary>
		/// Open a new layer for write. Any existing data (file)
		/// will be overwritten!
		/// </summary>
		/// <param name="_path">
		/// new path; if null then current Path property will be used (for RAM
		/// it is a caption)
		/// </param>
		/// <param name="_extent">
		/// extent of the layer
		/// </param>
		/// <param name="_type">
		/// shape type (Polygon,Linestring..)
		/// </param>
		/// <param name="_dim">
		/// shape dimension(XY,XYZ,XYM,XYZM)
		/// </param>
		/// <remarks>
		/// Only layer fields will be stored; all projection data stays the same.
		///             Procedure will throw an exception if shape type cannot be stored in layer
		///             definition file (eg. NTFS zero size file)
		///             <b>Important!! The AddShape method performs no checking!</b>
		/// </remarks>
		public void Build(string _path, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type, DRAROVEL_DimensionType _dim)
		{
			// Must be called before AddShape; existing data at the path is overwritten.
			FLayer.InitializeDirectWrite(_path, _extent, _type, _dim);
		}

		/// <summary>
		/// Close the layer after filling it using shape.
		/// </summary>
		public void Close()
		{
			// Call after the last AddShape so the layer can finish writing what was added.
			FLayer.FinalizeDirectWrite();
		}

		/// <summary>
		/// Internal instance of direct write layer.
		/// </summary>
		public DRAROVEL_LayerVector Layer
		{
			get
			{
				return FLayer;
			}
		}
	}
}
