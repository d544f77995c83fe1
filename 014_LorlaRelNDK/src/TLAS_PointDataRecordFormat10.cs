using System;
using System.Linq;
using System.Runtime.InteropServices;
using LorlaRel.RTL;
using LorlaRel.NDK;

namespace LorlaRel.NDK {
 /// <summary>
 ///   Point Data Format 10 (LAS 1.4 only)
 ///   Includes all of the post 1.3-era fields including wave packet location, which is included because PDRF 10
 ///   can support the waveform packets field.
 /// </summary>
 [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
 internal class TLAS_PointDataRecordFormat10 : TLAS_PointDataRecordFormat8 {
   #region Properties

   /// <summary>
   ///   Wave Packet Descriptor Index
   /// </summary>
   public Byte  WavePacketDescriptorIndex ;

   /// <summary>
   ///   Byte offset to waveform data
   /// </summary>
   public UInt64 Byteoffsettowaveformdata ;

   /// <summary>
   ///   Waveform Packet Size In Bytes
   /// </summary>
   public UInt32 Waveformpacketsizeinbytes ;

   /// <summary>
   ///   Return Point Waveform Location (not encoded)
   /// </summary>
   public Single ReturnPointWaveformLocation ;

   /// <summary>
   ///   X(t) parametric equations
   /// </summary>
   public Single Xt ;

   /// <summary>
   ///   Y(t) parametric equations
   /// </summary>
   public Single Yt ;

   /// <summary>
   ///   Z(t) parametric equations
   /// </summary>
   public Single Zt ;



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
   // Format 10 derives from format 8, so colour and near-infrared are read before the waveform
   // block. It declares its own waveform fields because it does not inherit from format 9.
   base.Read( _stream );

   // Same layout as format 9, 29 bytes in all, read after the format 8 fields. Any change to the
   // order or sizes here must also be made in format 9 to keep the two readers consistent.
   _stream.Read( ref WavePacketDescriptorIndex,   1 ) ;
   _stream.Read( ref Byteoffsettowaveformdata,    8 ) ;
   _stream.Read( ref Waveformpacketsizeinbytes,   4 ) ;
   _stream.Read( ref ReturnPointWaveformLocation, 4 ) ;
   _stream.Read( ref Xt,                          4 ) ;
   _stream.Read( ref Yt,                          4 ) ;
   _stream.Read( ref Zt,                          4 ) ;
 }

 public override string GetInfo()
 {
   // The text mirrors format 9 but follows the colour and near-infrared summary from the base
   // classes.
   var info = base.GetInfo()
            + " / WavePktDesc=" + LorlaRel.RTL.__Global.Format( "%d"  , new object[] { WavePacketDescriptorIndex } )
            + " / WaveOffset=" +  LorlaRel.RTL.__Global.Format( "%d"  , new object[] { Byteoffsettowaveformdata } )
            + " / WavePktSize=" + LorlaRel.RTL.__Global.Format( "%d"  , new object[] { Waveformpacketsizeinbytes } )
            + " / WavePktLoc=" +  LorlaRel.RTL.__Global.Format( "%f"  , new object[] { ReturnPointWaveformLocation } )
            + " / WaveXt="     +  LorlaRel.RTL.__Global.Format( "%f"  , new object[] { Xt } )
            + " / WaveYt="     +  LorlaRel.RTL.__Global.Format( "%f"  , new object[] { Yt } )
            + " / WaveZt="     +  LorlaRel.RTL.__Global.Format( "%f"  , new object[] { Zt } )
   ;

   return info;
 }

 #endregion // Public

}; //TLAS_PointDataRecordFormat10

} //namespace LorlaRel.NDK
