using System.Runtime.InteropServices;
#if !COCOA
#else
#endif

namespace LorlaRel.NDK
{
    [StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class TWMTS_TileMatrixLimits : TWMTS_MetadataReader 
    {
        private string FTileMatrix ;
        private int FMinTileRow ;
        private int FMaxTileRow ;
        private int FMinTileCol ;
        private int FMaxTileCol ;

        /// <summary>
        /// Reader constructor.
        /// </summary>
        public TWMTS_TileMatrixLimits() : base()
        {
        }

        /// <inheritdoc/>
        public void Read(LorlaRel.RTL.IXMLNode _node) 
        {
            #if !GIS_NOEVAL
                if (!NativeMethods.VerifyEvaluation(LorlaRel.RTL.CRC32.CRC(840)))
                    return;
            #endif
            if (_node == null)
                return ;

            for (int i = 0, l = _node.ChildNodes.Count - 1; i <= l; i++)
            {
                LorlaRel.RTL.IXMLNode nd = _node.ChildNodes[i];

                if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(107616))
                    FTileMatrix = nd.Text;
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(107640))
                    FMinTileRow = LorlaRel.RTL.__Global.StrToInt(nd.Text);
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(107664))
                    FMaxTileRow = LorlaRel.RTL.__Global.StrToInt(nd.Text);
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(107688))
                    FMinTileCol = LorlaRel.RTL.__Global.StrToInt(nd.Text);
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(107712))
                    FMaxTileCol = LorlaRel.RTL.__Global.StrToInt(nd.Text);
            }
        }

        /// <summary>
        /// TileMatrix identifier.
        /// </summary>
        public string TileMatrix
        {
            get
            {
                return FTileMatrix ;
            }
        }

        /// <summary>
        /// Minimum tile row.
        /// </summary>
        public int MinTileRow
        {
            get
            {
                return FMinTileRow ;
            }
        }

        /// <summary>
        /// Maximum tile row.
        /// </summary>
        public int MaxTileRow
        {
            get
            {
                return FMaxTileRow ;
            }
        }

        /// <summary>
        /// Minimum tile column.
        /// </summary>
        public int MinTileCol
        {
            get
            {
                return FMinTileCol ;
            }
        }

        /// <summary>
        /// Maximum tile column.
        /// </summary>
        public int MaxTileCol
        {
            get
            {
                return FMaxTileCol ;
            }
        }

    }

}
