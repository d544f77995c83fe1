/*
 * Reads a LandXML document and turns its surfaces, CgPoints, parcels, alignments and plan features
 * into 3D shapes inside a parent vector layer. LoadLandXMLFile loads the XML, prepares the parent
 * layer, then runs the loadAll methods in a fixed order; each one builds its own sublayer and
 * walks its group nodes. The fields hold shared state: `layers` is the parent on which shapes are
 * created, `vector` is the sublayer that receives finished shapes, and `shp` is the shape
 * currently being filled, to which the helper methods append points. CgPoints are loaded before
 * parcels, alignments and plan features, so the `cgPointRef` attributes those sections use can be
 * resolved from `cgPoints`.
 */
namespace LorlaRel.NDK
{
	/// <summary>
	///   Translator for LandXML files.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	internal class T_LandXML : DRAROVEL_Object 
	{
		/// <summary>
		/// XML document created in the constructor and reused by LoadLandXMLFile; doDestroy sets it
		/// to null.
		/// </summary>
		private LorlaRel.RTL.IXMLDocument doc;
		private DRAROVEL_Shape shp ;
		/// <summary>
		/// Parent layer passed to LoadLandXMLFile; all shapes are created on it and all sublayers
		/// are added to its SubLayers.
		/// </summary>
		private DRAROVEL_LayerVector layers;
		/// <summary>
		/// Sublayer of the section being loaded; each loadAll method overwrites it before creating
		/// shapes, and each shape is assigned to it in a finally block.
		/// </summary>
		private DRAROVEL_LayerVector vector ;
		/// <summary>
		/// Map from CgPoint name to T_CgPoint, filled by loadCgPointGroup and read by GetCgPoint;
		/// it lives as long as this object and is freed in doDestroy.
		/// </summary>
		private DRAROVEL_HashList cgPoints;
		 
		
		/// <summary>
		/// Parses a coordinate string into a point, taking Y from the first token, X from the
		/// second and Z from the third if present; M is always 0.
		/// </summary>
		private DRAROVEL_Point3D StrToPoint3D(string str)
		{
			int i;
			DRAROVEL_Tokenizer sl = new DRAROVEL_Tokenizer();
			DRAROVEL_Point3D retValue=new DRAROVEL_Point3D();
			
			try 
			{
			// Spaces and commas both separate tokens, so "10 20 5" and "10,20,5" parse the same
			// way.
			sl.Execute(str, new char[]{' ', ','});
			
			i=0;
			// With 3 tokens, Count - 1 = 2, so one pass reads Y, X, Z and i becomes 3. With 2
			// tokens, one pass reads Y and X and sets Z to 0. With 0 or 1 token the loop never
			// runs and the default point is returned.
			while (i < (sl.Result.Count - 1)) {
			
			  retValue.Y = __Global.DotStrToFloat(sl.Result[i]); i++;
			  retValue.X = __Global.DotStrToFloat(sl.Result[i]); i++;
			  // This tests the total token count, not the tokens left after i.
			  if ( sl.Result.Count > 2 )
			  {
			    retValue.Z = __Global.DotStrToFloat(sl.Result[i]); i++;
			  }
			  else
			  {
			    retValue.Z = 0.0 ;
			  }
			  retValue.M = 0.0;
			}
			}
			finally
			{
			  // The tokenizer is released in finally, so it is freed even when a token fails to
			  // convert.
			  object obj = sl;
			  __Global.FreeObject(ref obj);
			  sl = (DRAROVEL_Tokenizer)obj;
			}
			return retValue;
		
			
		}
		
		/// <summary>
		/// Looks up a CgPoint by name and, on a hit, copies its point into _cgPoint and returns
		/// true; on a miss, _cgPoint keeps the value the caller passed in.
		/// </summary>
		private bool GetCgPoint(string _cgPointName, ref DRAROVEL_Point3D _cgPoint){
			object _cgPointStruc;
			bool retValue;
			
			retValue = cgPoints.Find(_cgPointName, out _cgPointStruc);
			if (retValue)
			{
				// The values in cgPoints are the T_CgPoint objects stored by loadCgPointGroup.
				_cgPoint = (( _cgPointStruc as T_CgPoint)).ptg;
			}
			return retValue;
		}
		
		/// <summary>
		/// Splits a face string on spaces and returns its first three tokens as integers, for
		/// example "4 7 9" gives 4, 7 and 9.
		/// </summary>
		private void get_TriFaceIndexes(string _str, ref int _index1, ref int _index2, ref int _index3){
			int i;
			DRAROVEL_Tokenizer sl = new DRAROVEL_Tokenizer();
			
			try
			{
			i=0;
			sl.Execute(_str, new char[]{' '});
			_index1 = LorlaRel.RTL.__Global.StrToInt(sl.Result[i]); i++;
			_index2 = LorlaRel.RTL.__Global.StrToInt(sl.Result[i]); i++;
			_index3 = LorlaRel.RTL.__Global.StrToInt(sl.Result[i]);
			}
			finally
			{
			  object obj = sl;
			  __Global.FreeObject(ref obj);
			  sl = (DRAROVEL_Tokenizer)obj;
			}
		}
		
		/// <summary>
		/// Dispatches each child of a CoordGeom element by node name; children with other names are
		/// ignored, and a null element returns at once. The points the child handlers produce are
		/// appended to the current `shp`.
		/// </summary>
		private void loadSurfaceDefinition(LorlaRel.RTL.IXMLNode _xele){
			if (_xele == null)  return ;
			
			LorlaRel.RTL.IXMLNodeList nodeList = _xele.ChildNodes;
			LorlaRel.RTL.IXMLNode currentNode;
			string nodeName;
			
			{
			var stop = nodeList.Count ;
			int ii = 0;
			while (true) {
			  if (ii >= stop) break;
			
			    currentNode = nodeList[ii];
			    nodeName = currentNode.NodeName;
			    // Name comparison is exact and case-sensitive.
			    if ( nodeName == "CoordGeom" ) 
			    {
			      addLinesFromSurface(currentNode);
			    }
			    else if ( nodeName == "Definition" ) 
			    {
			      addPointsFromPoints(currentNode);
			    }
			    else if ( nodeName == "Line" ) 
			    {
			      addLine(currentNode);
			    }
			  ii++;
			}
			}
		
		}
		
			
		/// <summary>
		/// Appends a Line element's Start and End points to `shp`. Each end is taken from the
		/// CgPoint its `cgPointRef` attribute names if present, otherwise from the element's own
		/// coordinate text.
		/// </summary>
		private void addLine(LorlaRel.RTL.IXMLNode _xline){
			LorlaRel.RTL.IXMLNode startNode;
			LorlaRel.RTL.IXMLNode endNode;
			DRAROVEL_Point3D startPointRef = new DRAROVEL_Point3D(); 
			DRAROVEL_Point3D endPointRef = new DRAROVEL_Point3D(); 
			
			LorlaRel.RTL.IXMLNode startStationNode;
			LorlaRel.RTL.IXMLNode endStationNode;
			
			startNode = _xline.ChildNodes.FindNode("Start");
			endNode = _xline.ChildNodes.FindNode("End");
			startStationNode = startNode.AttributeNodes.FindNode("cgPointRef");
			endStationNode = endNode.AttributeNodes.FindNode("cgPointRef");
			
			// When the referenced name is not in cgPoints, startPointRef stays the default point
			// created above.
			if ( startStationNode != null )
			{
			  GetCgPoint(__Global.VarToString(startStationNode.NodeValue), ref startPointRef );
			}
			else
			{
			  startPointRef = StrToPoint3D(startNode.Text) ;
			}
			if ( endStationNode != null )
			{
			  GetCgPoint(__Global.VarToString(endStationNode.NodeValue), ref endPointRef );
			}
			else
			{
			  endPointRef = StrToPoint3D(endNode.Text) ;
			}
			// Two vertices per Line, in document order, so consecutive Lines in one CoordGeom form
			// one connected vertex list.
			shp.AddPoint3D(startPointRef);
			shp.AddPoint3D(endPointRef);					
		}
		
		/// <summary>
		/// Resolves Start, Curve and End the same way addLine does, but only the start and end
		/// points are appended to `shp`.
		/// </summary>
		private void addLinesFromSurface(LorlaRel.RTL.IXMLNode _xmlPnts){
			LorlaRel.RTL.IXMLNode startNode;
			LorlaRel.RTL.IXMLNode curveNode;
			LorlaRel.RTL.IXMLNode endNode;
			DRAROVEL_Point3D startPointRef = new DRAROVEL_Point3D(); 
			DRAROVEL_Point3D curvePointRef = new DRAROVEL_Point3D(); 
			DRAROVEL_Point3D endPointRef = new DRAROVEL_Point3D(); 
			
			LorlaRel.RTL.IXMLNode startStationNode;
			LorlaRel.RTL.IXMLNode curveStationNode;
			LorlaRel.RTL.IXMLNode endStationNode;
				
			startNode = _xmlPnts.ChildNodes.FindNode("Start");
			curveNode = _xmlPnts.ChildNodes.FindNode("Curve");
			endNode = _xmlPnts.ChildNodes.FindNode("End");
			startStationNode = startNode.AttributeNodes.FindNode("cgPointRef");
			curveStationNode = curveNode.AttributeNodes.FindNode("cgPointRef");
			endStationNode = endNode.AttributeNodes.FindNode("cgPointRef");
			
			if ( startStationNode != null )
			{
			  GetCgPoint(__Global.VarToString(startStationNode.NodeValue), ref startPointRef );
			}
			else
			{
			  startPointRef = StrToPoint3D(startNode.Text) ;
			}
			if ( curveStationNode != null )
			{
			  GetCgPoint(__Global.VarToString(curveStationNode.NodeValue), ref curvePointRef );
			}
			else
			{
			  curvePointRef = StrToPoint3D(curveNode.Text) ;
			}
			if ( endStationNode != null )
			{
			  GetCgPoint(__Global.VarToString(endStationNode.NodeValue), ref endPointRef );
			}
			else
			{
			  endPointRef = StrToPoint3D(endNode.Text) ;
			}
			shp.AddPoint3D(startPointRef);
			shp.AddPoint3D(endPointRef);					
		}
		
		/// <summary>
		/// Resolves Start, Curve and End through cgPointRef or coordinate text and appends all
		/// three to `shp`, in that order.
		/// </summary>
		private void addPointsFromPoints(LorlaRel.RTL.IXMLNode _xmlPnts){
			LorlaRel.RTL.IXMLNode startNode;
			LorlaRel.RTL.IXMLNode curveNode;
			LorlaRel.RTL.IXMLNode endNode;
			DRAROVEL_Point3D startPointRef = new DRAROVEL_Point3D(); 
			DRAROVEL_Point3D curvePointRef = new DRAROVEL_Point3D(); 
			DRAROVEL_Point3D endPointRef = new DRAROVEL_Point3D(); 
			
			LorlaRel.RTL.IXMLNode startStationNode;
			LorlaRel.RTL.IXMLNode curveStationNode;
			LorlaRel.RTL.IXMLNode endStationNode;
			
			startNode = _xmlPnts.ChildNodes.FindNode("Start");
			curveNode = _xmlPnts.ChildNodes.FindNode("Curve");
			endNode = _xmlPnts.ChildNodes.FindNode("End");
			startStationNode = startNode.AttributeNodes.FindNode("cgPointRef");
			curveStationNode = curveNode.AttributeNodes.FindNode("cgPointRef");
			endStationNode = endNode.AttributeNodes.FindNode("cgPointRef");
			
			if ( startStationNode != null )
			{
			  GetCgPoint(__Global.VarToString(startStationNode.NodeValue), ref startPointRef );
			}
			else
			{
			  startPointRef = StrToPoint3D(startNode.Text) ;
			}
			if ( curveStationNode != null )
			{
			  GetCgPoint(__Global.VarToString(curveStationNode.NodeValue), ref curvePointRef );
			}
			else
			{
			  curvePointRef = StrToPoint3D(curveNode.Text) ;
			}
			if ( endStationNode != null )
			{
			  GetCgPoint(__Global.VarToString(endStationNode.NodeValue), ref endPointRef );
			}
			else
			{
			  endPointRef = StrToPoint3D(endNode.Text) ;
			}
			shp.AddPoint3D(startPointRef);
			shp.AddPoint3D(curvePointRef);					
			shp.AddPoint3D(endPointRef);					
		}
		
		/// <summary>
		/// Stores the target layer in `layers`, adds the Name, NodeName and Legend string fields
		/// that every shape's SetField calls write to, and creates the SubLayers list if absent.
		/// The loadAll methods depend on both, so this must run first.
		/// </summary>
		private void addVectorPoint(DRAROVEL_LayerVector vector)
		{
				this.layers = vector;
					this.layers.AddFieldInternal( "Name", DRAROVEL_FieldType.gisFieldTypeString, 1, 0 );
					this.layers.AddFieldInternal( "NodeName", DRAROVEL_FieldType.gisFieldTypeString, 1, 0 );
					this.layers.AddFieldInternal( "Legend", DRAROVEL_FieldType.gisFieldTypeString, 1, 0 );
					
					// An existing SubLayers list is kept, so sublayers from earlier loads stay in
					// it.
					if ( layers.SubLayers == null )
					{
						layers.SubLayers = new DRAROVEL_ObjectList(false) ;
						
					}
		
		}
		/// <summary>
		/// Returns the attribute's text, or the Unassigned value when the node is null or has no
		/// such attribute; callers store the result directly in the Name field.
		/// </summary>
		private object getNodeAttr(LorlaRel.RTL.IXMLNode _xele, string _attrName){
			LorlaRel.RTL.IXMLNode attrNode;
			object retValue = LorlaRel.RTL.__Global.Unassigned();
			
			if ( _xele == null ) return retValue;
			
			attrNode = _xele.AttributeNodes.FindNode(_attrName);
			if ( attrNode != null )
			{
			  retValue = attrNode.Text;
			}
			
			return retValue;
		}
		/// <summary>
		/// Creates the "Surfaces" sublayer, which inherits viewer, parameters and IgnoreShapeParams
		/// from the parent and labels by Name. It then loads every SurfaceGroup child of the root.
		/// </summary>
		protected void loadAllSurfaces(LorlaRel.RTL.IXMLNode _xele)
		{
			LorlaRel.RTL.IXMLNodeList nodes;
			LorlaRel.RTL.IXMLNode node;
			int count, ii;
			DRAROVEL_LayerVector sLayer = new DRAROVEL_SubLayerVector();
			sLayer.Name = "Surfaces" ;
			sLayer.Caption = "Surfaces group" ;
			sLayer.Viewer = layers.Viewer ;
			sLayer.SupportedShapes = __Global.ConvertShapeSet(new SetTypes.Set<DRAROVEL_ShapeType>(new byte[]{0,0,0,0,1}));
			sLayer.SupportedDimensions = __Global.ConvertDimensionSet(new SetTypes.Set<DRAROVEL_DimensionType>(new byte[]{16}));
			sLayer.SubLayersField = "Name" ;
			sLayer.ParentLayer = layers ;
			sLayer.Params.Assign(layers.Params);
			sLayer.IgnoreShapeParams = layers.IgnoreShapeParams;
			sLayer.View3D.Mode = DRAROVEL_3DLayerType.gis3DLayerTypeShapes;
			// The sublayer is registered before any shape is created, so the finally blocks have a
			// valid `vector` to assign.
			layers.SubLayers.Add(sLayer);
			
			// From here until the next loadAll call, every finished shape goes to this sublayer.
			vector = sLayer;
			vector.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsClear;
			
			vector.Params.Labels.Field = "Name";
			
			nodes = _xele.ChildNodes;
			count = nodes.Count;
			{
			var stop = (count-1) ;
			ii = 0;
			while (true) {
			  if (ii > stop) break;
			
			  node = nodes[ii];
			  if ( node.NodeName == "SurfaceGroup" ) 
			  {
			    loadSurfaceGroup(node);
			  }
			
			  ii++;
			}
			}
		}
		
		/// <summary>
		/// Calls loadSurface for each SurfaceDefinition child of a group; other children are
		/// skipped.
		/// </summary>
		protected void loadSurfaceGroup(LorlaRel.RTL.IXMLNode _xmlGroup){
			LorlaRel.RTL.IXMLNodeList nodes;
			LorlaRel.RTL.IXMLNode node;
			int count, ii;
			
			nodes = _xmlGroup.ChildNodes;
			count = nodes.Count;
			{
			var stop = (count-1) ;
			ii = 0;
			while (true) {
			  if (ii > stop) break;
			
			  node = nodes[ii];
			  if ( node.NodeName == "SurfaceDefinition" ) 
			  {
			    loadSurface(node) ;
			  }
			
			  ii++;
			}
			}
		}
		
		/// <summary>
		/// Builds one Z-aware polygon from a SurfaceDefinition. A definition without a Faces child
		/// produces no shape.
		/// </summary>
		protected void loadSurface(LorlaRel.RTL.IXMLNode _xmlNode){
			LorlaRel.RTL.IXMLNode nodeFaces;
			LorlaRel.RTL.IXMLNode nodePnts;
			LorlaRel.RTL.IXMLNode nodeFace;
				
			nodeFaces = _xmlNode.ChildNodes.FindNode("Faces");
			if ( nodeFaces == null) return ;
			// The shape is created on the parent layer and moved to `vector` in finally.
			shp = layers.CreateShape( DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_DimensionType.gisDimensionTypeZ) ;
			shp.Lock( DRAROVEL_Lock.gisLockProjection ) ;
			try {
				nodePnts = nodeFaces.ChildNodes.FindNode("Pnts");
				
				{
				// The first F child only proves that faces exist; loadSurfaceFaces then processes
				// every F itself, hence the break.
				var stop = nodeFaces.ChildNodes.Count - 1 ;
				int ii = 0;
				while (true) {
				  if (ii > stop) break;
				
				  nodeFace = nodeFaces.ChildNodes[ii];
				  if ( nodeFace.NodeName == "F" ) 
				  {
				    loadSurfaceFaces(nodeFaces,nodePnts);
				    break;
				  }
				
				  ii++;
				}
				}
				shp.SetField("Name", getNodeAttr(_xmlNode, "name"));
				shp.SetField("NodeName", _xmlNode.NodeName ) ;
				shp.SetField("Legend", "surface" ) ;
			}
			finally {
			  // Runs even if loading throws, so the shape still gets its sublayer and the
			  // projection lock is always released.
			  shp.Layer = vector ;
			  shp.Unlock();
			}
		}
		
		/// <summary>
		/// Fills `shp` with one triangular part per F element. Vertices come from a temporary table
		/// built from the Pnts children, keyed by their "id" attribute.
		/// </summary>
		protected void loadSurfaceFaces(LorlaRel.RTL.IXMLNode _xmlNode, LorlaRel.RTL.IXMLNode _xmlPnts){
			LorlaRel.RTL.IXMLNodeList nodes;
			LorlaRel.RTL.IXMLNode node;
			
			int count, ii;
			int tri1 = 0 ;
			int tri2 = 0 ;
			int tri3 = 0 ;
			object o;
			
			if ( _xmlNode == null) return ;
			nodes = _xmlNode.ChildNodes;
			count = nodes.Count;
			
			DRAROVEL_HashList pnts = new DRAROVEL_HashList();
			try {
			// Each Pnts child is parsed through StrToPoint3D, so its text follows the same Y, X, Z
			// order.
			for (int pnt = 0, pntStop = _xmlPnts.ChildNodes.Count - 1; pnt <= pntStop; pnt++) {
			  o = new T_CgPoint();
			  (o as T_CgPoint).ptg = StrToPoint3D(_xmlPnts.ChildNodes[pnt].Text);
			
			  // The key is the P element's id attribute value, so the F indices must refer to
			  // these ids rather than to positions.
			  pnts.Add(_xmlPnts.ChildNodes[pnt]["id"], o);
			}
			
			{
			var stop = (count-1);
			ii = 0;
			while (true) {
			  if (ii > stop) break;
			
			  node = nodes[ii];
			  if ( node.NodeName == "F" ) 
			  {
			    // A new part per face makes each triangle a separate ring of the polygon.
			    shp.AddPart() ;
			    get_TriFaceIndexes(node.Text, ref tri1, ref tri2, ref tri3);
			    // An index missing from the table is skipped, so that part gets fewer than three
			    // vertices.
			    if ( pnts.Find(tri1, out o) ) shp.AddPoint3D((o as T_CgPoint).ptg) ;
			    if ( pnts.Find(tri2, out o) ) shp.AddPoint3D((o as T_CgPoint).ptg) ;
			    if ( pnts.Find(tri3, out o) ) shp.AddPoint3D((o as T_CgPoint).ptg) ;
			  }
			
			  ii++;
			}
			}
			}
			finally {
			  // The table and the T_CgPoint objects it owns are freed here; the points were
			  // already appended to the shape.
			  pnts.ClearAndFree();
			  object obj = pnts;
			  __Global.FreeObject(ref obj);
			  pnts = (DRAROVEL_HashList)obj;
			}
		}
		
		
		/// <summary>
		/// Creates the "CgPoints" sublayer with marker size 40 and Name labels, then loads each
		/// top-level CgPoints element.
		/// </summary>
		protected void loadAllCgPoints(LorlaRel.RTL.IXMLNode _xele)
		{
			LorlaRel.RTL.IXMLNodeList nodes;
			LorlaRel.RTL.IXMLNode node;
			int count, ii;
			DRAROVEL_LayerVector it = new DRAROVEL_SubLayerVector();
			it.Name = "CgPoints" ;
			it.Caption = "CgPoint group" ;
			it.Viewer = layers.Viewer ;
			it.SupportedShapes = __Global.ConvertShapeSet(new SetTypes.Set<DRAROVEL_ShapeType>(new byte[]{16}));
			it.SupportedDimensions = __Global.ConvertDimensionSet(new SetTypes.Set<DRAROVEL_DimensionType>(new byte[]{16}));
			it.SubLayersField = "Name" ;
			it.ParentLayer = layers ;
			it.Params.Assign(layers.Params);
			it.IgnoreShapeParams = layers.IgnoreShapeParams;
			it.Params.Marker.Size = 40;
			layers.SubLayers.Add(it);
			
			// Point shapes created in loadCgPointGroup are moved to this sublayer.
			vector = it;
			vector.Params.Labels.Field = "Name";
			
			nodes = _xele.ChildNodes;
			count = nodes.Count;
			{
			var stop = (count-1) ;
			ii = 0;
			while (true) {
			  if (ii > stop) break;
			
			  node = nodes[ii];
			  if ( node.NodeName == "CgPoints" ) 
			  {
			    loadCgPointGroup(node);
			  }
			
			  ii++;
			}
			}
		}
		/// <summary>
		/// Walks a CgPoints element, recursing into nested CgPoints. Each CgPoint becomes a point
		/// shape and is also stored in cgPoints under its name attribute, so later sections can
		/// refer to it.
		/// </summary>
		protected void loadCgPointGroup(LorlaRel.RTL.IXMLNode _xmlGroup){
			LorlaRel.RTL.IXMLNodeList nodes;
			LorlaRel.RTL.IXMLNode node;
			int count, ii;
			DRAROVEL_Point3D p = new DRAROVEL_Point3D() ;
			T_CgPoint cgPoint;
			
			object z = null;
			
			nodes = _xmlGroup.ChildNodes;
			count = nodes.Count;
			{
			var stop = (count-1) ;
			ii = 0;
			while (true) {
			  if (ii > stop) break;
			
			  node = nodes[ii];
			  if ( node.NodeName == "CgPoint" ) 
			  {
			    // CgPoints carrying an oID attribute are skipped entirely: no shape is made and no
			    // entry is added to cgPoints.
			    if ( !node.HasAttribute("oID") )
			    {
			      shp = layers.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint, DRAROVEL_DimensionType.gisDimensionTypeZ );
			      shp.Lock(DRAROVEL_Lock.gisLockProjection ) ;
			      try {
			        shp.AddPart() ;
			        // loadCgPoint appends the parsed point to `shp` as well as returning it, so
			        // the AddPart above must come first.
			        p = loadCgPoint(node);
			        z = getNodeAttr(node, "name");
			        shp.SetField("Name", z);
			        shp.SetField("NodeName", node.NodeName ) ;
			        shp.SetField("Legend", "cgpoint" ) ;
			      }
			      finally {
			        // Runs on failure too, but then control leaves before the cgPoints entry below
			        // is added.
			        shp.Layer = vector ;
			        shp.Unlock();
			      }
			      
			      cgPoint = new T_CgPoint();
			      cgPoint.ptg = p;
			      // When the CgPoint has no name attribute, z is the Unassigned value and is used
			      // as the key.
			      cgPoints.Add(z, cgPoint);
			    }
			  }
			  else
			  if ( node.NodeName == "CgPoints" ) 
			  {
			    // Nested groups share the same `vector` and `cgPoints`.
			    loadCgPointGroup(node) ;
			  }
			
			  ii++;
			}
			}
		}
		
