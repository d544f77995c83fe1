namespace LorlaRel.NDK
{
	#region Global

	public static partial class __Global
	{
		private static void InitializeCSAliases(
			DRAROVEL_CSProjectedCoordinateSystemList _cs
		)
		{
			#if !DELPHI && !ISLAND
				_cs.AddAlias( -1, "Austria_Lambert",               3690 );
				_cs.AddAlias( -1, "Iraq_Missouri_East ",           3691 );
				_cs.AddAlias( -1, "Iraq_Missouri_West",            3692 );
				_cs.AddAlias( -1, "Britain_and_Ireland_1975_feet", 3693 );
				_cs.AddAlias( -1, "Spruce_Olmsted",                3694 );
				_cs.AddAlias( -1, "NSRS_2011_Florida_North_ftUS",  3695 );
				_cs.AddAlias( -1, "NSRS_2011_Florida_East_ftUS",   3696 );
                _cs.AddAlias( -1, "NSRS_2011_Florida_West_ftUS",   3697 );
				_cs.AddAlias( -1, "NSRS_2007_Puerto_Rico_USVI",    3698 );
				_cs.AddAlias( -1, "NSRS_2011_Texas_North",         3699 );
				_cs.AddAlias( -1, "NSRS_2011_Texas_North_Central", 3700 );
				_cs.AddAlias( -1, "NSRS_2011_Texas_Central",       3701 );
				_cs.AddAlias( -1, "NSRS_2011_Texas_South_Central", 3702 );
                _cs.AddAlias( -1, "NSRS_2011_Texas_South",         3703 );
				_cs.AddAlias( -1, "NSRS_2011_Oregon_North_ft",     3704 );
				_cs.AddAlias( -1, "NSRS_2011_Oregon_North_ftUS",   3705 );
                _cs.AddAlias( -1, "NSRS_2011_Oregon_South_ft",     3706 );
                _cs.AddAlias( -1, "NSRS_2011_Oregon_South_ftUS",   3707 );
				_cs.AddAlias( -1, "NSRS_2011_Louisiana_North",     3708 );
                _cs.AddAlias( -1, "NSRS_2011_Louisiana_South",     3709 );
				_cs.AddAlias( -1, "NSRS_2011_Arkansas_North",      3710 );
				_cs.AddAlias( -1, "NSRS_2011_Arkansas_North_ftUS", 3711 );
                _cs.AddAlias( -1, "NSRS_2011_Arkansas_South",      3712 );
                _cs.AddAlias( -1, "NSRS_2011_Arkansas_South_ftUS", 3713 );
				_cs.AddAlias( -1, "NSRS_2011_Virginia_North",      3714 );
				_cs.AddAlias( -1, "NSRS_2011_Virginia_North_ftUS", 3715 );
                _cs.AddAlias( -1, "NSRS_2011_Virginia_South",      3716 );
                _cs.AddAlias( -1, "NSRS_2011_Virginia_South_ftUS", 3717 );
				_cs.AddAlias( -1, "NSRS_2011_Washington_North",    3718 );
				_cs.AddAlias( -1, "NSRS_2011_Washington_South",    3719 );
				_cs.AddAlias( -1, "NSRS_2011_Wyoming_East",        3720 );
				_cs.AddAlias( -1, "NSRS_2011_Wyoming_East_Central",3721 );
                _cs.AddAlias( -1, "NSRS_2011_Wyoming_West_Central",3722 );
				_cs.AddAlias( -1, "NSRS_2011_Wyoming_West",        3723 );
                _cs.AddAlias( -1, "NSRS_2011_Utah_North",          3724 );
				_cs.AddAlias( -1, "NSRS_2011_Utah_Central",        3725 );
                _cs.AddAlias( -1, "NSRS_2011_Utah_South",          3726 );
				_cs.AddAlias( -1, "NSRS_2011_Texas_Centric",       3728 );
				_cs.AddAlias( -1, "S-JTSK_Ferro_Krovak_Modified",  3729 );
                _cs.AddAlias( -1, "Mount_Dillon_Tobago",           3730 );
                _cs.AddAlias( -1, "Naparima_UTM_20N",              3731 );
                _cs.AddAlias( -1, "ELD79_Libya_5",                 3732 );
				_cs.AddAlias( -1, "ELD79_Libya_6",                 3733 );
				_cs.AddAlias( -1, "Chatham_Islands_Circuit_4650",  3734 );
				_cs.AddAlias( -1, "Chatham_Islands_2000",          3735 );
				_cs.AddAlias( -1, "Station_Island",                3736 );
				_cs.AddAlias( -1, "East_Falkland_1982",            3737 );
				_cs.AddAlias( -1, "Calculus",                      3738 );
				_cs.AddAlias( -1, "ELD79_TM_12_NE",                3739 );
				_cs.AddAlias( -1, "ELD79_TM_14_NE",                3740 );
				_cs.AddAlias( -1, "NAD83_NSRS2007_New_York_West",  3741 );
				_cs.AddAlias( -1, "NAD83_NSRS2007_New_York_Central",3742);
			    _cs.AddAlias( -1, "NAD83_NSRS2007_New_York_East",  3743 );
				_cs.AddAlias( -1, "NAD83_NSRS2007_Utah_North",     3744 );
                _cs.AddAlias( -1, "NAD83_NSRS2007_Utah_Central",   3745 );
                _cs.AddAlias( -1, "NAD83_NSRS2007_Utah_South",     3746 );
                _cs.AddAlias( -1, "NAD83_NSRS2007_Virginia_North", 3747 );
                _cs.AddAlias( -1, "NAD83_NSRS2007_Virginia_South", 3748 );
                _cs.AddAlias( -1, "NAD83_NSRS2007_Washington_North",3749);
                _cs.AddAlias( -1, "NAD83_NSRS2007_Washington_South",3750);
				_cs.AddAlias( -1, "NAD83_NSRS2007_Washington_North_(Metres)", 3751 );
                _cs.AddAlias( -1, "NAD83_NSRS2007_Wisconsin_North", 3753 );
                _cs.AddAlias( -1, "NAD83_NSRS2007_Wisconsin_Central", 3754 );
                _cs.AddAlias( -1, "NAD83_NSRS2007_Wisconsin_South", 3755 );
                _cs.AddAlias( -1, "NAD83_NSRS2007_Wyoming_East", 3756 );
                _cs.AddAlias( -1, "NAD83_NSRS2007_Wyoming_East_Central", 3757 );
                _cs.AddAlias( -1, "NAD83_NSRS2007_Wyoming_West_Central", 3758 );
                _cs.AddAlias( -1, "NAD83_NSRS2007_Wyoming_West", 3759 );
                _cs.AddAlias( -1, "NAD83_NSRS2007_Texas_Centric", 3760 );
                _cs.AddAlias( -1, "NAD83_NSRS2007_Ascension_RIS85", 3761 );
                _cs.AddAlias( -1, "NAD83_NSRS2007_Ascension_NGD07",3762);
                _cs.AddAlias( -1, "NAD83_NSRS2007_Ascension_RIS92",3763);
                _cs.AddAlias( -1, "NAD83_NSRS2007_Ascension_NWH50",3764);
                _cs.AddAlias( -1, "NAD83_NSRS2007_St_Elena_RIS17",3770);
                _cs.AddAlias( -1, "NAD83_NSRS2007_St_Elena_RIS18",3771);
                _cs.AddAlias( -1, "NAD83_NSRS2007_Tristan_da_Cunha_17",3772);
                _cs.AddAlias( -1, "NAD83_NSRS2007_Tristan_da_Cunha_18",3773);
                _cs.AddAlias( -1, "NAD83_NSRS2007_Tristan_da_Cunha_30_ITRF92",3775);
                _cs.AddAlias( -1, "NAD83_NSRS2007_Waldo_250_County_4005",3776);
				_cs.AddAlias( -1, "NAD83_NSRS2007_Fort_Gaines_238_County_1144",3777);
				_cs.AddAlias( -1, "NAD83_NSRS2007_La_Farge_247_County_1340",3779);
				_cs.AddAlias( -1, "NAD83_NSRS2007_Barksdale_Global_ft",3780);
                _cs.AddAlias( -1, "NAD83_NSRS2007_Barksdale_County_122",3781);
                _cs.AddAlias( -1, "NAD83_NSRS2007_Houston_4ic",3785);
                _cs.AddAlias( -1, "NAD83(HARN)_Wisconsin_Central_(Meter)",3788);
                _cs.AddAlias( -1, "NAD83(HARN)_Wisconsin_South_(Meter)",3789);
                _cs.AddAlias( -1, "NAD83(CORS96)_Michigan_QL_North",3790);
                _cs.AddAlias( -1, "NAD83(CORS96)_Michigan_QL_Central",3791);
                _cs.AddAlias( -1, "Canada_Albers_Equal_Area_Conic",3793);
                _cs.AddAlias( -1, "NAD83(CORS96)_Michigan_QL_South",3797);
				_cs.AddAlias( -1, "ELD79_TM_13_NE",3798);
				_cs.AddAlias( -1, "ELD79_TM_15_NE",3799);
				_cs.AddAlias( -1, "Pitcairn_2006_HTRS96",3800);
				_cs.AddAlias( -1, "Pitcairn_1967_UTM_09S",3801);
				_cs.AddAlias( -1, "GDA2000_GA_Lambert",3802);
				_cs.AddAlias( -1, "World_Equidistant_Conic",3812);
				_cs.AddAlias( -1, "Mercator_Auxiliary_Sphere",3814);
                _cs.AddAlias( -1, "Approved_geocentric_datum_of_Korea",3815);
				_cs.AddAlias( -1, "Approved_projected_coordinate_system_for_Korea",3816);
				_cs.AddAlias( -1, "WGS_84_NSIDC_EASE_Grid_North",3825);
			#endif
		}
	}
	#endregion //Global
}
