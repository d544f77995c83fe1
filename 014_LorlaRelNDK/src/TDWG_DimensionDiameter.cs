/*
 * Reads a diameter dimension. The MetaClass singleton builds instances through @new. ReadObject
 * reads the shared dimension part through TDWG_DimensionCommon, then one 2D point, two 3D points
 * and a leader length. It then reads the tail and the dimension style and block handles.
 * BuildShape does nothing.
 */
using System;
using System.Runtime.InteropServices;
namespace LorlaRel.NDK
{
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  internal class TDWG_DimensionDiameter : TDWG_DimensionCommon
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
          return typeof(TDWG_DimensionDiameter);
        }
      }
      public MetaClass() : base()
      {
      }
      static MetaClass()
      {
        TDWG_DimensionDiameter.MetaClass.fInstance = new TDWG_DimensionDiameter.MetaClass();
      }
      public override object @new(TDWG_ObjectSuperType _superType) => (object) new TDWG_DimensionDiameter(_superType);
    }
    private TDWG_2D point12;
    private TDWG_3D point15;
    private TDWG_3D point10;
    private double leaderLength;
    private TDWG_ObjectRef dimStyleHandle;
    private TDWG_ObjectRef blockHandle;
    public override void ReadObject()
    {
      TDWG_DimensionDiameter tdwgDimensionDiameter = this;
      // The common part is read first, so the fields below come after it.
      base.ReadObject();
      this.rdr.fld2RD(ref this.point12);
      // point15 is read before point10 here, the reverse of the radius dimension's order, so the
      // two methods must not be merged as they stand.
      this.rdr.fld3BD(ref this.point15);
      this.rdr.fld3BD(ref this.point10);
      // The leader length is the last data field and is read as a single double before the tail.
      this.rdr.fldBD(ref this.leaderLength);
      // Both handles follow the tail, in the order style then block, each with argument 5.
      tdwgDimensionDiameter.readObjectTail();
      this.rdr.fldH(ref this.dimStyleHandle, 5);
      this.rdr.fldH(ref this.blockHandle, 5);
    }

    public override void BuildShape()
    {
    }

    public override TDWG_Object.MetaClass GetMetaClass() => (TDWG_Object.MetaClass) TDWG_DimensionDiameter.MetaClass.fInstance;

    public TDWG_DimensionDiameter(TDWG_ObjectSuperType _superType)
      : base(_superType)
    {
    }
  }
}