		/// <summary>
		/// Parses the element text and appends it as a vertex of the current `shp`.
		/// </summary>
		protected DRAROVEL_Point3D loadCgPoint(LorlaRel.RTL.IXMLNode _xmlNode){
			DRAROVEL_Point3D _p = StrToPoint3D(_xmlNode.Text)  ;
			shp.AddPoint3D(_p);
			
			return _p;			
		}
		
		/// <summary>
		/// Creates the "Parcels" sublayer with a clear area pattern, its own outline colour and
		/// Name labels, then loads each ParcelGroup child of the root.
		/// </summary>
		protected void loadAllParcels(LorlaRel.RTL.IXMLNode _xele)
		{
			LorlaRel.RTL.IXMLNodeList nodes;
			LorlaRel.RTL.IXMLNode node;
			int count, ii;
			DRAROVEL_LayerVector it = new DRAROVEL_SubLayerVector();
			it.Name = "Parcels" ;
			it.Caption = "Parcels group" ;
			it.Viewer = layers.Viewer ;
			it.SupportedShapes = __Global.ConvertShapeSet(new SetTypes.Set<DRAROVEL_ShapeType>(new byte[]{0,0,0,0,1}));
			it.SupportedDimensions = __Global.ConvertDimensionSet(new SetTypes.Set<DRAROVEL_DimensionType>(new byte[]{16}));
			it.SubLayersField = "Name" ;
			it.ParentLayer = layers ;
			it.Params.Assign(layers.Params);
			it.IgnoreShapeParams = layers.IgnoreShapeParams;
			layers.SubLayers.Add(it);
			
			vector = it;
			vector.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsClear;
			vector.Params.Area.OutlineColor = __Global.ConvertColor(0x00008000);
				
			
			vector.Params.Labels.Field = "Name";
			
			nodes = _xele.ChildNodes;
			count = nodes.Count;
			{
			var stop = (count-1) ;
			ii = 0;
			while (true) {
			  if (ii > stop) break;
			
			  node = nodes[ii];
			  if ( node.NodeName == "ParcelGroup" ) 
			  {
			    loadParcelGroup(node);
			  }
			
			  ii++;
			}
			}
		}
		
