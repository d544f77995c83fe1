/*
 * Reads a radius dimension. The MetaClass singleton builds instances through @new. ReadObject
 * reads the shared dimension part through TDWG_DimensionCommon, then one 2D point, two 3D points
 * and a leader length. It then reads the tail and the dimension style and block handles.
 * BuildShape does nothing.
 */
using System;
using System.Runtime.InteropServices;
namespace LorlaRel.NDK
{
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  internal class TDWG_DimensionRadius : TDWG_DimensionCommon
  {
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class MetaClass : TDWG_DimensionCommon.MetaClass
    {
      internal static readonly MetaClass fInstance;
      public static MetaClass Instance
      {
        get
        {
          return MetaClass.fInstance;
        }
      }
      public override Type ActualType
      {
        get
        {
          return typeof(TDWG_DimensionRadius);
        }
      }
      public MetaClass() : base()
      {
      }
      static MetaClass()
      {
        TDWG_DimensionRadius.MetaClass.fInstance = new TDWG_DimensionRadius.MetaClass();
      }
      public override object @new(TDWG_ObjectSuperType _superType) => (object) new TDWG_DimensionRadius(_superType);
    }
    private TDWG_2D point12;
    private TDWG_3D point10;
    private TDWG_3D point15;
    private double leaderLength;
    private TDWG_ObjectRef dimStyleHandle;
    private TDWG_ObjectRef blockHandle;
    public override void ReadObject()
    {
      TDWG_DimensionRadius tdwgDimensionRadius = this;
      // The shared dimension part is read first, and this type's fields follow it.
      base.ReadObject();
      this.rdr.fld2RD(ref this.point12);
      // point10 is read before point15 here, the reverse of the diameter dimension, so each field
      // keeps its own slot only in this order.
      this.rdr.fld3BD(ref this.point10);
      this.rdr.fld3BD(ref this.point15);
      // The leader length is the final data field, read as a double just before the tail.
      this.rdr.fldBD(ref this.leaderLength);
      // Handles come only after the tail: style handle, then block handle, both with argument 5.
      tdwgDimensionRadius.readObjectTail();
      this.rdr.fldH(ref this.dimStyleHandle, 5);
      this.rdr.fldH(ref this.blockHandle, 5);
    }

    public override void BuildShape()
    {
    }

    public override TDWG_Object.MetaClass GetMetaClass() => (TDWG_Object.MetaClass) TDWG_DimensionRadius.MetaClass.fInstance;

    public TDWG_DimensionRadius(TDWG_ObjectSuperType _superType)
      : base(_superType)
    {
    }
  }
}
