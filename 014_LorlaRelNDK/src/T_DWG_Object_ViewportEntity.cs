/*
 * Decodes a DWG viewport entity from a bit stream. It reads the viewport's geometry, view
 * settings, snap and grid values, UCS frame and elevation, then the frozen-layer handles and four
 * trailing handles. After the common header, the reads follow a fixed order on the shared `_data`
 * cursor. The tail is read before the handle section, and the frozen-layer count read in the data
 * section sets how many layer handles come next. A nested MetaClass singleton reports the type and
 * builds new instances for the generic object machinery.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
    [ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
    /// <summary>
    /// DWG Viewport Entity class.
    /// </summary>
    internal unsafe class T_DWG_Object_ViewportEntity : T_DWG_Object
    {
        /// <summary>
        /// 3D fields are filled one axis at a time from bit-doubles, in X, Y, Z order.
        /// </summary>
        private DRAROVEL_Point3D fCenterPoint ;
        private double fWidth ;
        private double fHeight ;
        private DRAROVEL_Point3D fViewTarget ;
        private DRAROVEL_Point3D fViewDirection ;
        private double fTwistAngle ;
        private double fViewHeight ;
        private double fLensLength ;
        private double fFrontClip ;
        private double fBackClip ;
        private double fSnapAngle ;
        /// <summary>
        /// 2D fields are filled from raw doubles, not bit-doubles.
        /// </summary>
        private DRAROVEL_Point fSnapBasePt ;
        private DRAROVEL_Point fSnapSpacing ;
        private DRAROVEL_Point fGridSpacing ;
        private DRAROVEL_Point fCirclePt ;
        private int fCircleZoom ;
        /// <summary>
        /// Read in the data section and later used as the number of frozen-layer handles to read.
        /// </summary>
        private int fFrozenLayerCount ;
        private int fClipHandlesCount ;
        private string fStyleSheet ;
        private byte fRenderMode ;
        private byte fUcsAtOrigin ;
        private byte fUcsPerViewport ;
        private DRAROVEL_Point3D fUcsOrigin ;
        private DRAROVEL_Point3D fUcsXAxis ;
        private DRAROVEL_Point3D fUcsYAxis ;
        private double fElevation ;
        private int fOrthoView ;
        /// <summary>
        /// One handle per frozen layer, sized from `fFrozenLayerCount`.
        /// </summary>
        private uint[]  fFrozenLayers ;
        private uint fBackgroundHandle ;
        private uint fShadePlotHandle ;
        private uint fVisualStyleHandle ;
        private uint fSunHandle ;

        /// <inheritdoc/>
        public override void ReadObject(
            ref T_DWG_Bits _data
        )
        {
            // Shared handle buffer; each value is copied into a field before the next handle read
            // overwrites it.
            T_DWG_Handler handler = new T_DWG_Handler() ;
            // The header has to be consumed first so the center point read starts at the right
            // bit.
            readObjectHeader( ref _data ) ;
            fCenterPoint.X  = bit_read_BD( ref _data  ) ;
            fCenterPoint.Y  = bit_read_BD( ref _data  ) ;
            fCenterPoint.Z  = bit_read_BD( ref _data  ) ;
            fWidth          = bit_read_BD( ref _data  ) ;
            fHeight         = bit_read_BD( ref _data  ) ;
            fViewTarget.X   = bit_read_BD( ref _data  ) ;
            fViewTarget.Y   = bit_read_BD( ref _data  ) ;
            fViewTarget.Z   = bit_read_BD( ref _data  ) ;
            fViewDirection.X = bit_read_BD( ref _data  ) ;
            fViewDirection.Y = bit_read_BD( ref _data  ) ;
            fViewDirection.Z = bit_read_BD( ref _data  ) ;
            fTwistAngle     = bit_read_BD( ref _data  ) ;
            fViewHeight     = bit_read_BD( ref _data  ) ;
            fLensLength     = bit_read_BD( ref _data  ) ;
            fFrontClip      = bit_read_BD( ref _data  ) ;
            fBackClip       = bit_read_BD( ref _data  ) ;
            fSnapAngle      = bit_read_BD( ref _data  ) ;

            // From here through `fCirclePt`, values are raw doubles, not bit-doubles, so switching
            // the reader would shift every later field.
            fSnapBasePt.X = bit_read_RD( ref _data ) ;
            fSnapBasePt.Y = bit_read_RD( ref _data ) ;
            fSnapSpacing.X = bit_read_RD( ref _data ) ;
            fSnapSpacing.Y = bit_read_RD( ref _data ) ;
            fGridSpacing.X = bit_read_RD( ref _data ) ;
            fGridSpacing.Y = bit_read_RD( ref _data ) ;
            fCirclePt.X = bit_read_RD( ref _data ) ;
            fCirclePt.Y = bit_read_RD( ref _data ) ;
            // Short value cast to int for storage.
            fCircleZoom = (int)bit_read_BS( ref _data ) ;
            // Cast to int; this count sets how many handles the loop after the tail reads.
            fFrozenLayerCount = (int)bit_read_BL( ref _data ) ;
            // Read to keep the stream aligned; no clip handles are read later in this method.
            fClipHandlesCount = (int)bit_read_BL( ref _data ) ;
            fStyleSheet     = bit_read_T( ref _data ) ;
            fRenderMode     = bit_read_RC( ref _data ) ;
            // Stored as the raw byte returned, not turned into a bool.
            fUcsAtOrigin    = bit_read_B( ref _data ) ;
            fUcsPerViewport = bit_read_B( ref _data ) ;

            fUcsOrigin.X    = bit_read_BD( ref _data  ) ;
            fUcsOrigin.Y    = bit_read_BD( ref _data  ) ;
            fUcsOrigin.Z    = bit_read_BD( ref _data  ) ;
            fUcsXAxis.X    = bit_read_BD( ref _data  ) ;
            fUcsXAxis.Y    = bit_read_BD( ref _data  ) ;
            fUcsXAxis.Z    = bit_read_BD( ref _data  ) ;
            fUcsYAxis.X    = bit_read_BD( ref _data  ) ;
            fUcsYAxis.Y    = bit_read_BD( ref _data  ) ;
            fUcsYAxis.Z    = bit_read_BD( ref _data  ) ;
            fElevation    = bit_read_BD( ref _data  ) ;
            fOrthoView = (int)bit_read_BS( ref _data ) ;

            // In this order, the tail comes between the data fields and the handle section.
            readObjectTail( ref _data ) ;

            // Resized to the frozen-layer count so the loop below can fill it by index.
            __Global.SetLength( ref fFrozenLayers, fFrozenLayerCount  ) ;

            // With a count of 0 the bound is -1 and no handles are read.
            for( int i = 0; i <= fFrozenLayerCount - 1; i++ )
            {
                bit_read_H( ref _data, ref handler ) ;
                fFrozenLayers[i] = handler.value ;
            }
            // Four single handles follow the layer list, in this order: background, shade plot,
            // visual style, sun.
            bit_read_H( ref _data, ref handler ) ;
            fBackgroundHandle = handler.value ;
            bit_read_H( ref _data, ref handler ) ;
            fShadePlotHandle = handler.value ;
            bit_read_H( ref _data, ref handler ) ;
            fVisualStyleHandle = handler.value ;
            bit_read_H( ref _data, ref handler ) ;
            fSunHandle = handler.value ;
        }

        /// <inheritdoc/>
        public override T_DWG_Object.MetaClass GetMetaClass(
        )
        {
            return T_DWG_Object_ViewportEntity.MetaClass.Instance ;
        }


        /// <inheritdoc/>
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_isGraphic">if true than contain a graphic
        /// object, otherwise false</param>
        public T_DWG_Object_ViewportEntity(
            bool _isGraphic
        )
            :base( _isGraphic )
        {}

    #region MetaClass

        [ StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto ) ]
        /// <summary>
        /// Meta object for T_DWG_Object_ViewportEntity.
        /// </summary>
        public new class MetaClass : T_DWG_Object.MetaClass
        {
            /// <summary>
            /// Created once in the static constructor and returned by both `Instance` and
            /// `GetMetaClass`.
            /// </summary>
            internal static readonly MetaClass fInstance ;
            
            /// <inheritdoc/>
            public MetaClass(
            )
            {}

            /// <summary>
            /// Instance.
            /// </summary>
            public static new MetaClass Instance
            {
                get
                {
                    return fInstance ;
                }
            }

            /// <inheritdoc/>
            public override Type ActualType
            {
                get
                {
                    return typeof( T_DWG_Object_ViewportEntity ) ;
                }
            }
            /// <inheritdoc/>
            public override Object @new(
                bool _isGraphic
            )
            {
                // Each call gives a new viewport with no fields read yet; ReadObject has to be
                // called to fill it.
                return new T_DWG_Object_ViewportEntity( _isGraphic ) ;
            }
            static MetaClass(
            )
            {
                
                fInstance = new MetaClass() ;
            }
        }

    #endregion MetaClass
    }
}
