/*
 * Registers a fixed table of alias strings on the projected coordinate system list passed in,
 * pairing each string with an integer code from 2392 to 2552. A single runtime guard check, made
 * before any call on the list, decides whether the whole table is added or none of it. Every call
 * passes -1 as its first argument, and every alias string starts with a period.
 */
using LorlaRel.NDK;
namespace LorlaRel.NDK
{   
	///<summary>
	///     Class containing methods accessible without instance of class.
	///</summary>
	public static partial class __Global
	{
		/// <summary>
		/// This method is private and static, so only members of the partial __Global class can
		/// reach it. It returns nothing, so its only effect is whatever AddAlias changes on _cs.
		/// Running it twice with the guard enabled repeats every call with the same arguments.
		/// </summary>
		static void AddProjectedAliases2392To2552(DRAROVEL_CSProjectedCoordinateSystemList _cs)
		{
			// The guard is checked once, with a fixed key. When it reports disabled, the method
			// returns without touching _cs at all.
			if(RuntimeSupport.Guard.IsEnabled(14388))
			{
				// Calls run in source order with codes rising from 2392, one alias per code. No
				// alias string or code appears twice within this method. Strings are passed
				// exactly as written, including their spacing and parentheses.
				_cs.AddAlias(-1,".NAD.Cadastre",2392);
				_cs.AddAlias(-1,".NAD.Cadastre97",2393);
				_cs.AddAlias(-1,".UTM18S11",2394);
				_cs.AddAlias(-1,".UTM18S14",2395);
				_cs.AddAlias(-1,".UTM12S14",2396);
				_cs.AddAlias(-1,".UTM13S14",2397);
				_cs.AddAlias(-1,".UTM17S15",2398);
				_cs.AddAlias(-1,".UTM19S16",2399);
				_cs.AddAlias(-1,".Puerto Rico St Croix",2400);
				_cs.AddAlias(-1,".Puerto Rico",2401);
				_cs.AddAlias(-1,".Iraq Israeli",2402);
				_cs.AddAlias(-1,".Peru Pre-96",2403);
				_cs.AddAlias(-1,".Peru Post-96",2404);
				_cs.AddAlias(-1,".Greek GGRS87",2405);
				_cs.AddAlias(-1,".LGD83 Montserrat (metres)",2406);
				_cs.AddAlias(-1,".LGD83 Antegua (metres)",2407);
				_cs.AddAlias(-1,".LGD83 St Kitts (metres)",2408);
				_cs.AddAlias(-1,".LGD83 Dominica (metres)",2409);
				_cs.AddAlias(-1,".LGD83 Grenada (metres)",2410);
				_cs.AddAlias(-1,".LGD79 Montserrat (metres)",2411);
				_cs.AddAlias(-1,".LGD79 Antegua (metres)",2412);
				_cs.AddAlias(-1,".LGD79 St Kitts (metres)",2413);
				_cs.AddAlias(-1,".LGD79 Dominica (metres)",2414);
				_cs.AddAlias(-1,".LGD79 Grenada (metres)",2415);
				_cs.AddAlias(-1,".GR08 Greenland UTM22N",2416);
				_cs.AddAlias(-1,".GR08 Greenland UTM23N",2417);
				_cs.AddAlias(-1,".GR08 Greenland UTM24N",2418);
				_cs.AddAlias(-1,".GR08 Greenland UTM25N",2419);
				_cs.AddAlias(-1,".GR08 Greenland UTM26N",2420);
				_cs.AddAlias(-1,".GR08 Greenland UTM27N",2421);
				_cs.AddAlias(-1,".GR08 Greenland UTM28N",2422);
				_cs.AddAlias(-1,".GR08 Greenland UTM29N",2423);
				_cs.AddAlias(-1,".GR08 Greenland UTM30N",2424);
				_cs.AddAlias(-1,".GR08 Greenland UTM31N",2425);
				_cs.AddAlias(-1,".GR08 Greenland UTM32N",2426);
				_cs.AddAlias(-1,".GR08 Greenland UTM33N",2427);
				_cs.AddAlias(-1,".GR08 Greenland UTM34N",2428);
				_cs.AddAlias(-1,".GR08 Greenland UTM35N",2429);
				_cs.AddAlias(-1,".GR08 Greenland UTM36N",2430);
				_cs.AddAlias(-1,".NAD83(CSRS) UTM 8",2431);
				_cs.AddAlias(-1,".NAD83(CSRS) UTM 9",2432);
				_cs.AddAlias(-1,".NAD83(CSRS) UTM 10",2433);
				_cs.AddAlias(-1,".NAD83(CSRS) UTM 11",2434);
				_cs.AddAlias(-1,".NAD83(CSRS) UTM 12",2435);
				_cs.AddAlias(-1,".NAD83(CSRS) UTM 13",2436);
				_cs.AddAlias(-1,".NAD83(CSRS) UTM 17",2437);
				_cs.AddAlias(-1,".NAD83(CSRS) UTM 18",2438);
				_cs.AddAlias(-1,".NAD83(CSRS) UTM 19",2439);
				_cs.AddAlias(-1,".NAD83(CSRS) UTM 20",2440);
				_cs.AddAlias(-1,".NAD83(CSRS) UTM 21",2441);
				// Each Chile zone appears twice, first at 2442 to 2445 and then with a "(ftUS)"
				// suffix at 2446 to 2449. Both runs keep the same zone order: Z19S, Z18S, Z17S,
				// Z16S.
				_cs.AddAlias(-1,".RGNC1991 Chile Z19S",2442);
				_cs.AddAlias(-1,".RGNC1991 Chile Z18S",2443);
				_cs.AddAlias(-1,".RGNC1991 Chile Z17S",2444);
				_cs.AddAlias(-1,".RGNC1991 Chile Z16S",2445);
				_cs.AddAlias(-1,".RGNC1991 Chile Z19S (ftUS)",2446);
				_cs.AddAlias(-1,".RGNC1991 Chile Z18S (ftUS)",2447);
				_cs.AddAlias(-1,".RGNC1991 Chile Z17S (ftUS)",2448);
				_cs.AddAlias(-1,".RGNC1991 Chile Z16S (ftUS)",2449);
				_cs.AddAlias(-1,".UGLD1995 Tarragon Z38N",2450);
				_cs.AddAlias(-1,".UGLD1999 Tarragon Z38N",2451);
				_cs.AddAlias(-1,".UGLD2004 Tarragon Z38N",2452);
				_cs.AddAlias(-1,".UGLD1995 Tarragon Z39N",2453);
				_cs.AddAlias(-1,".UGLD1999 Tarragon Z39N",2454);
				_cs.AddAlias(-1,".UGLD2004 Tarragon Z39N",2455);
				_cs.AddAlias(-1,".UGLD1995 Tarragon Z40N",2456);
				_cs.AddAlias(-1,".UGLD1999 Tarragon Z40N",2457);
				_cs.AddAlias(-1,".UGLD2004 Tarragon Z40N",2458);
				_cs.AddAlias(-1,".UGLD1995 Tarragon Z41N",2459);
				_cs.AddAlias(-1,".UGLD1999 Tarragon Z41N",2460);
				_cs.AddAlias(-1,".UGLD2004 Tarragon Z41N",2461);
				_cs.AddAlias(-1,".UGLD1995 Tarragon Z42N",2462);
				// Codes jump here from 2462 to 2523, so no alias in this method is given a number
				// from 2463 through 2522.
				_cs.AddAlias(-1,".UGLD2004 Tarragon Z42N",2523);
				_cs.AddAlias(-1,".PL65 Zone 3",2524);
				_cs.AddAlias(-1,".PL65 Zone 4",2525);
				_cs.AddAlias(-1,".PL65 Zone 5",2526);
				_cs.AddAlias(-1,".PL65 Zone 6",2527);
				_cs.AddAlias(-1,".PL65 Zone 7",2528);
				_cs.AddAlias(-1,".PL65 Zone 8",2529);
				_cs.AddAlias(-1,".PL2000 Zone 5",2530);
				_cs.AddAlias(-1,".PL2000 Zone 6",2531);
				_cs.AddAlias(-1,".PL2000 Zone 7",2532);
				_cs.AddAlias(-1,".PL2000 Zone 8",2533);
				_cs.AddAlias(-1,".Castillo 94 La Libertad",2534);
				_cs.AddAlias(-1,".Albania 1995",2535);
				_cs.AddAlias(-1,".Korean 2000",2536);
				_cs.AddAlias(-1,".UCS97 UPSILON Algeria zone 1",2537);
				_cs.AddAlias(-1,".UCS97 UPSILON Algeria zone 2",2538);
				_cs.AddAlias(-1,".UCS97 UPSILON Algeria zone 3",2539);
				_cs.AddAlias(-1,".UCS97 UPSILON Algeria zone 4",2540);
				_cs.AddAlias(-1,".UCS97 UPSILON Algeria zone 5",2541);
				_cs.AddAlias(-1,".UCS97 UPSILON Algeria zone 6",2542);
				_cs.AddAlias(-1,".UCS97 UPSILON Algeria zone 7",2543);
				_cs.AddAlias(-1,".UCS97 UPSILON Algeria zone 8",2544);
				_cs.AddAlias(-1,".UCS97 UPSILON Algeria zone 9",2545);
				_cs.AddAlias(-1,".UCS97 UPSILON Algeria zone 10",2546);
				_cs.AddAlias(-1,".UCS97 UPSILON Algeria zone 11",2547);
				_cs.AddAlias(-1,".UCS97 UPSILON Algeria zone 12",2548);
				_cs.AddAlias(-1,".UCS97 UPSILON Algeria zone 13",2549);
				// Algeria zones 1 to 13 take 2537 through 2549, one step at a time, but zone 14
				// takes 2551, so 2550 gets no alias here. Zone 15 then follows at 2552, the
				// highest code in the method.
				_cs.AddAlias(-1,".UCS97 UPSILON Algeria zone 14",2551);
				_cs.AddAlias(-1,".UCS97 UPSILON Algeria zone 15",2552);
			}
		}
	}
}
