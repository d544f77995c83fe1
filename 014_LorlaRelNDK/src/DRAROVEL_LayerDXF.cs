/*
 * Imports block inserts, extended data and solid entities from a stream of group code/value pairs
 * into this vector layer. Each entity reader starts with ReadNextGroup and consumes groups until a
 * terminating group, which it leaves current for its caller's dispatch. ReadInsertBlock saves the
 * shared transformMatrix and defaultLayerName and composes the insert's transform onto them. It
 * then seeks dataStream to a recorded block offset, dispatches each entity there to its reader
 * (itself included, for nested inserts) and seeks back. ReadSolid passes its corners through
 * TransformPoint while that shared state is in force, and ReadXDataFields adds fields to the layer
 * and its sublayers and fills them on currentShape.
 */
namespace LorlaRel.NDK {

using System;
using System.Collections.Generic;

  /// <summary>
  ///   Definition of layer DXF.
  /// </summary>
  public partial class DRAROVEL_LayerDXF : DRAROVEL_LayerVector
  {
    // names of the blocks whose content is currently being imported
    private HashSet<string> openInsertBlocks =
      new HashSet<string>( StringComparer.OrdinalIgnoreCase ) ;
    /// <summary>
    ///   Read an insert entity and import the content of the referenced block.
    /// </summary>
    /// <param name="_parentBlock">
    ///    name of the block being currently imported
    /// </param>
    private void ReadInsertBlock( string _parentBlock )
    {
      // nt receives the index of the block name found by Find and is then used to fetch the stored
      // stream offset.
      int              nt       = 0 ;
      int              blockpos ;
      int              retpos   ;
      double           rotation ;
      DRAROVEL_Point3D     extrusion ;
      DRAROVEL_Point3D     basept   ;
      double[,]        oldmatrix ;
      int              pos      ;
      double[,]        basematrix ;
      bool             first    ;
      string           blockname = null ;
      bool             opened    = false ;
      // The caller's layer name is captured before it is overwritten, so the finally block can put
      // it back while an enclosing block is still open.
      string           oldLayerName = defaultLayerName ;

      oldmatrix  = new double[5,5] ;
      basematrix = new double[5,5] ;
      // The enclosing transform is kept here and assigned back in the finally block, so what this
      // insert composes does not carry over to the caller or to sibling entities.
      oldmatrix  = transformMatrix ;

      try {
        extrusion  = __Global.GisPoint3D( 0, 0, 1 ) ;
        blockScale = __Global.GisPoint3D( 1, 1, 1 ) ;
        rotation   = 0 ;
        basept     = __Global.GisPoint3D( 0, 0, 0 ) ;
        first      = false ;

        // Until a layer group is read, entities in the block fall back to this resource name as
        // their default layer.
        defaultLayerName = AliasResources.KeyVerifier.GetString( 305704 ) ;

        ReadNextGroup() ;

        // If the first group names a layer that the filter rejects, the method returns at once;
        // the finally block still restores the transform and the default layer name.
        if ( IsGroupCodeValue( 8, "" ) && !IsLayerAccepted( currentValue ) )
          return ;

        // pos holds the stream offset just before the current group was read, so the group that
        // ends the attribute loop can be read again later.
        pos = (int)dataStream.Position ;
        // Attribute groups are collected until the next group 0, and codes not listed are ignored.
        // Rotation arrives in degrees and is stored in radians, e.g. 90 becomes about 1.5708.
        while ( !endOfData && !IsGroupCodeValue( 0, "" ) ) {
          if      ( IsGroupCodeValue(   2, "" ) )
            blockname = currentValue ;
          else if ( IsGroupCodeValue(   8, "" ) )
            defaultLayerName = currentValue ;
          else if ( IsGroupCodeValue(  10, "" ) )
            blockPosition.X = __Global.DotStrToFloat( currentValue ) ;
          else if ( IsGroupCodeValue(  20, "" ) )
            blockPosition.Y = __Global.DotStrToFloat( currentValue ) ;
          else if ( IsGroupCodeValue(  30, "" ) )
            blockPosition.Z = __Global.DotStrToFloat( currentValue ) ;
          else if ( IsGroupCodeValue(  41, "" ) )
            blockScale.X = __Global.DotStrToFloat( currentValue ) ;
          else if ( IsGroupCodeValue(  42, "" ) )
            blockScale.Y = __Global.DotStrToFloat( currentValue ) ;
          else if ( IsGroupCodeValue(  43, "" ) )
            blockScale.Z = __Global.DotStrToFloat( currentValue ) ;
          else if ( IsGroupCodeValue(  50, "" ) )
            rotation = LorlaRel.RTL.__Global.DegToRad(
                         __Global.DotStrToFloat( currentValue )
                       ) ;
          else if ( IsGroupCodeValue( 210, "" ) )
            extrusion.X = __Global.DotStrToFloat( currentValue ) ;
          else if ( IsGroupCodeValue( 220, "" ) )
            extrusion.Y = __Global.DotStrToFloat( currentValue ) ;
          else if ( IsGroupCodeValue( 230, "" ) )
            extrusion.Z = __Global.DotStrToFloat( currentValue ) ;

          pos = (int)dataStream.Position ;
          ReadNextGroup() ;
        }

        // The insert's own placement is built first and then combined with the saved enclosing
        // transform, so a block nested two levels deep is mapped through both inserts.
        SetInsertTransform( extrusion, blockScale, rotation, blockPosition ) ;
        transformMatrix = __Global.mtrx_multiply( transformMatrix, oldmatrix ) ;

        // Taken before any seek so the reader can come back to the group that ended the insert's
        // attributes.
        retpos = pos ;
        // The block is expanded only if it is not its immediate parent, is not already being
        // expanded further up the chain, and has a recorded offset; e.g. A inserting B inserting A
        // stops at the second A, because A is still in openInsertBlocks.
        if ( ( blockname != _parentBlock ) &&
             !openInsertBlocks.Contains( blockname ) &&
             blockPositions.Find( blockname, out nt ) )
        {
          // go to beginning of block
          blockpos = (int)blockPositions.GetObject( nt ) ;
          // Seeks to the block start, and ReadNextGroup then loads the first group there.
          dataStream.Position = (long)blockpos ;
          ReadNextGroup() ;

          // Registered before the entities are read so a recursive insert of the same name is
          // refused; opened ensures only this call removes it.
          openInsertBlocks.Add( blockname ) ;
          opened = true ;

          // insertDepth counts the nesting level while the block's entities are read and is
          // decremented once the loop ends.
          insertDepth++ ;

          // The loop runs until a group 0 whose value matches this resource string. Each branch
          // hands the current group to an entity reader that consumes groups up to the next group
          // 0, and unrecognised groups are skipped one at a time.
          while ( !endOfData &&
                  !IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305710 ) ) ) {
            // The base point comes from the first 10, 20 and 30 groups; if a group 0 arrives
            // before the 30 group, Z becomes 0 and the base point is fixed with whatever X and Y
            // were read.
            if ( !first ) {
              if ( IsGroupCodeValue( 10, "" ) ) {
                basept.X = __Global.DotStrToFloat( currentValue ) ;
              }
              else
              if ( IsGroupCodeValue( 20, "" ) ) {
                basept.Y = __Global.DotStrToFloat( currentValue ) ;
              }
              else
              if ( IsGroupCodeValue( 30, "" ) ) {
                basept.Z = __Global.DotStrToFloat( currentValue ) ;
                first    = true ;
              }
              else
              if ( IsGroupCodeValue( 0, "" ) ) {
                basept.Z = 0 ;
                first    = true ;
              }

              // Once the base point is fixed, its inverse translation is combined as the first
              // operand with the current transform, shifting block coordinates by minus the base
              // point; e.g. base (5,5,0) moves a block point (6,5,0) to (1,0,0). It runs once per
              // block, since first then stays true.
              if ( first ) {
                basematrix = __Global.mtrx_fill() ;
                basematrix = __Global.mtrx_inv_translate( basept ) ;
                transformMatrix = __Global.mtrx_multiply( basematrix, transformMatrix ) ;
              }
            }

            // A nested insert recurses with this block as parent, stacking another transform and
            // depth level; two different resource keys both route to ParseTextEntity.
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305726 ) ) )
              ReadPoint() ;
            else
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305740 ) ) )
              ReadInsertBlock( blockname ) ;
            else
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305756 ) ) )
              ParseTextEntity() ;
            else
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305768 ) ) )
              ParseTextEntity() ;
            else
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305782 ) ) )
              ReadSolid() ;
            else
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305796 ) ) )
              ReadLine() ;
            else
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305808 ) ) )
              ReadPolyline() ;
            else
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305822 ) ) )
              ReadArc() ;
            else
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305832 ) ) )
              ReadCircle() ;
            else
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305848 ) ) )
              ReadEntity() ;
            else
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305868 ) ) )
              ReadPolyline2() ;
            else
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305892 ) ) )
              ReadHatch() ;
            else
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305906 ) ) )
              ReadFace() ;
            else
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305922 ) ) )
              ParsePolylineEntity() ;
            else
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305938 ) ) )
              ReadEllipse() ;
            else
            if ( IsGroupCodeValue( 0, AliasResources.KeyVerifier.GetString( 305956 ) ) )
              ReadPolylineOld() ;
            else
              ReadNextGroup() ;
          }

          // Depth is lowered only in the branch that raised it.
          insertDepth-- ;

          // Seeking back to retpos and rereading makes the group 0 that followed the insert's
          // attributes current again, so the caller's dispatch continues with the entity after the
          // insert.
          dataStream.Position = (long)retpos ;
          ReadNextGroup() ;
        }
      }
      finally {
        // Runs on normal exit, early return and exceptions alike; the name is removed only if this
        // call added it.
        if ( opened )
          openInsertBlocks.Remove( blockname ) ;
        transformMatrix  = oldmatrix ;
        // With no block still open, the default layer falls back to a fixed resource name instead
        // of the value captured on entry.
        if ( openInsertBlocks.Count > 0 )
          defaultLayerName = oldLayerName ;
        else
          defaultLayerName = AliasResources.KeyVerifier.GetString( 305976 ) ;
      }
    }

    /// <summary>
    ///   Read extended entity data and store "name=value" pairs as fields.
    /// </summary>
    private void ReadXDataFields()
    {
      // Groups are read until a 1002 or 1000 group carries one of the two resource-string
      // terminators, which is left current.
      ReadNextGroup() ;
      while ( !endOfData &&
              !IsGroupCodeValue( 1002, AliasResources.KeyVerifier.GetString( 305982 ) ) &&
              !IsGroupCodeValue( 1000, AliasResources.KeyVerifier.GetString( 305988 ) ) ) {
        // A 1000 group whose value splits on '=' into exactly two tokens, such as name=value,
        // becomes a string field named by the first token holding the second; other token counts
        // are passed over.
        if ( IsGroupCodeValue( 1000, "" ) ) {
          DRAROVEL_Tokenizer tkn = new DRAROVEL_Tokenizer() ;
          try {
            tkn.Execute( currentValue, new char[] { '=' } ) ;
            if ( tkn.Result.Count == 2 ) {
              try {
                // The field is created with width 1 on this layer and on each sublayer that lacks
                // it, so the attribute exists wherever the shape is placed.
                if ( FindField( tkn.Result[0] ) < 0 )
                  AddFieldInternal( tkn.Result[0], DRAROVEL_FieldType.gisFieldTypeString, 1, 0 ) ;

                int last = SubLayers.Count - 1 ;
                for ( int i = 0 ; i <= last ; i++ ) {
                  DRAROVEL_LayerVector sublayer = SubLayers[i] as DRAROVEL_LayerVector ;
                  if ( sublayer.FindField( tkn.Result[0] ) < 0 )
                    sublayer.AddFieldInternal( tkn.Result[0], DRAROVEL_FieldType.gisFieldTypeString, 1, 0 ) ;
                }

                // Any exception while adding the field or setting the value is ignored, so one bad
                // pair does not stop the remaining extended data from being read.
                currentShape.SetField( tkn.Result[0], tkn.Result[1] ) ;
              }
              catch ( Exception ) {
              }
            }
          }
          finally {
            // FreeObject takes the tokenizer through an object reference, and the result is
            // assigned back to tkn.
            object obj = tkn ;
            __Global.FreeObject( ref obj ) ;
            tkn = (DRAROVEL_Tokenizer)obj ;
          }
        }
        ReadNextGroup() ;
      }
    }

    /// <summary>
    ///   Read a solid entity as a polygon.
    /// </summary>
    private void ReadSolid()
    {
      int          count     ;
      DRAROVEL_Point3D pt1       ;
      DRAROVEL_Point3D pt2       ;
      DRAROVEL_Point3D pt3       ;
      DRAROVEL_Point3D pt4       ;
      DRAROVEL_Point3D extrusion ;
      string       layername = null ;

      // Corners start as new points and extrusion defaults to (0,0,1); count records how many
      // corner X groups (codes 10 to 13) were seen.
      pt1       = new DRAROVEL_Point3D() ;
      pt2       = new DRAROVEL_Point3D() ;
      pt3       = new DRAROVEL_Point3D() ;
      pt4       = new DRAROVEL_Point3D() ;
      extrusion = __Global.GisPoint3D( 0, 0, 1 ) ;
      count     = 0 ;

      ReadNextGroup() ;
      // A rejected layer on the first group means no shape is created at all.
      if ( IsGroupCodeValue( 8, "" ) && !IsLayerAccepted( currentValue ) )
        return ;

      // The polygon is locked while it is filled, given one part, and tagged with a fixed field
      // value taken from resources.
      currentShape = CreateShape( DRAROVEL_ShapeType.gisShapeTypePolygon,
                                  DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
      currentShape.Lock( DRAROVEL_Lock.gisLockProjection ) ;
      currentShape.AddPart() ;
      currentShape.SetField( AliasResources.KeyVerifier.GetString( 305994 ),
                             AliasResources.KeyVerifier.GetString( 306014 ) ) ;

      // Groups are consumed up to the next group 0, which is left current for the caller.
      while ( !endOfData && !IsGroupCodeValue( 0, "" ) ) {
        if ( IsGroupCodeValue( 5, "" ) ) {
          currentShape.SetField( AliasResources.KeyVerifier.GetString( 306028 ), currentValue ) ;
        }
        else if ( IsGroupCodeValue( 8, "" ) ) {
          layername = currentValue ;
          // A layer group with this resource name is replaced by the default layer in force, which
          // inside an insert is the one set from the insert's own layer group.
          if ( layername == AliasResources.KeyVerifier.GetString( 306052 ) )
            layername = defaultLayerName ;
          currentShape.SetField( AliasResources.KeyVerifier.GetString( 306058 ), layername ) ;
          // A layer group applies that layer's colour with 0 as the explicit colour, while a 62
          // group passes an empty layer name with the parsed colour number; whichever appears
          // later is applied last.
          ApplyLayerColor( layername, 0 ) ;
        }
        else if ( IsGroupCodeValue( 62, "" ) ) {
          ApplyLayerColor( "", LorlaRel.RTL.__Global.StrToInt( currentValue ) ) ;
        }
        else if ( IsGroupCodeValue( 10, "" ) ) {
          pt1.X = __Global.DotStrToFloat( currentValue ) ;
          count++ ;
        }
        else if ( IsGroupCodeValue( 20, "" ) )
          pt1.Y = __Global.DotStrToFloat( currentValue ) ;
        else if ( IsGroupCodeValue( 30, "" ) ) {
          pt1.Z = __Global.DotStrToFloat( currentValue ) ;
          // The elevation of the first corner is also stored as a field.
          currentShape.SetField( AliasResources.KeyVerifier.GetString( 306080 ), pt1.Z ) ;
        }
        else if ( IsGroupCodeValue( 11, "" ) ) {
          pt2.X = __Global.DotStrToFloat( currentValue ) ;
          count++ ;
        }
        else if ( IsGroupCodeValue( 21, "" ) )
          pt2.Y = __Global.DotStrToFloat( currentValue ) ;
        else if ( IsGroupCodeValue( 31, "" ) )
          pt2.Z = __Global.DotStrToFloat( currentValue ) ;
        else if ( IsGroupCodeValue( 12, "" ) ) {
          pt3.X = __Global.DotStrToFloat( currentValue ) ;
          count++ ;
        }
        else if ( IsGroupCodeValue( 22, "" ) )
          pt3.Y = __Global.DotStrToFloat( currentValue ) ;
        else if ( IsGroupCodeValue( 32, "" ) )
          pt3.Z = __Global.DotStrToFloat( currentValue ) ;
        else if ( IsGroupCodeValue( 13, "" ) ) {
          pt4.X = __Global.DotStrToFloat( currentValue ) ;
          count++ ;
        }
        else if ( IsGroupCodeValue( 23, "" ) )
          pt4.Y = __Global.DotStrToFloat( currentValue ) ;
        else if ( IsGroupCodeValue( 33, "" ) )
          pt4.Z = __Global.DotStrToFloat( currentValue ) ;
        else if ( IsGroupCodeValue( 210, "" ) )
          extrusion.X = __Global.DotStrToFloat( currentValue ) ;
        else if ( IsGroupCodeValue( 220, "" ) )
          extrusion.Y = __Global.DotStrToFloat( currentValue ) ;
        else if ( IsGroupCodeValue( 230, "" ) )
          extrusion.Z = __Global.DotStrToFloat( currentValue ) ;

        ReadNextGroup() ;
      }

      // Extrusion is applied after all groups are read, so extrusion groups may follow the
      // corners, and before any corner is transformed.
      SetExtrusion( extrusion ) ;

      // solid vertices are stored in the order 1, 2, 4, 3
      if ( count >= 1 )
        currentShape.AddPoint3D( TransformPoint( pt1 ) ) ;
      // The count checks choose the ring: three corners give 1, 2, 3, 1; four give 1, 2, 4, 3, 1;
      // pt1 is repeated at the end to close it.
      if ( count >= 2 )
        currentShape.AddPoint3D( TransformPoint( pt2 ) ) ;
      if ( count >= 4 )
        currentShape.AddPoint3D( TransformPoint( pt4 ) ) ;
      if ( count >= 3 )
        currentShape.AddPoint3D( TransformPoint( pt3 ) ) ;
      if ( count >= 1 )
        currentShape.AddPoint3D( TransformPoint( pt1 ) ) ;

      // The shape is unlocked once all points are in and then assigned to the sublayer for the
      // layer name read, which is null when the entity had no layer group.
      currentShape.Unlock() ;
      currentShape.Layer = GetSubLayer( layername ) ;
    }
  }
}
