/*
 * Reads one colour object. A nested MetaClass singleton creates instances through @new. ReadObject
 * fills the colour, then a sub-entity handle, then the reactors, then the extension dictionary
 * handle, in that fixed order. GetMetaClass returns the same singleton that Instance exposes.
 */
using System;
using System.Runtime.InteropServices;
namespace LorlaRel.NDK
{
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  internal class TDWG_DbColor : TDWG_Object
  {
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class MetaClass : TDWG_Object.MetaClass
    {
      /// <summary>
      /// Assigned once in the static constructor, so Instance and GetMetaClass both hand back this
      /// single object.
      /// </summary>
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
          return typeof(TDWG_DbColor);
        }
      }
      public MetaClass() : base()
      {
      }
      static MetaClass()
      {
        TDWG_DbColor.MetaClass.fInstance = new TDWG_DbColor.MetaClass();
      }
      public override object @new(TDWG_ObjectSuperType _superType) => (object) new TDWG_DbColor(_superType);
    }

    public override void ReadObject()
    {
      TDWG_DbColor tdwgDbColor = this;
      // This class reads its own header instead of calling base.ReadObject, so the header must
      // come before the colour read.
      tdwgDbColor.readObjectHeader();
      this.rdr.fldCMC(ref this.color);
      // Every handle read below comes after this call, so the colour field must stay above it.
      tdwgDbColor.seekToHandles();
      this.rdr.fldH(ref this.subEntityHandle, 4);
      tdwgDbColor.readReactors(4);
      tdwgDbColor.readXDicObjHandle(3);
    }

    public override TDWG_Object.MetaClass GetMetaClass() => (TDWG_Object.MetaClass) TDWG_DbColor.MetaClass.fInstance;

    public TDWG_DbColor(TDWG_ObjectSuperType _superType)
      : base(_superType)
    {
    }
  }
}
