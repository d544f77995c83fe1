using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
#if !COCOA
#else
#endif

namespace LorlaRel.NDK
{
    [StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class TWMTS_Layer : TWMTS_MetadataReader 
    {
        private string FIdentifier    ;
        private string FTitle    ;
        private string FAbstract    ;
        private DRAROVEL_Extent FWGS84BoundingBox ;
        private DRAROVEL_Extent FBoundingBox ;
        private LorlaRel.RTL.TList<TWMTS_Style> FStyle ;
        private DRAROVEL_StringList FFormats ;
        private DRAROVEL_StringList FInfoFormats ;
        private LorlaRel.RTL.TList<TWMTS_TileMatrixSetLink> FTileMatrixSetLink ;
        private LorlaRel.RTL.TList<TWMTS_Dimension> FDimensions ;
        private DRAROVEL_StringList FResourceURL ;

        /// <summary>
        /// Reader constructor.
        /// </summary>
        public TWMTS_Layer() : base()
        {
            FFormats = new DRAROVEL_StringList();
            FInfoFormats = new DRAROVEL_StringList();
            FTileMatrixSetLink = new LorlaRel.RTL.TList<TWMTS_TileMatrixSetLink>();
            FStyle = new LorlaRel.RTL.TList<TWMTS_Style>();
            FDimensions = new LorlaRel.RTL.TList<TWMTS_Dimension>();
            FResourceURL = new DRAROVEL_StringList();
            FWGS84BoundingBox = __Global.GisNoWorld();
            FBoundingBox = __Global.GisNoWorld();
        }

        /// <inheritdoc/>
        public void Read(LorlaRel.RTL.IXMLNode _node) 
        {
            #if !GIS_NOEVAL
                if (!NativeMethods.VerifyEvaluation(LorlaRel.RTL.CRC32.CRC(884)))
                    return;
            #endif
            if (_node == null)
                return ;

            for (int i = 0, l = _node.ChildNodes.Count - 1; i <= l; i++)
            {
                LorlaRel.RTL.IXMLNode nd = _node.ChildNodes[i];

                if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(107876))
                    FIdentifier = nd.Text;
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(107908))
                    FTitle = nd.Text;
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(107930))
                    FAbstract = nd.Text;
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(107958))
                {
                    DRAROVEL_Tokenizer tok = new DRAROVEL_Tokenizer();
                    try
                    {
                        tok.Execute(this.getVal(nd, LorlaRel.RTL.CRC32.CRC(108002)), ' ');
                        if (tok.Result.Count == 2)
                        {
                            FWGS84BoundingBox.XMin = __Global.DotStrToFloat(tok.Result[0]);
                            FWGS84BoundingBox.YMin = __Global.DotStrToFloat(tok.Result[1]);
                        }
                        tok.Execute(this.getVal(nd, LorlaRel.RTL.CRC32.CRC(108036)), ' ');
                        if (tok.Result.Count == 2)
                        {
                            FWGS84BoundingBox.XMax = __Global.DotStrToFloat(tok.Result[0]);
                            FWGS84BoundingBox.YMax = __Global.DotStrToFloat(tok.Result[1]);
                        }
                    }
                    finally
                    {
                        tok.Dispose();
                        tok = null;
                    }
                }
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(107968))
                {
                    DRAROVEL_Tokenizer tok = new DRAROVEL_Tokenizer();
                    try
                    {
                        tok.Execute(this.getVal(nd, LorlaRel.RTL.CRC32.CRC(108030)), ' ');
                        if (tok.Result.Count == 2)
                        {
                            FBoundingBox.XMin = __Global.DotStrToFloat(tok.Result[0]);
                            FBoundingBox.YMin = __Global.DotStrToFloat(tok.Result[1]);
                        }
                        tok.Execute(this.getVal(nd, LorlaRel.RTL.CRC32.CRC(108064)), ' ');
                        if (tok.Result.Count == 2)
                        {
                            FBoundingBox.XMax = __Global.DotStrToFloat(tok.Result[0]);
                            FBoundingBox.YMax = __Global.DotStrToFloat(tok.Result[1]);
                        }
                    }
                    finally
                    {
                        tok.Dispose();
                        tok = null;
                    }
                }
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(108070))
                {
                    TWMTS_Style val = new TWMTS_Style();
                    try
                    {
                        val.Read(nd);
                    }
                    catch (Exception)
                    {
                        val = null;
                    }
                    FStyle.Add(val);
                }
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(108080))
                {
                    TWMTS_Dimension val = new TWMTS_Dimension();
                    try
                    {
                        val.Read(nd);
                    }
                    catch (Exception)
                    {
                        val = null;
                    }
                    FDimensions.Add(val);
                }
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(108106))
                    FFormats.Add(nd.Text);
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(108122))
                    FInfoFormats.Add(nd.Text);
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(108142))
                {
                    TWMTS_TileMatrixSetLink val = new TWMTS_TileMatrixSetLink();
                    try
                    {
                        val.Read(nd);
                    }
                    catch (Exception)
                    {
                        val = null;
                    }
                    if (val != null)
                        FTileMatrixSetLink.Add(val);
                }
                else if (nd.NodeName == LorlaRel.RTL.CRC32.CRC(108180))
                    FResourceURL.Add(
                        __Global.VarToString(this.getAttr(nd, LorlaRel.RTL.CRC32.CRC(108206))) + 
                        LorlaRel.RTL.CRC32.CRC(108222) + 
                        __Global.VarToString(this.getAttr(nd, LorlaRel.RTL.CRC32.CRC(108228))) 
                        );
            }
        }

        /// <summary>
        /// Prints details about layer.
        /// </summary>
        /// <returns>Details</returns>
        public string GetInfo()
        {
            string s = LorlaRel.RTL.CRC32.CRC(108248)+Identifier+
                   LorlaRel.RTL.CRC32.CRC(108262)+
                   LorlaRel.RTL.CRC32.CRC(108270)+Title+
                   LorlaRel.RTL.CRC32.CRC(108290)+
                   LorlaRel.RTL.CRC32.CRC(108298)+Abstract+
                   LorlaRel.RTL.CRC32.CRC(108324)+
                   LorlaRel.RTL.CRC32.CRC(108332);
            for (int i=0; i<Formats.Count; i++)
            {
                s += Formats[i] + LorlaRel.RTL.CRC32.CRC(108356);
            }
            s += LorlaRel.RTL.CRC32.CRC(108362)+
                   LorlaRel.RTL.CRC32.CRC(108370);

            var matrixSet = TileMatrixSetLink;
            if ( matrixSet != null)
            { 
                foreach(LorlaRel.NDK.TWMTS_TileMatrixSetLink tile in matrixSet)
                {
                    s += tile.TileMatrixSet + LorlaRel.RTL.CRC32.CRC(108406);
                }
            }

            return s;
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
        /// Minimum bounding rectangle surrounding the dataset,
        /// in WGS84 longitude/latitude in decimal degrees.
        /// </summary>
        public DRAROVEL_Extent WGS84BoundingBox
        {
            get
            {
                return FWGS84BoundingBox ;
            }
        }

        /// <summary>
        /// Minimum bounding rectangle surrounding the dataset,
        /// under specified CRS.
        /// </summary>
        public DRAROVEL_Extent BoundingBox
        {
            get
            {
                return FBoundingBox ;
            }
        }

        /// <summary>
        /// Supported style.
        /// </summary>
        public LorlaRel.RTL.TList<TWMTS_Style> Style
        {
            get
            {
                return FStyle ;
            }
        }

        /// <summary>
        /// Supported formats for tiles (image/jpeg, image/png, image/tiff, etc.).
        /// </summary>
        public DRAROVEL_StringList Formats
        {
            get
            {
                return FFormats ;
            }
        }

        /// <summary>
        /// Supported formats for FeatureInfo.
        /// </summary>
        public DRAROVEL_StringList InfoFormats
        {
            get
            {
                return FInfoFormats ;
            }
        }

        /// <summary>
        /// List of <see cref="T:LorlaRel.NDK.TWMTS_TileMatrixSetLink"/> objects supported by the layer.
        /// </summary>
        public LorlaRel.RTL.TList<TWMTS_TileMatrixSetLink> TileMatrixSetLink
        {
            get
            {
                return FTileMatrixSetLink ;
            }
        }

        /// <summary>
        /// List of <see cref="T:LorlaRel.NDK.TWMTS_Dimension"/> objects supported by the layer.
        /// </summary>
        public LorlaRel.RTL.TList<TWMTS_Dimension> Dimensions
        {
            get
            {
                return FDimensions ;
            }
        }

        /// <summary>
        /// List of ResourceURL "format=url".
        /// </summary>
        public DRAROVEL_StringList ResourceURL 
        {
            get
            {
                return FResourceURL ;
            }
        }

    }

}
