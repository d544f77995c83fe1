using System.Xml.Serialization;
#if GIS_WPF
#else
using System.Windows.Forms;
#endif

namespace LorlaRel.NDK {
	public static partial class __Global {
		private static void AddProjectedAliases2553To2653(DRAROVEL_CSProjectedCoordinateSystemList _cs) {
			if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(14392)) {
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1323520), 2553);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1323588), 2554);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1323656), 2555);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1323724), 2556);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1323792), 2557);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1323860), 2558);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1323928), 2559);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1323996), 2560);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1324064), 2561);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1324132), 2562);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1324200), 2563);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1324268), 2564);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1324336), 2565);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1324404), 2566);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1324472), 2567);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1324540), 2568);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1324608), 2569);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1324676), 2570);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1324744), 2571);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1324812), 2572);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1324880), 2573);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1324948), 2574);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1325016), 2575);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1325084), 2576);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1325152), 2578);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1325220), 2579);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1325288), 2580);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1325356), 2581);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1325424), 2582);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1325490), 2583);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1325556), 2584);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1325622), 2585);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1325688), 2586);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1325754), 2587);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1325820), 2588);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1325886), 2589);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1325952), 2590);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326018), 2591);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326084), 2592);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326150), 2593);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326216), 2594);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326282), 2595);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326348), 2596);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326414), 2597);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326480), 2598);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326546), 2599);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326612), 2600);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326658), 2601);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326724), 2602);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326790), 2603);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326856), 2604);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326922), 2605);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1326988), 2606);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1327054), 2607);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1327120), 2608);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1327186), 2609);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1327252), 2610);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1327320), 2611);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1327388), 2612);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1327456), 2613);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1327524), 2614);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1327592), 2615);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1327660), 2616);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1327728), 2617);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1327796), 2618);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1327864), 2619);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1327932), 2620);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1328000), 2621);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1328068), 2622);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1328136), 2623);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1328204), 2624);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1328272), 2625);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1328340), 2626);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1328408), 2627);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1328476), 2628);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1328544), 2629);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1328612), 2630);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1328680), 2631);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1328748), 2632);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1328816), 2633);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1328884), 2634);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1328952), 2635);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1329020), 2636);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1329088), 2637);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1329156), 2638);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1329224), 2639);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1329292), 2640);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1329360), 2641);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1329426), 2642);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1329492), 2643);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1329558), 2644);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1329626), 2645);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1329694), 2646);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1329762), 2647);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1329830), 2648);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1329898), 2649);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1329966), 2650);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1330034), 2651);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1330102), 2652);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1330170), 2653);
			}
		}
	}
}