		/// <summary>
		/// Turns every child of a parcel group into one Z-aware polygon with a single part,
		/// whatever the child's name.
		/// </summary>
		protected void loadParcelGroup(LorlaRel.RTL.IXMLNode _xmlGroup){
			LorlaRel.RTL.IXMLNodeList nodes;
			LorlaRel.RTL.IXMLNode node;
			int count, ii;
			
			nodes = _xmlGroup.ChildNodes;
			count = nodes.Count;
			{
			var stop = (count-1) ;
			ii = 0;
			while (true) {
			  if (ii > stop) break;
			
			  node = nodes[ii];
			
			    // Each child gets a fresh shape in `shp`, which the CoordGeom helpers then append
			    // to.
			    shp = layers.CreateShape( DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_DimensionType.gisDimensionTypeZ) ;
			    shp.Lock( DRAROVEL_Lock.gisLockProjection ) ;
			    try {
			      shp.AddPart() ;
			      loadParcel(node);
			      shp.SetField("Name", getNodeAttr(node, "name"));
			      shp.SetField("NodeName", node.NodeName ) ;
			      shp.SetField("Legend", "parcel" ) ;
			    }
			    finally {
			      shp.Layer = vector ;
			      shp.Unlock();
			    }
			
			  ii++;
			}
			}
		}
		
