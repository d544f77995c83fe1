/*
 * Holds the description of one feature type (name, title, default and other spatial reference
 * systems, a WGS84 bounding box and a data stream) and fills parts of it from XML nodes. The
 * constructor creates the SRS list and an in-memory data stream, and doDestroy frees both before
 * the base cleanup runs. ParseWGS84BBox reads the box corners either from text child elements or
 * from attributes of another element. ParseOtherSRS appends SRS strings to OtherSRS.
 */
namespace LorlaRel.NDK {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Xml.XPath;
    using System.IO;
    using System.Security;
    using System.Security.Cryptography;
    using LorlaRel.RTL;

            internal class T_FeatureType : DRAROVEL_ObjectDisposable {
    #region .properties

        public Stream Data;
        public string Name;
        public string Title;
        public string DefaultSRS;
        public DRAROVEL_StringList OtherSRS;
        public DRAROVEL_Extent WGS84BBox;
        public string lastUrl;

    #endregion .properties
    #region protected

        /// <summary>
        /// Each member is passed to FreeObject by reference, and whatever FreeObject leaves in the
        /// variable is written back into the field.
        /// </summary>
        protected override void doDestroy() {
            object obj = OtherSRS;
            __Global.FreeObject( ref obj );
            OtherSRS = (DRAROVEL_StringList)obj;

            obj = Data;
            __Global.FreeObject( ref obj );
            Data = (Stream)obj;

            base.doDestroy();
        }
    #endregion protected

        #region public
                    /// <summary>
                    /// Compares a string computed from this assembly's public key token with a
                    /// fixed value, and calls ce4DmfsmSrOT856tDgfrkMb repeatedly in an endless loop
                    /// when they differ, so the type never finishes initializing.
                    /// </summary>
                    static T_FeatureType() {
                if ( e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.euyL6rM4V( System.Convert.ToBase64String( System.Type.GetTypeFromHandle( eTayS3GKPa1IAl8oRg.eSULUSanMQBSRo6jhj.e53w34m968awCm9P85taUZe( 33556032 ) ).Assembly.GetName().GetPublicKeyToken() ), "Xxe" ) != "mq5EdO112KEzDO5gvy2TyDHoFwL1JBGuoMnlB5rYzk8=" ) {
                    while ( true ) {
                        e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.ce4DmfsmSrOT856tDgfrkMb();
                    }
                }

            }
        public T_FeatureType() {

                OtherSRS      = new DRAROVEL_StringList();
                Data = new MemoryStream();

            }
    #endregion public

    #region Internally
        /// <summary>
        /// Returns the attribute's text, or the Unassigned value when the node is null or has no
        /// attribute with that name; callers pass the result through VarToString.
        /// </summary>
        object GetAttributeValue(LorlaRel.RTL.IXMLNode _node, string _name) {LorlaRel.RTL.IXMLNode attr;object res=LorlaRel.RTL.__Global.Unassigned();if(_node==null){return res;}attr=_node.AttributeNodes.FindNode(_name);
if(attr!=null){res=attr.Text;}return res;}
    #endregion

        public void ParseWGS84BBox( LorlaRel.RTL.IXMLNode          _node                         ) {
            T_FeatureType f = this;
            // When ejGkMmwep(11068) is true, the method leaves the bounding box unchanged.
            if ( e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.ejGkMmwep( 11068 ) )
                return ;

            IXMLNode node = null;

            DRAROVEL_Tokenizer Tokenizer ;
            int i = default( int );
            // Only the first direct child whose NodeName matches is used; later matches are
            // ignored.
            for ( i = 0 ; i <= _node.ChildNodes.Count - 1 ; i ++ ) {
                if ( _node.ChildNodes[ i ].NodeName == e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g( 304862 )      
                ) {
                    node = _node.ChildNodes[ i ];
                    break;
                }
            }

            if ( node != null )
            {
                Tokenizer = new DRAROVEL_Tokenizer(  );
                try {
                    for ( i = 0 ; i <= node.ChildNodes.Count - 1 ; i ++ ) {
                        if ( node.ChildNodes[ i ].NodeName == e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g( 304906 )
                        ) {
                            // The text is split on spaces. For example, "10.5 47.2" yields two
                            // tokens: the first becomes X and the second Y.
                            Tokenizer.ExecuteEx( node.ChildNodes[ i ].Text, ' ' )  ;
                            // With fewer than two tokens, the corner keeps its previous values.
                            if ( Tokenizer.Result.Count > 1 ) {
                                f.WGS84BBox.XMin = __Global.DotStrToFloat( Tokenizer.Result[ 0 ] );
                                f.WGS84BBox.YMin = __Global.DotStrToFloat( Tokenizer.Result[ 1 ] );
                            }

                        }
                        else
                            if ( node.ChildNodes[ i ].NodeName == e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g( 304940 )
                        ) {
                            Tokenizer.ExecuteEx( node.ChildNodes[ i ].Text, ' ' );
                            if ( Tokenizer.Result.Count > 1 ) {
                                f.WGS84BBox.XMax = __Global.DotStrToFloat( Tokenizer.Result[ 0 ] );
                                f.WGS84BBox.YMax = __Global.DotStrToFloat( Tokenizer.Result[ 1 ] );
                            }
                        }
                        }
                }
                finally {
                    // Runs even when parsing throws, so the tokenizer is always released.
                    object obj = Tokenizer;
                    __Global.FreeObject( ref obj );
                    Tokenizer = (DRAROVEL_Tokenizer)obj;
                }
            }
            else {
                // Used only when no child matched the first name, so the two layouts are never
                // combined.
                node = _node.ChildNodes.FindNode( e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g( 304974 )
                    );
                                                           if ( node != null ) {
                            // Each bound is read from its own attribute and converted
                            // independently, so one missing attribute affects only that bound.
                            f.WGS84BBox.XMin = __Global.DotStrToFloat( __Global.VarToString( f.GetAttributeValue( node, e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g( 305014 ) ) ) );
                            f.WGS84BBox.YMin = __Global.DotStrToFloat( __Global.VarToString( f.GetAttributeValue( node, e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g( 305026 ) ) ) );
                            f.WGS84BBox.XMax = __Global.DotStrToFloat( __Global.VarToString( f.GetAttributeValue( node, e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g( 305038 ) ) ) );
                            f.WGS84BBox.YMax = __Global.DotStrToFloat( __Global.VarToString( f.GetAttributeValue( node, e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g( 305050 ) ) ) );
                        }
                    
            }
        }

        public void ParseOtherSRS(                                       LorlaRel.RTL.IXMLNode _node          ) {
            for ( int i = 0 ; i <= _node.ChildNodes.Count - 1 ; i ++ ) {
                                                                   // Matching uses LocalName here rather than NodeName.
                                                                   // Each match is appended in document order, after
                                                                   // any entries already in the list.
                                                                   if ( _node.ChildNodes[ i ].LocalName == e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(305062        )) {
                        OtherSRS.Add( _node.ChildNodes[ i ].Text );
                    }
                    }
        }
    }
}
