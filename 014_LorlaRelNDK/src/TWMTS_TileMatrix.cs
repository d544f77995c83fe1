using System.Runtime.InteropServices;
#if !COCOA
#else
#endif

namespace LorlaRel.NDK
{
    [StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class TWMTS_TileMatrix : TWMTS_MetadataReader 
    {
        private string FIdentifier    ;
        private string FTitle    ;
        private string FAbstract    ;
        private double FScaleDenominator     ;
        private DRAROVEL_Point FTopLeftCorner;
        private int FTileWidth      ;
        private int FTileHeight      ;
        private uint FMatrixWidth   ;
        private uint FMatrixHeight    ;

        /// <inheritdoc/>
        public void Read(LorlaRel.RTL.IXMLNode _node) 
        {
            #if !GIS_NOEVAL
                if (!NativeMethods.VerifyEvaluation(LorlaRel.RTL.CRC32.CRC(816)))
                    return;
            #endif
            if (_node == null)
                return ;

            for (int i = 0, l = _node.ChildNodes.Count - 1; i <= l; i++)
            {
                LorlaRel.RTL.IXMLNode nd = _node.ChildNodes[i];

                if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(108444))
                    FIdentifier = nd.Text;
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(108476))
                    FTitle = nd.Text;
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(108498))
                    FAbstract = nd.Text;
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(108526))
                    FScaleDenominator = __Global.DotStrToFloat(nd.Text);
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(108558))
                {
                    DRAROVEL_Tokenizer tok = new DRAROVEL_Tokenizer();
                    try
                    {
                        tok.Execute(nd.Text, ' ');
                        if (tok.Result.Count == 2)
                        {
                            FTopLeftCorner.X = __Global.DotStrToFloat(tok.Result[0]);
                            FTopLeftCorner.Y = __Global.DotStrToFloat(tok.Result[1]);
                        }
                    }
                    finally
                    {
                        tok.Dispose();
                        tok = null;
                    }
                }
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(108580))
                    FTileWidth = LorlaRel.RTL.__Global.StrToInt(nd.Text);
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(108604))
                    FTileHeight = LorlaRel.RTL.__Global.StrToInt(nd.Text);
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(108628))
                    FMatrixWidth = (uint)(int)LorlaRel.RTL.__Global.StrToInt64(nd.Text);
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(108656))
                    FMatrixHeight = (uint)(int)LorlaRel.RTL.__Global.StrToInt64(nd.Text);
            }
        }

        /// <summary>
        /// Unique name of the individual resource.
        /// </summary>
        public string Identifier
        {
            get
            {
                return FIdentifier ;
            }
        }

        /// <summary>
        /// Title.
        /// </summary>
        public string Title
        {
            get
            {
                return FTitle ;
            }
        }

        /// <summary>
        /// Short narrative description.
        /// </summary>
        public string Abstract
        {
            get
            {
                return FAbstract ;
            }
        }

        /// <summary>
        /// Denominator of the scale of the given matrix.
        /// NOTE: The scale is defined for the standardized rendering pixel size.
        /// </summary>
        public double ScaleDenominator
        {
            get
            {
                return FScaleDenominator ;
            }
        }

        /// <summary>
        /// The position of the upper-left corner of the TileMatrix structure.
        /// </summary>
        public DRAROVEL_Point TopLeftCorner
        {
            get
            {
                return FTopLeftCorner ;
            }
        }

        /// <summary>
        /// Width of each tile of this TileMatrix structure (in pixel).
        /// </summary>
        public int TileWidth
        {
            get
            {
                return FTileWidth ;
            }
        }

        /// <summary>
        /// Height of each tile of this TileMatrix structure (in pixel).
        /// </summary>
        public int TileHeight
        {
            get
            {
                return FTileHeight ;
            }
        }

        /// <summary>
        /// Width of the matrix (number of tiles in straight row).
        /// </summary>
        public uint MatrixWidth
        {
            get
            {
                return FMatrixWidth ;
            }
        }

        /// <summary>
        /// Height of the matrix (number of tiles in straight row).
        /// </summary>
        public uint MatrixHeight
        {
            get
            {
                return FMatrixHeight ;
            }
        }

    }

}
