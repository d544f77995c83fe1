using System;
using System.Linq;
using System.Runtime.InteropServices;
using LorlaRel.RTL;
using LorlaRel.NDK;

namespace LorlaRel.NDK {
 /// <summary>
 ///   Point Data Format 8 (LAS 1.4 only).
 /// </summary>
 [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
 internal class TLAS_PointDataRecordFormat8 : TLAS_PointDataRecordFormat7 {
   #region Properties

   /// <summary>
   ///   Near-infrared channel.
   /// </summary>
   public UInt16 NIR ;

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
   // Format 8 is format 7 plus one channel, so colour must be read before the near-infrared value.
   base.Read( _stream );

   // The near-infrared channel is two bytes and comes last in the record.
   _stream.Read( ref NIR, 2 ) ;
 }

 public override string GetInfo()
 {
   // Keeps the base colour text and appends only the new channel.
   var info = base.GetInfo()
            + " / Nir="
            + LorlaRel.RTL.__Global.Format( "%d", new object[] { NIR } )
   ;

   return info;
 }

  #endregion // Public
}; //TLAS_PointDataRecordFormat8

} //namespace LorlaRel.NDK
