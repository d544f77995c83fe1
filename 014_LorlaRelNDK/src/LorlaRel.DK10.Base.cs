/*
 * Fills a DRAROVEL_CSAreaList with one block of 100 numbered entries, keys 1800 through 1899,
 * through the private static method AddAreaList18 of the static class __Global. The method first
 * asks eIyZVkxnm, with the fixed argument 14020, whether to go on. Only when that returns true
 * does it make 100 Add calls in ascending key order, each value produced by eRBOVaylL from its own
 * integer argument. No state is kept here: every entry goes into the list the caller passes in.
 */
namespace LorlaRel.NDK
{
	using System.Security.Permissions;
	using System.IO.Compression;
	using System.Reflection.Emit;
	using LorlaRel.NDK;
	
	#region T_java_like
	
	public static partial class __Global
	{
	
		#region Unit NW
		
		// Unit LorlaRel.NDK.NW 
		
		#region AddAreaList18
		private static void AddAreaList18( DRAROVEL_CSAreaList _cs )
		{
			// The guard is evaluated once, before _cs is touched, so a false result leaves the
			// list exactly as it was passed in and makes no eRBOVaylL calls at all. On true the
			// whole block is added, with no per-entry condition. Nothing is returned, so the
			// caller can tell which branch ran only from the list's contents.
			if ( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm( 14020 ) )
			{
				_cs.Add( 1800, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 816882 ) );
				_cs.Add( 1801, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 816948 ) );
				_cs.Add( 1802, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 817014 ) );
				_cs.Add( 1803, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 817080 ) );
				_cs.Add( 1804, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 817146 ) );
				_cs.Add( 1805, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 817212 ) );
				// The arguments rise strictly but unevenly, so none can be worked out from its
				// neighbour: 816882 to 816948 is a step of 66, while 817212 to 817302 here is 90.
				// An edit must copy the exact argument rather than extrapolate it.
				_cs.Add( 1806, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 817302 ) );
				_cs.Add( 1807, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 817394 ) );
				_cs.Add( 1808, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 817486 ) );
				_cs.Add( 1809, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 817578 ) );
				_cs.Add( 1810, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 817670 ) );
				_cs.Add( 1811, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 817762 ) );
				_cs.Add( 1812, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 817854 ) );
				_cs.Add( 1813, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 817946 ) );
				_cs.Add( 1814, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 818016 ) );
				_cs.Add( 1815, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 818146 ) );
				_cs.Add( 1816, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 818276 ) );
				_cs.Add( 1817, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 818406 ) );
				// Short and long steps alternate through this stretch: 818406 on the line before
				// to 818452 here is 46, then 62 up to key 1819, and 46 again up to key 1820.
				_cs.Add( 1818, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 818452 ) );
				_cs.Add( 1819, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 818514 ) );
				_cs.Add( 1820, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 818560 ) );
				_cs.Add( 1821, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 818642 ) );
				_cs.Add( 1822, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 818724 ) );
				_cs.Add( 1823, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 818764 ) );
				_cs.Add( 1824, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 818900 ) );
				_cs.Add( 1825, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 818988 ) );
				_cs.Add( 1826, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 819076 ) );
				_cs.Add( 1827, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 819218 ) );
				_cs.Add( 1828, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 819306 ) );
				_cs.Add( 1829, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 819394 ) );
				_cs.Add( 1830, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 819482 ) );
				_cs.Add( 1831, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 819570 ) );
				_cs.Add( 1832, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 819658 ) );
				_cs.Add( 1833, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 819746 ) );
				_cs.Add( 1834, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 819834 ) );
				_cs.Add( 1835, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 819922 ) );
				_cs.Add( 1836, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 819982 ) );
				_cs.Add( 1837, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820042 ) );
				_cs.Add( 1838, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820102 ) );
				// Keys 1839 to 1846 sit on a run of equal steps of 48, from 820150 up to 820486,
				// which is 7 × 48 = 336. On either side of this run the step is 60.
				_cs.Add( 1839, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820150 ) );
				_cs.Add( 1840, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820198 ) );
				_cs.Add( 1841, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820246 ) );
				_cs.Add( 1842, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820294 ) );
				_cs.Add( 1843, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820342 ) );
				_cs.Add( 1844, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820390 ) );
				_cs.Add( 1845, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820438 ) );
				_cs.Add( 1846, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820486 ) );
				_cs.Add( 1847, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820546 ) );
				_cs.Add( 1848, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820606 ) );
				_cs.Add( 1849, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820684 ) );
				_cs.Add( 1850, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820762 ) );
				_cs.Add( 1851, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820826 ) );
				_cs.Add( 1852, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820894 ) );
				_cs.Add( 1853, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 820994 ) );
				_cs.Add( 1854, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821094 ) );
				// From here to key 1872 the steps shrink into the 30s: for example, 821094 to
				// 821126 is 32 and 821126 to 821160 is 34.
				_cs.Add( 1855, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821126 ) );
				_cs.Add( 1856, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821160 ) );
				_cs.Add( 1857, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821196 ) );
				_cs.Add( 1858, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821230 ) );
				_cs.Add( 1859, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821262 ) );
				_cs.Add( 1860, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821296 ) );
				_cs.Add( 1861, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821332 ) );
				_cs.Add( 1862, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821370 ) );
				_cs.Add( 1863, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821404 ) );
				_cs.Add( 1864, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821436 ) );
				_cs.Add( 1865, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821470 ) );
				_cs.Add( 1866, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821506 ) );
				_cs.Add( 1867, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821544 ) );
				_cs.Add( 1868, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821580 ) );
				_cs.Add( 1869, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821614 ) );
				_cs.Add( 1870, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821650 ) );
				_cs.Add( 1871, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821688 ) );
				_cs.Add( 1872, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821728 ) );
				// From key 1873 to the end every step is exactly 78: 821832, 821910, 821988 and so
				// on up to 823860. That gives (823860 − 821832) / 78 = 26 steps, matching keys
				// 1873 to 1899. The step just before this line, 821728 to 821832, is 104 and
				// breaks the pattern.
				_cs.Add( 1873, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821832 ) );
				_cs.Add( 1874, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821910 ) );
				_cs.Add( 1875, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 821988 ) );
				_cs.Add( 1876, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 822066 ) );
				_cs.Add( 1877, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 822144 ) );
				_cs.Add( 1878, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 822222 ) );
				_cs.Add( 1879, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 822300 ) );
				_cs.Add( 1880, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 822378 ) );
				_cs.Add( 1881, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 822456 ) );
				_cs.Add( 1882, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 822534 ) );
				_cs.Add( 1883, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 822612 ) );
				_cs.Add( 1884, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 822690 ) );
				_cs.Add( 1885, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 822768 ) );
				_cs.Add( 1886, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 822846 ) );
				_cs.Add( 1887, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 822924 ) );
				_cs.Add( 1888, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 823002 ) );
				_cs.Add( 1889, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 823080 ) );
				_cs.Add( 1890, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 823158 ) );
				_cs.Add( 1891, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 823236 ) );
				_cs.Add( 1892, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 823314 ) );
				_cs.Add( 1893, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 823392 ) );
				_cs.Add( 1894, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 823470 ) );
				_cs.Add( 1895, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 823548 ) );
				_cs.Add( 1896, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 823626 ) );
				_cs.Add( 1897, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 823704 ) );
				_cs.Add( 1898, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 823782 ) );
				// Key 1899 closes the block, and with the guard true the list has received exactly
				// 100 Add calls, for keys 1800 to 1899 with no gaps. What a second call does with
				// keys that are already present depends on DRAROVEL_CSAreaList.Add.
				_cs.Add( 1899, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 823860 ) );
			}
		}
		#endregion
		#endregion
				
	}
	
	#endregion
}
