using System;
using System.Linq;
using System.Runtime.InteropServices;
using LorlaRel.RTL;
using LorlaRel.NDK;

namespace LorlaRel.NDK {
 /// <summary>
 ///   Point Data Format 9 (LAS 1.4 Core).
 /// </summary>
 [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
 internal class TLAS_PointDataRecordFormat9 : TLAS_PointDataRecordFormat6 {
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
   // Format 9 derives from format 6 and not from 7 or 8, so it carries no colour and the waveform
   // fields follow the format 6 bytes directly.
   base.Read( _stream );

   // The byte counts must match the field sizes: 1 + 8 + 4 + 4 + 4 + 4 + 4 = 29 bytes added per
   // record. Changing a count or the order desynchronises every later record in the stream.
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
   // Integers use "%d" and the four floating values use "%f", so the waveform location and the
   // parametric values show as decimals.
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
}; //TLAS_PointDataRecordFormat9

} //namespace LorlaRel.NDK
