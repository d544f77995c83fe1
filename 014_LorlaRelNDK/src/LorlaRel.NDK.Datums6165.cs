/*
 * Fills a caller-supplied datum list with a fixed block of coded entries, but only when the text
 * table reports key 13860 as available; otherwise the list is left exactly as it was. Each primary
 * entry is one Add call carrying a numeric code, a name fetched from the text table and two
 * further integers. Zero or more AddAlias calls follow an entry to attach extra names to that same
 * code. The only state involved is the passed list and the shared text table, and the calls run
 * strictly top to bottom, so every alias comes after the entry it names.
 */
namespace LorlaRel.NDK
{
        public static partial class __Global
        {
            /// <summary>
            /// Returns nothing and builds no local collection; its whole effect is the Add and
            /// AddAlias calls made on _cs, so the caller sees the new entries only through that
            /// same list object.
            /// </summary>
            private static void
            AddDatumsBlock( LorlaRel.NDK.DRAROVEL_CSDatumList _cs
            )
            {
                // A single check guards the whole block: when it fails, not one Add or AddAlias
                // runs, so the block is all-or-nothing rather than checked per entry, and the many
                // text keys read below are never tested one by one.
                if (EncodedText.TextTable.IsAvailable(13860))
                 {
                    // Add takes, in order, the entry's code, its name looked up by text key, and
                    // two integers. Codes rise from 6165 to 6236 and text keys rise with them,
                    // from 621072 to 624212, so an entry inserted into this run needs a code and a
                    // text key that are both unused.
                    _cs.Add( (int)6165, EncodedText.TextTable.Get(621072), (int)7022, (int)1547 ) ;
                    _cs.Add( (int)6166, EncodedText.TextTable.Get(621088), (int)7030, (int)1558 ) ;
                    _cs.Add( (int)6167, EncodedText.TextTable.Get(621126), (int)7019, (int)1565 ) ;
                    // Alias calls pass -1 first and name their target by code, here 6167 from the
                    // Add just above. Every alias in the block points at the entry added
                    // immediately before it, so moving an alias above its Add would make it refer
                    // to a code not yet added at that point.
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(621192), (int)6167 );
                    _cs.Add( (int)6168, EncodedText.TextTable.Get(621212), (int)7029, (int)1569 ) ;
                    _cs.Add( (int)6169, EncodedText.TextTable.Get(621226), (int)7008, (int)1577 ) ;
                    _cs.Add( (int)6170, EncodedText.TextTable.Get(621268), (int)7019, (int)1581 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(621390), (int)6170 );
                    _cs.Add( (int)6171, EncodedText.TextTable.Get(621416), (int)7019, (int)1591 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(621482), (int)6171 );
                    _cs.Add( (int)6172, EncodedText.TextTable.Get(621496), (int)7019, (int)1598 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(621564), (int)6172 );
                    _cs.Add( (int)6173, EncodedText.TextTable.Get(621580), (int)7019, (int)1611 ) ;
                    // Twelve entries pass 0 as the fourth integer: 6174, 6185, 6191, 6197, 6198,
                    // 6199, 6206, 6215, 6226, 6228, 6234 and 6235. The rest pass a nonzero value.
                    // A zero here does not stop aliases, since 6174, 6199 and 6215 each take one.
                    _cs.Add( (int)6174, EncodedText.TextTable.Get(621600), (int)7029, (int)0 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(621652), (int)6174 );
                    _cs.Add( (int)6175, EncodedText.TextTable.Get(621712), (int)7012, (int)1614 ) ;
                    _cs.Add( (int)6176, EncodedText.TextTable.Get(621750), (int)7019, (int)1890 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(621816), (int)6176 );
                    // Code 6177 gets no entry, because numbering jumps from 6176 to 6178. Codes in
                    // the block increase but are not contiguous, so a code inside the range is not
                    // guaranteed to have been added.
                    _cs.Add( (int)6178, EncodedText.TextTable.Get(621830), (int)7024, (int)1775 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(621864), (int)6178 );
                    _cs.Add( (int)6179, EncodedText.TextTable.Get(621878), (int)7024, (int)1644 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(621912), (int)6179 );
                    _cs.Add( (int)6180, EncodedText.TextTable.Get(621926), (int)7019, (int)1648 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(621954), (int)6180 );
                    _cs.Add( (int)6181, EncodedText.TextTable.Get(621968), (int)7022, (int)5483 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(622002), (int)6181 );
                    _cs.Add( (int)6182, EncodedText.TextTable.Get(622016), (int)7022, (int)1887 ) ;
                    // Code 6182 carries four aliases in a row, the most of any code here. Each one
                    // repeats -1 and the same target code, so every one of them names 6182.
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(622080), (int)6182 );
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(622122), (int)6182 );
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(622170), (int)6182 );
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(622236), (int)6182 );
                    _cs.Add( (int)6183, EncodedText.TextTable.Get(622274), (int)7022, (int)1886 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(622332), (int)6183 );
                    _cs.Add( (int)6184, EncodedText.TextTable.Get(622374), (int)7022, (int)1885 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(622434), (int)6184 );
                    _cs.Add( (int)6185, EncodedText.TextTable.Get(622478), (int)7022, (int)0 ) ;
                    // Codes 6186 and 6187 are skipped as well. Entry 6188 is the only one in the
                    // block whose third integer is 7001.
                    _cs.Add( (int)6188, EncodedText.TextTable.Get(622506), (int)7001, (int)1955 ) ;
                    _cs.Add( (int)6189, EncodedText.TextTable.Get(622528), (int)7019, (int)1768 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(622580), (int)6189 );
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(622610), (int)6189 );
                    _cs.Add( (int)6190, EncodedText.TextTable.Get(622626), (int)7019, (int)1773 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(622704), (int)6190 );
                    _cs.Add( (int)6191, EncodedText.TextTable.Get(622726), (int)7024, (int)0 ) ;
                    // The fourth integer is not held to a narrow band. Entries 6192, 6212, 6213
                    // and 6214 use values above 15000, while 6181, 6200, 6207 and 6208 sit near
                    // 5000. It also does not follow code order, for example 6200 gets 5043 and the
                    // next code, 6201, gets 1100.
                    _cs.Add( (int)6192, EncodedText.TextTable.Get(622756), (int)7022, (int)15873 ) ;
                    _cs.Add( (int)6193, EncodedText.TextTable.Get(622782), (int)7011, (int)1796 ) ;
                    _cs.Add( (int)6194, EncodedText.TextTable.Get(622808), (int)7022, (int)1797 ) ;
                    _cs.Add( (int)6195, EncodedText.TextTable.Get(622834), (int)7022, (int)1799 ) ;
                    _cs.Add( (int)6196, EncodedText.TextTable.Get(622872), (int)7022, (int)1800 ) ;
                    _cs.Add( (int)6197, EncodedText.TextTable.Get(622906), (int)7012, (int)0 ) ;
                    _cs.Add( (int)6198, EncodedText.TextTable.Get(622922), (int)7012, (int)0 ) ;
                    _cs.Add( (int)6199, EncodedText.TextTable.Get(622942), (int)7022, (int)0 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(622966), (int)6199 );
                    _cs.Add( (int)6200, EncodedText.TextTable.Get(622994), (int)7024, (int)5043 ) ;
                    _cs.Add( (int)6201, EncodedText.TextTable.Get(623022), (int)7012, (int)1100 ) ;
                    _cs.Add( (int)6202, EncodedText.TextTable.Get(623040), (int)7003, (int)1108 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(623104), (int)6202 );
                    _cs.Add( (int)6203, EncodedText.TextTable.Get(623118), (int)7003, (int)1109 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(623182), (int)6203 );
                    _cs.Add( (int)6204, EncodedText.TextTable.Get(623196), (int)7022, (int)1055 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(623230), (int)6204 );
                    _cs.Add( (int)6205, EncodedText.TextTable.Get(623254), (int)7024, (int)1107 ) ;
                    _cs.Add( (int)6206, EncodedText.TextTable.Get(623272), (int)7011, (int)0 ) ;
                    _cs.Add( (int)6207, EncodedText.TextTable.Get(623288), (int)7022, (int)5038 ) ;
                    _cs.Add( (int)6208, EncodedText.TextTable.Get(623314), (int)7022, (int)5061 ) ;
                    _cs.Add( (int)6209, EncodedText.TextTable.Get(623328), (int)7013, (int)1113 ) ;
                    _cs.Add( (int)6210, EncodedText.TextTable.Get(623348), (int)7012, (int)1122 ) ;
                    _cs.Add( (int)6211, EncodedText.TextTable.Get(623368), (int)7004, (int)1123 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(623386), (int)6211 );
                    _cs.Add( (int)6212, EncodedText.TextTable.Get(623400), (int)7012, (int)15793 ) ;
                    _cs.Add( (int)6213, EncodedText.TextTable.Get(623430), (int)7011, (int)15849 ) ;
                    _cs.Add( (int)6214, EncodedText.TextTable.Get(623450), (int)7024, (int)15918 ) ;
                    _cs.Add( (int)6215, EncodedText.TextTable.Get(623478), (int)7022, (int)0 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(623534), (int)6215 );
                    _cs.Add( (int)6216, EncodedText.TextTable.Get(623558), (int)7008, (int)1124 ) ;
                    // Code 6217 is skipped, so 6216 is followed directly by 6218, which then takes
                    // one alias.
                    _cs.Add( (int)6218, EncodedText.TextTable.Get(623586), (int)7022, (int)1125 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(623612), (int)6218 );
                    _cs.Add( (int)6219, EncodedText.TextTable.Get(623628), (int)7004, (int)1126 ) ;
                    _cs.Add( (int)6220, EncodedText.TextTable.Get(623656), (int)7012, (int)1318 ) ;
                    _cs.Add( (int)6221, EncodedText.TextTable.Get(623676), (int)7022, (int)1127 ) ;
                    _cs.Add( (int)6222, EncodedText.TextTable.Get(623710), (int)7013, (int)1128 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(623722), (int)6222 );
                    _cs.Add( (int)6223, EncodedText.TextTable.Get(623750), (int)7011, (int)1130 ) ;
                    _cs.Add( (int)6224, EncodedText.TextTable.Get(623770), (int)7022, (int)1131 ) ;
                    _cs.Add( (int)6225, EncodedText.TextTable.Get(623782), (int)7022, (int)1132 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(623830), (int)6225 );
                    _cs.Add( (int)6226, EncodedText.TextTable.Get(623862), (int)7011, (int)0 ) ;
                    _cs.Add( (int)6227, EncodedText.TextTable.Get(623892), (int)7011, (int)1586 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(623918), (int)6227 );
                    _cs.Add( (int)6228, EncodedText.TextTable.Get(623934), (int)7011, (int)0 ) ;
                    // Entry 6229 is the only one whose third integer is 7020. The most common
                    // third values in the block are 7019 and 7022.
                    _cs.Add( (int)6229, EncodedText.TextTable.Get(623950), (int)7020, (int)1148 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(623974), (int)6229 );
                    _cs.Add( (int)6230, EncodedText.TextTable.Get(624002), (int)7022, (int)1075 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(624044), (int)6230 );
                    _cs.Add( (int)6231, EncodedText.TextTable.Get(624056), (int)7022, (int)1146 ) ;
                    _cs.AddAlias( -1 , EncodedText.TextTable.Get(624098), (int)6231 );
                    _cs.Add( (int)6232, EncodedText.TextTable.Get(624110), (int)7012, (int)1256 ) ;
                    _cs.Add( (int)6233, EncodedText.TextTable.Get(624124), (int)7022, (int)1894 ) ;
                    _cs.Add( (int)6234, EncodedText.TextTable.Get(624156), (int)7011, (int)0 ) ;
                    _cs.Add( (int)6235, EncodedText.TextTable.Get(624176), (int)7022, (int)0 ) ;
                    // Entry 6236 closes the block with no alias. In total the guarded branch makes
                    // 68 Add calls, for codes 6165 to 6236 less the four gaps, and 32 AddAlias
                    // calls.
                    _cs.Add( (int)6236, EncodedText.TextTable.Get(624212), (int)7022, (int)1152 ) ;
                }
            }
        }
}