		/// <summary>
		/// Feeds the parcel's CoordGeom into loadSurfaceDefinition; without CoordGeom the shape
		/// stays empty because that method returns on null.
		/// </summary>
		protected void loadParcel(LorlaRel.RTL.IXMLNode _xmlNode){
			LorlaRel.RTL.IXMLNode nodeCGP;
			
			nodeCGP = _xmlNode.ChildNodes.FindNode("CoordGeom");
			loadSurfaceDefinition(nodeCGP);
		}
		
		/// <summary>
		/// Creates the "Alignments" sublayer with its own line colour and Name labels, then loads
		/// each AlignmentGroup child of the root.
		/// </summary>
		protected void loadAllAlignments(LorlaRel.RTL.IXMLNode _xele)
		{
			LorlaRel.RTL.IXMLNodeList nodes;
			LorlaRel.RTL.IXMLNode node;
			int count, ii;
			DRAROVEL_LayerVector it = new DRAROVEL_SubLayerVector();
			it.Name = "Alignments" ;
			it.Caption = "Alignments group" ;
			it.Viewer = layers.Viewer ;
			it.SupportedShapes = __Global.ConvertShapeSet(new SetTypes.Set<DRAROVEL_ShapeType>(new byte[]{0,0,1}));
			it.SupportedDimensions = __Global.ConvertDimensionSet(new SetTypes.Set<DRAROVEL_DimensionType>(new byte[]{16}));
			it.SubLayersField = "Name" ;
			it.ParentLayer = layers ;
			it.Params.Assign(layers.Params);
			it.IgnoreShapeParams = layers.IgnoreShapeParams;
			layers.SubLayers.Add(it);
			
			vector = it;
			vector.Params.Line.Color = __Global.ConvertColor(0x000000FF);
			
			vector.Params.Labels.Field = "Name";
			
			nodes = _xele.ChildNodes;
			count = nodes.Count;
			{
			var stop = (count-1) ;
			ii = 0;
			while (true) {
			  if (ii > stop) break;
			
			  node = nodes[ii];
			  if ( node.NodeName == "AlignmentGroup" ) 
			  {
			    loadAlignmentGroup(node);
			  }
			
			  ii++;
			}
			}
		}
		
