/*
 * Reads a two-line angular dimension. The MetaClass singleton creates instances through @new.
 * ReadObject lets TDWG_DimensionCommon read the shared part. It then reads two 2D points and four
 * 3D points, with no scalar field. The tail and two handles follow. BuildShape does nothing, so
 * the object only carries what ReadObject stored.
 */
using System;
using System.Runtime.InteropServices;
namespace LorlaRel.NDK
{
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  internal class TDWG_DimensionAng2ln : TDWG_DimensionCommon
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
          return typeof(TDWG_DimensionAng2ln);
        }
      }
      public MetaClass() : base()
      {
      }
      static MetaClass()
      {
        TDWG_DimensionAng2ln.MetaClass.fInstance = new TDWG_DimensionAng2ln.MetaClass();
      }
      public override object @new(TDWG_ObjectSuperType _superType) => (object) new TDWG_DimensionAng2ln(_superType);
    }
    private TDWG_2D point12;
    private TDWG_2D point16;
    private TDWG_3D point13;
    private TDWG_3D point14;
    private TDWG_3D point15;
    private TDWG_3D point10;
    private TDWG_ObjectRef dimStyleHandle;
    private TDWG_ObjectRef blockHandle;
    public override void ReadObject()
    {
      TDWG_DimensionAng2ln tdwgDimensionAng2ln = this;
      // The shared dimension data comes first, and this type's points are read after it.
      base.ReadObject();
      // The two 2D points, point12 then point16, are read before any 3D point. Swapping them would
      // give each field the other's value.
      this.rdr.fld2RD(ref this.point12);
      this.rdr.fld2RD(ref this.point16);
      // Four 3D points follow in this order, with point10 last, unlike the three-point angular
      // type, which reads point10 first.
      this.rdr.fld3BD(ref this.point13);
      this.rdr.fld3BD(ref this.point14);
      this.rdr.fld3BD(ref this.point15);
      this.rdr.fld3BD(ref this.point10);
      // Handles are read only after the tail, in the order dimStyleHandle then blockHandle, both
      // with argument 5.
      tdwgDimensionAng2ln.readObjectTail();
      this.rdr.fldH(ref this.dimStyleHandle, 5);
      this.rdr.fldH(ref this.blockHandle, 5);
    }

    public override void BuildShape()
    {
    }

    public override TDWG_Object.MetaClass GetMetaClass() => (TDWG_Object.MetaClass) TDWG_DimensionAng2ln.MetaClass.fInstance;

    public TDWG_DimensionAng2ln(TDWG_ObjectSuperType _superType)
      : base(_superType)
    {
    }
  }
}
