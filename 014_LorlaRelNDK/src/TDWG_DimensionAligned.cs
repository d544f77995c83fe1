/*
 * Reads an aligned dimension. The MetaClass singleton builds instances through @new. ReadObject
 * first lets TDWG_DimensionCommon read the shared dimension part. It then reads this type's points
 * and extension line rotation, calls readObjectTail, and finally fills the dimension style and
 * block handles. BuildShape does nothing here.
 */
using System;
using System.Runtime.InteropServices;
namespace LorlaRel.NDK
{
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  internal class TDWG_DimensionAligned : TDWG_DimensionCommon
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
          return typeof(TDWG_DimensionAligned);
        }
      }
      public MetaClass() : base()
      {
      }
      static MetaClass()
      {
        TDWG_DimensionAligned.MetaClass.fInstance = new TDWG_DimensionAligned.MetaClass();
      }
      /// <summary>
      /// Factory used through the singleton: it passes the super type straight to the constructor
      /// and returns the new object as object.
      /// </summary>
      public override object @new(TDWG_ObjectSuperType _superType) => (object) new TDWG_DimensionAligned(_superType);
    }
    private TDWG_2D point12;
    private TDWG_3D point13;
    private TDWG_3D point14;
    private TDWG_3D point10;
    private double extLineRotation;
    private TDWG_ObjectRef dimStyleHandle;
    private TDWG_ObjectRef blockHandle;
    public override void ReadObject()
    {
      TDWG_DimensionAligned tdwgDimensionAligned = this;
      // The common dimension part is read first, so every field below follows whatever the base
      // class consumed from rdr.
      base.ReadObject();
      // point12 is the only 2D point here. point13, point14 and point10 are 3D points, and in this
      // type point10 is read last.
      this.rdr.fld2RD(ref this.point12);
      this.rdr.fld3BD(ref this.point13);
      this.rdr.fld3BD(ref this.point14);
      this.rdr.fld3BD(ref this.point10);
      this.rdr.fldBD(ref this.extLineRotation);
      // The tail sits between the data fields and the handles, so both handle reads must stay
      // after it, each with the same argument 5.
      tdwgDimensionAligned.readObjectTail();
      this.rdr.fldH(ref this.dimStyleHandle, 5);
      this.rdr.fldH(ref this.blockHandle, 5);
    }

    public override void BuildShape()
    {
    }

    public override TDWG_Object.MetaClass GetMetaClass() => (TDWG_Object.MetaClass) TDWG_DimensionAligned.MetaClass.fInstance;

    public TDWG_DimensionAligned(TDWG_ObjectSuperType _superType)
      : base(_superType)
    {
    }
  }
}