		/// <summary>
		/// Turns every child of an alignment group into one Z-aware arc shape, whatever the child's
		/// name.
		/// </summary>
		protected void loadAlignmentGroup(LorlaRel.RTL.IXMLNode _xmlGroup){
			LorlaRel.RTL.IXMLNodeList nodes;
			LorlaRel.RTL.IXMLNode node;
			int count, ii;
			
			nodes = _xmlGroup.ChildNodes;
			count = nodes.Count;
			{
			var stop = (count-1) ;
			ii = 0;
			while (true) {
			  if (ii > stop) break;
			
			  node = nodes[ii];
				
			    // Arc shapes make the points appended from CoordGeom a polyline rather than a
			    // ring.
			    shp = layers.CreateShape( DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionTypeZ) ;
			    shp.Lock( DRAROVEL_Lock.gisLockProjection ) ;
			    try {
			      shp.AddPart() ;
			      loadAlignment(node);
			      shp.SetField("Name", getNodeAttr(node,"name"));
			      shp.SetField("NodeName", node.NodeName ) ;
			      shp.SetField("Legend", "align" ) ;
			    }
			    finally {
			      shp.Layer = vector ;
			      shp.Unlock();
			    }
			
			  ii++;
			}
			}
		}
		
		/// <summary>
		/// Same CoordGeom path as loadParcel; all Line and Definition children append to one part.
		/// </summary>
		protected void loadAlignment(LorlaRel.RTL.IXMLNode _xmlNode){
			LorlaRel.RTL.IXMLNode nodeCGP;
			
			nodeCGP = _xmlNode.ChildNodes.FindNode("CoordGeom");
			loadSurfaceDefinition(nodeCGP);
		}
		
