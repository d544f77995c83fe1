#if ADODOTNET||FIREDAC||ODBCDIRECT
#if ADODOTNET
#else
#endif
namespace LorlaRel.NDK
{
    using System;
    using System.Windows.Forms;
    using System.Xml.Schema;


    internal unsafe class T_OsmSaxSqlHdl : T_SaxHandler
    {
        private T_OsmProvider ip ;
        private long cnt_nts ;
        private long cnt_node ;
        private long cnt_way ;
        private long cnt_rel ;
        private bool way_started ;
        private bool relation_started ;
        private bool members_started ;

        public override void StartElement(
                                    ref string _strnamespaceuri   ,
                                    ref string _strlocalname      ,
                                    ref string _strqname          ,
                                    LorlaRel.RTL.IVBSAXAttributes _oattributes
                               )
        {
            base.StartElement(
                    ref _strnamespaceuri     ,
                    ref _strlocalname        ,
                    ref _strqname            ,
                    _oattributes
                );

            if ( _strlocalname == "node" )
            {
                long val_id     = LorlaRel.RTL.__Global.StrToInt64( _oattributes.GetValueFromQName( "id"     ) );
                double val_lat  = __Global.DotStrToFloat( _oattributes.GetValueFromQName( "lat"    ) );
                double val_lon  = __Global.DotStrToFloat( _oattributes.GetValueFromQName( "lon"    ) );
                ip.ObjectType   = 0;
                ip.ObjectId     = val_id;
                ip.Db.sqlTableAppend( 0 , "OSM_POINTS" ) ;
                ip.Db.sqlTableSetField( 0 , "ID"    , val_id     ) ;
                ip.Db.sqlTableSetField( 0 , "POS_X" , val_lat    ) ;
                ip.Db.sqlTableSetField( 0 , "POS_Y" , val_lon    ) ;
                ip.Db.sqlTablePost( 0 );

                cnt_node++ ;

                if ( !way_started )
                    ip.logBegin( "ways" ) ;

                way_started = true;
            }
            else
            if ( _strlocalname == "way" )
            {
                long val_id = LorlaRel.RTL.__Global.StrToInt64( _oattributes.GetValueFromQName( "id"     ) );
                ip.ObjectId     = val_id;
                ip.PosId        = 1;
                ip.FirstId      = -1;
                ip.ObjectType   = 1;
                ip.Db.sqlTableAppend( 1 , "OSM_WAYS" ) ;
                ip.Db.sqlTableSetField( 1 , "ID" , val_id     ) ;
                if (  way_started )
                {
                    ip.logEnd( cnt_node ) ; // say about end of nodes loading
                    ip.lastPos ++ ;
                    ip.busyShakeEx() ;
                }

                way_started = false ;

                if ( !relation_started )
                    ip.logBegin( "relations" ) ;

                relation_started = true ;

            }
            else
            if ( _strlocalname == "relation" )
            {
                long val_id = LorlaRel.RTL.__Global.StrToInt64( _oattributes.GetValueFromQName( "id"     ) );

                ip.ObjectId     = val_id;
                ip.PosId        = 1;
                ip.ObjectType   = 2;
                ip.Db.sqlTableAppend( 2 , "OSM_RELATIONS" ) ;
                ip.Db.sqlTableSetField( 2 , "ID" , val_id     ) ;

                if ( relation_started ) {
                    ip.logEnd( cnt_way ) ; // say about end of ways loading
                    ip.lastPos ++ ;
                    ip.busyShakeEx() ;
                }

                relation_started     = false ;

                if ( !members_started )
                    ip.logBegin( "members" ) ;

                members_started      = true  ;
            }
            else
            if ( _strlocalname == "nd" )  {
                long val_ref = LorlaRel.RTL.__Global.StrToInt64( _oattributes.GetValueFromQName( "ref"    ) );

                if ( ip.FirstId == -1 )
                    ip.FirstId = val_ref ;
                ip.LastId = val_ref ;

                ip.Db.sqlTableAppend( 4 , "OSM_LINES"    );
                ip.Db.sqlTableSetField( 4 , "OLI_WAY_ID" , ip.ObjectId    );
                ip.Db.sqlTableSetField( 4 , "OLI_POS_ID" , ip.PosId       );
                ip.Db.sqlTableSetField( 4 , "OLI_ID"     , val_ref       );
                ip.Db.sqlTablePost( 4 );

                ip.PosId++ ;
            }
            else
            if ( _strlocalname == "member" )  {
                long val_ref = LorlaRel.RTL.__Global.StrToInt64( _oattributes.GetValueFromQName( "ref") );
                string val_type  = _oattributes.GetValueFromQName( "type" );
                int out_type;

                if ( val_type == "node" )       out_type = 0;
                else if ( val_type == "way" )   out_type = 1;
                else if ( val_type == "relation" ) out_type = 2;
                else                            out_type = -1;

                val_type  = _oattributes.GetValueFromQName( "role" ) ;

                ip.Db.sqlTableAppend( 5 , "OSM_RLINES"    );
                ip.Db.sqlTableSetField( 5 , "ORE_PARENT_ID" , ip.ObjectId     );
                ip.Db.sqlTableSetField( 5 , "ORE_POS_ID" , ip.PosId     );
                ip.Db.sqlTableSetField( 5 , "ORE_CHILD_ID" , val_ref       );
                ip.Db.sqlTableSetField( 5 , "ORE_PARENT_TYPE" , out_type    );
                ip.Db.sqlTableSetField( 5 , "ORE_ROLE" , val_type     );
                ip.Db.sqlTablePost( 5 );

                ip.PosId++ ;
            }
            else
            if ( _strlocalname == "tag" )  {
                string val_key   = _oattributes.GetValueFromQName( "k" );
                string val_value = _oattributes.GetValueFromQName( "v" );

                ip.Db.sqlTableAppend( 3 , "OSM_TAGS"    );
                ip.Db.sqlTableSetField( 3 , "OTA_OBJ_ID" , ip.ObjectId     );
                ip.Db.sqlTableSetField( 3 , "OTA_OBJ_TYPE" , ip.ObjectType    );
                ip.Db.sqlTableSetField( 3 , "OTA_KEY" , val_key       );
                ip.Db.sqlTableSetField( 3 , "OTA_VAL" , val_value     );
                ip.Db.sqlTablePost( 3 );

                if ( ( ip.ObjectType == 2 ) && ( val_key == "type" ) )
                    ip.RelType = val_value;
            }
        }

