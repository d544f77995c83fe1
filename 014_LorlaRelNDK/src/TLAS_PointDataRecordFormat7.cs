using System;
using System.Linq;
using System.Runtime.InteropServices;
using LorlaRel.RTL;
using LorlaRel.NDK;

namespace LorlaRel.NDK {
 /// <summary>
 ///   Point Data Format 7 (LAS 1.4 only).
 /// </summary>
 [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
 internal class TLAS_PointDataRecordFormat7 : TLAS_PointDataRecordFormat6 {
   #region Properties

   /// <summary>
   ///   Red channel of RGB color.
   /// </summary>
   public UInt16 Red ;

   /// <summary>
   ///   Green channel of RGB color.
   /// </summary>
   public UInt16 Green ;

   /// <summary>
   ///   Blue channel of RGB color.
   /// </summary>
   public UInt16 Blue ;

   #endregion // Properties

   #region Public

 /// <summary>
 ///   Read data from a stream.
 /// </summary>
 /// <param name="_stream">
 ///   read from stream
 /// </param>
 public override void Read(
   DRAROVEL_Stream _stream
 )
 {
   // The base fields must be read first: format 7 extends format 6, so the colour channels follow
   // the format 6 bytes in each record and reading them earlier would shift every later field.
   base.Read( _stream );

   // Red, green, blue are each two bytes, in that order, so this class adds six bytes to the
   // format 6 record.
   _stream.Read( ref Red,   2 ) ;
   _stream.Read( ref Green, 2 ) ;
   _stream.Read( ref Blue,  2 ) ;
 }

 /// <summary>
 ///   Returns only point color.
 /// </summary>
 /// <returns>
 ///   GIS color
 /// </returns>
 public override UInt32 GetColor(
 )
 {
   // The conversion of the three 16-bit channels into one packed colour is left to
   // convertLASColor, so all formats with colour give the same result.
   var color = __Global.convertLASColor( Red, Green, Blue ) ;

   return color ;
 }

 public override string GetInfo()
 {
   // Appends the colour to the base summary, keeping the " / " separator used by every format.
   var info = base.GetInfo()
            + " / Rgb=("
            + LorlaRel.RTL.__Global.Format( "%d", new object[] { Red } ) + ", "
            + LorlaRel.RTL.__Global.Format( "%d", new object[] { Green } ) + ", "
            + LorlaRel.RTL.__Global.Format( "%d", new object[] { Blue } )
            + ")"
   ;

   return info;
 }

  #endregion // Public
}; //TLAS_PointDataRecordFormat7

} //namespace LorlaRel.NDK