		/// <summary>
		/// Creates the "PlanFeatures" sublayer with its own line colour and Name labels, then loads
		/// each PlanFeatureGroup child of the root.
		/// </summary>
		protected void loadAllPlanFeatures(LorlaRel.RTL.IXMLNode _xele)
		{
			LorlaRel.RTL.IXMLNodeList nodes;
			LorlaRel.RTL.IXMLNode node;
			int count, ii;
			DRAROVEL_LayerVector it = new DRAROVEL_SubLayerVector();
			it.Name = "PlanFeatures" ;
			it.Caption = "Plan features group" ;
			it.Viewer = layers.Viewer ;
			it.SupportedShapes = __Global.ConvertShapeSet(new SetTypes.Set<DRAROVEL_ShapeType>(new byte[]{0,0,1}));
			it.SupportedDimensions = __Global.ConvertDimensionSet(new SetTypes.Set<DRAROVEL_DimensionType>(new byte[]{16}));
			it.SubLayersField = "Name" ;
			it.ParentLayer = layers ;
			it.Params.Assign(layers.Params);
			it.IgnoreShapeParams = layers.IgnoreShapeParams;
			layers.SubLayers.Add(it);
			
			vector = it;
			vector.Params.Line.Color = __Global.ConvertColor(0x00FF0000);
			
			vector.Params.Labels.Field = "Name";
			
			nodes = _xele.ChildNodes;
			count = nodes.Count;
			{
			var stop = (count-1) ;
			ii = 0;
			while (true) {
			  if (ii > stop) break;
			
			  node = nodes[ii];
			  if ( node.NodeName == "PlanFeatureGroup" ) 
			  {
			    loadPlanFeatureGroup(node);
			  }
			
			  ii++;
			}
			}
		}
		