        public override void EndElement(
                                    ref string _strnamespaceuri   ,
                                    ref string _strlocalname      ,
                                    ref string _strqname
                               )
        {
            base.EndElement(
                    ref _strnamespaceuri     ,
                    ref _strlocalname        ,
                    ref _strqname
                );

            if ( _strlocalname == "way" )  {

                if ( ip.FirstId == ip.LastId )
                    ip.Db.sqlTableSetField( 1 , "CLOSED"     , 1 ) ;
                else
                    ip.Db.sqlTableSetField( 1 , "CLOSED"     , 0 ) ;

                ip.Db.sqlTablePost( 1 );
                
                ip.FirstId = -1;

                cnt_way++ ;
            }
            else
            if ( _strlocalname == "relation" )  {
                ip.Db.sqlTableSetField( 2 , "TYPE" , ip.RelType ) ;
                ip.Db.sqlTablePost( 2 );

                cnt_rel++ ;
            }
            else
            if ( _strlocalname == "full" )  {
                ip.logEnd( cnt_rel ) ; // say about end of relations loading
                ip.lastPos ++ ;
                ip.busyShakeEx() ;
            }

            cnt_nts++ ;
            if ( cnt_nts % 100000 == 0 )
                if ( ip.vwr != null )
                    ip.vwr.HourglassShake();

            if  ( cnt_nts % 1000000 == 0 ) {
                if (way_started)
                    ip.log( LorlaRel.RTL.__Global.Format( "Osm : nodes %d ...", new Object[] { cnt_node } ) );
                else
                if (relation_started)
                    ip.log( LorlaRel.RTL.__Global.Format( "Osm : ways %d ...", new Object[] { cnt_way } ) );
                else
                if (members_started)
                    ip.log( LorlaRel.RTL.__Global.Format( "Osm : relations %d ...", new Object[] { cnt_rel } ) );
            }
        }

        public override void Characters( ref string _strchars )
        {
            base.Characters( ref _strchars ) ;
        }

        public  T_OsmSaxSqlHdl(T_OsmProvider _provider)
        {
            ip               = _provider ;
            cnt_nts          = 0 ;
            cnt_node         = 0 ;
            cnt_way          = 0 ;
            cnt_rel          = 0 ;
            way_started      = false ;
            relation_started = false ;
            members_started  = false ;
        }
    }
}
#endif
