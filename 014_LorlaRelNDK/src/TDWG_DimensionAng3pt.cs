/*
 * Reads a three-point angular dimension. The MetaClass singleton creates instances through @new.
 * ReadObject reads the common dimension part through the base class, then one 2D point and four 3D
 * points, then the tail and the dimension style and block handles. BuildShape does nothing.
 */
using System;
using System.Runtime.InteropServices;
namespace LorlaRel.NDK
{
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  internal class TDWG_DimensionAng3pt : TDWG_DimensionCommon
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
          return typeof(TDWG_DimensionAng3pt);
        }
      }
      public MetaClass() : base()
      {
      }
      static MetaClass()
      {
        TDWG_DimensionAng3pt.MetaClass.fInstance = new TDWG_DimensionAng3pt.MetaClass();
      }
      public override object @new(TDWG_ObjectSuperType _superType) => (object) new TDWG_DimensionAng3pt(_superType);
    }
    private TDWG_2D point12;
    private TDWG_3D point10;
    private TDWG_3D point13;
    private TDWG_3D point14;
    private TDWG_3D point15;
    private TDWG_ObjectRef dimStyleHandle;
    private TDWG_ObjectRef blockHandle;
    public override void ReadObject()
    {
      TDWG_DimensionAng3pt tdwgDimensionAng3pt = this;
      // The base part is read first, and every field of this type follows it.
      base.ReadObject();
      // point12 is the only 2D field.
      this.rdr.fld2RD(ref this.point12);
      // Here point10 is the first 3D point, ahead of point13, point14 and point15. The two-line
      // angular type reads it last, so the two orders must not be copied across.
      this.rdr.fld3BD(ref this.point10);
      this.rdr.fld3BD(ref this.point13);
      this.rdr.fld3BD(ref this.point14);
      this.rdr.fld3BD(ref this.point15);
      // The tail separates the points from the handles, so both handle reads must stay after it.
      tdwgDimensionAng3pt.readObjectTail();
      // Style handle first, block handle second, each with argument 5.
      this.rdr.fldH(ref this.dimStyleHandle, 5);
      this.rdr.fldH(ref this.blockHandle, 5);
    }

    public override void BuildShape()
    {
    }

    public override TDWG_Object.MetaClass GetMetaClass() => (TDWG_Object.MetaClass) TDWG_DimensionAng3pt.MetaClass.fInstance;

    public TDWG_DimensionAng3pt(TDWG_ObjectSuperType _superType)
      : base(_superType)
    {
    }
  }
}