		/// <summary>
		/// Turns every child of a plan feature group into one Z-aware arc shape with Legend
		/// "feature".
		/// </summary>
		protected void loadPlanFeatureGroup(LorlaRel.RTL.IXMLNode _xmlGroup){
			LorlaRel.RTL.IXMLNodeList nodes;
			LorlaRel.RTL.IXMLNode node;
			int count, ii;
			
			nodes = _xmlGroup.ChildNodes;
			count = nodes.Count;
			{
			var stop = (count-1) ;
			ii = 0;
			while (true) {
			  if (ii > stop) break;
			
			  node = nodes[ii];
				
			    shp = layers.CreateShape( DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionTypeZ) ;
			    shp.Lock( DRAROVEL_Lock.gisLockProjection ) ;
			    try {
			      shp.AddPart() ;
			      loadPlanFeature(node);
			      shp.SetField("Name", getNodeAttr(node,"name"));
			      shp.SetField("NodeName", node.NodeName ) ;
			      shp.SetField("Legend", "feature" ) ;
			    }
			    finally {
			      shp.Layer = vector ;
			      shp.Unlock();
			    }
			
			  ii++;
			}
			}
		}
		
		/// <summary>
		/// Reads the feature geometry from CoordGeom, like alignments.
		/// </summary>
		protected void loadPlanFeature(LorlaRel.RTL.IXMLNode _xmlNode){
			LorlaRel.RTL.IXMLNode nodeCGP;
			
			nodeCGP = _xmlNode.ChildNodes.FindNode("CoordGeom");
			loadSurfaceDefinition(nodeCGP);
		}
		
