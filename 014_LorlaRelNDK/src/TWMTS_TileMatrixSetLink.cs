using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
#if !COCOA
#else
#endif

namespace LorlaRel.NDK
{
    [StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class TWMTS_TileMatrixSetLink : TWMTS_MetadataReader 
    {
        private string FTileMatrixSet ;
        private LorlaRel.RTL.TList<TWMTS_TileMatrixLimits> FLimits ;

        /// <summary>
        /// Reader constructor.
        /// </summary>
        public TWMTS_TileMatrixSetLink() : base()
        {
            FLimits = new LorlaRel.RTL.TList<TWMTS_TileMatrixLimits>();
        }

        /// <inheritdoc/>
        public void Read(LorlaRel.RTL.IXMLNode _node) 
        {
            #if !GIS_NOEVAL
                if (!NativeMethods.VerifyEvaluation(LorlaRel.RTL.CRC32.CRC(880)))
                    return;
            #endif
            if (_node == null)
                return ;

            for (int i = 0, l = _node.ChildNodes.Count - 1; i <= l; i++)
            {
                LorlaRel.RTL.IXMLNode nd = _node.ChildNodes[i];

                if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(107736))
                    FTileMatrixSet = nd.Text;
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(107766))
                {
                    for (int j = 0, k = nd.ChildNodes.Count - 1; j <= k; j++)
                    {
                        LorlaRel.RTL.IXMLNode nd2 = nd.ChildNodes[j];
                        if (nd2.NodeName == LorlaRel.RTL.CRC32.CRC(107808))
                        {
                            TWMTS_TileMatrixLimits matrix = new TWMTS_TileMatrixLimits();
                            try
                            {
                                matrix.Read(nd2);
                                FLimits.Add(matrix);
                            }
                            catch (Exception)
                            {
                                matrix = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Identifier for relevant TileMatrixSet
        /// </summary>
        public string TileMatrixSet
        {
            get
            {
                return FTileMatrixSet ;
            }
        }

        /// <summary>
        /// List of <see cref="T:LorlaRel.NDK.TWMTS_TileMatrixLimits"/> objects 
        /// for specified <see cref="P:LorlaRel.NDK.TWMTS_Layer.TileMatrixSetLink" />
        /// </summary>
        public LorlaRel.RTL.TList<TWMTS_TileMatrixLimits> Limits
        {
            get
            {
                return FLimits ;
            }
        }

    }

}