		/// <summary>
		/// Frees the CgPoint table and its entries and drops the document before the base cleanup.
		/// </summary>
		protected override void doDestroy()
		{
			cgPoints.ClearAndFree();
			{object obj = cgPoints; __Global.FreeObject(ref obj); cgPoints = (DRAROVEL_HashList)obj;}
			doc = null;
			
		  base.doDestroy();
		}
		
		/// <summary>
		/// Prepares an empty CgPoint table and an active XML document with version 1.0 and UTF-8
		/// encoding.
		/// </summary>
		public T_LandXML()
			: base()
		{
		cgPoints = new DRAROVEL_HashList() ;
		// FastAdding is set on the table before any CgPoint is added.
		cgPoints.FastAdding = true ;
		
		doc = new LorlaRel.RTL.IXMLDocument(null);
		doc.Active = true;
		doc.Version = "1.0";
		doc.Encoding = "UTF-8";
		}
		
		
		/// <summary>
		/// Loads a LandXML file into _layer: parses the file, prepares the layer, loads each
		/// section in order, and reports progress to the viewer in between. Finally it recalculates
		/// the layer extent.
		/// </summary>
		public void LoadLandXMLFile(string _path, DRAROVEL_LayerVector _layer)
		{
		bool vAborted = false;
			doc.LoadFromFile( _path );
			// Must come before the loadAll calls, because they read `layers` and add to
			// layers.SubLayers.
			addVectorPoint(_layer);
			if ( _layer.Viewer != null ) {
				// Progress steps are 20, 40, 60, 70 and 80 out of 100; they are skipped when the
				// layer has no viewer.
				_layer.Viewer.BusyShake((_layer), 20, 100, ref vAborted);
			}
			
			loadAllSurfaces(doc.DocumentElement) ;
			if ( _layer.Viewer != null ) {
				_layer.Viewer.BusyShake((_layer), 40, 100, ref vAborted);
			}
			// CgPoints are loaded after surfaces but before parcels, alignments and plan features,
			// whose cgPointRef lookups need the filled `cgPoints`.
			loadAllCgPoints(doc.DocumentElement);
			if ( _layer.Viewer != null ) {
				_layer.Viewer.BusyShake((_layer), 60, 100, ref vAborted);
			}
			loadAllParcels(doc.DocumentElement);
			if ( _layer.Viewer != null ) {
				_layer.Viewer.BusyShake((_layer), 70, 100, ref vAborted);
			}
			loadAllAlignments(doc.DocumentElement);
			if ( _layer.Viewer != null ) {
				_layer.Viewer.BusyShake((_layer), 80, 100, ref vAborted);
			}
			loadAllPlanFeatures(doc.DocumentElement);
			
			// Runs once after every section, so the extent covers all the shapes created.
			layers.RecalcExtent() ;		
		}
	}
}
