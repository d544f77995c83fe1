/*
 * Fills a list of MapInfo datum names, each paired with a numeric code and handed through
 * __Global._t to Add. Most codes are written directly. The rest come from gcsByDatum, which looks
 * up a datum by EPSG code in the global datum list and asks the global geographic coordinate
 * system list to prepare a system for it. Entries are added in the order they appear in Init.
 * Because gcsByDatum reads both global lists, Init relies on them being reachable when it runs,
 * and any code it cannot resolve becomes 4326.
 */
namespace LorlaRel.NDK
{
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
using LorlaRel.NDK;
	
	
	
	/// <summary>
	///   List of Mapinfo datums.
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	public class DRAROVEL_CSMapinfoDatumsMap : DRAROVEL_CSAbstractList
	{
		 /// <summary>
		 /// Builds the whole list in one pass with one Add per datum, so the list's order is the
		 /// order of these lines. A literal code is stored as written. A gcsByDatum(...) argument
		 /// is worked out while Init runs and can differ from run to run, depending on the global
		 /// lists.
		 /// </summary>
		 public override void Init()
		{
		  // The integer is the code stored for the name and the verbatim string is the MapInfo
		  // datum name; both go through __Global._t before Add receives the result.
		  Add(__Global._t(4201, @"Abidjan 1987")) ;
		  Add(__Global._t(4205, @"Accra")) ;
		  Add(__Global._t(4204, @"Adindan")) ;
		  // gcsByDatum returns the EPSG code of a geographic system built for datum 906231. If
		  // that datum is not in the global datum list, or no system can be prepared, the returned
		  // value is 4326.
		  Add(__Global._t(gcsByDatum(906231), @"Afgooye")) ;
		  Add(__Global._t(4209, @"Ain el Abd")) ;
		  Add(__Global._t(4210, @"Akwa Ibom")) ;
		  Add(__Global._t(4712, @"Al-Kuwayr")) ;
		  Add(__Global._t(gcsByDatum(906212), @"Alaska Datum 1983")) ;
		  Add(__Global._t(gcsByDatum(906238), @"Albanian 1987")) ;
		  Add(__Global._t(gcsByDatum(906214), @"Albanian National")) ;
		  Add(__Global._t(4202, @"Al-Marj")) ;
		  Add(__Global._t(4203, @"Ammassalik 1958")) ;
		  Add(__Global._t(4714, @"Anguilla 1957")) ;
		  Add(__Global._t(4216, @"Antigua 1943")) ;
		  Add(__Global._t(4218, @"Aquatorial Guinea")) ;
		  Add(__Global._t(4221, @"Aratu")) ;
		  Add(__Global._t(gcsByDatum(906216), @"Arc 1950")) ;
		  Add(__Global._t(4222, @"Arc 1960")) ;
		  Add(__Global._t(4717, @"Argentina 1949 Jujuy")) ;
		  Add(__Global._t(4223, @"Argentina 1949 Other")) ;
		  Add(__Global._t(4672, @"Argentina 1949 Sur")) ;
		  Add(__Global._t(4224, @"Ascension Island 1958")) ;
		  Add(__Global._t(4225, @"Astro Beacon E 1945")) ;
		  Add(__Global._t(4211, @"Astro DOS 71/4")) ;
		  Add(__Global._t(gcsByDatum(906218), @"Atakpame (Grille du Tonnerre)")) ;
		  Add(__Global._t(4719, @"Auricht")) ;
		  Add(__Global._t(4230, @"Australian Capital Territory")) ;
		  Add(__Global._t(4668, @"Australian Geodetic 1966")) ;
		  Add(__Global._t(4233, @"Australian Geodetic 1984")) ;
		  Add(__Global._t(4272, @"Austria 1910 (Ferro)")) ;
		  Add(__Global._t(4036, @"Austria 1910 (Greenwich)")) ;
		  Add(__Global._t(4019, @"Av. Geografica")) ;
		  Add(__Global._t(4675, @"Azores Central 1948")) ;
		  Add(__Global._t(gcsByDatum(906221), @"Azores Central 1955")) ;
		  Add(__Global._t(4254, @"Azores Oriental 1940")) ;
		  Add(__Global._t(4658, @"Azores Occiden 1939")) ;
		  Add(__Global._t(4738, @"Bali 1938")) ;
		  Add(__Global._t(4236, @"Batavia - 1949")) ;
		  Add(__Global._t(4240, @"Barbados 1938")) ;
		  Add(__Global._t(4240, @"Barbados 1955")) ;
		  Add(__Global._t(4299, @"Batavia W 1949")) ;
		  Add(__Global._t(gcsByDatum(906233), @"Beduaram")) ;
		  Add(__Global._t(4725, @"Beijing 1954")) ;
		  Add(__Global._t(4244, @"Belgium 1910 (Brussels)")) ;
		  Add(__Global._t(4698, @"Belgian Congo 1950")) ;
		  Add(__Global._t(4245, @"Belge Lambert 1950")) ;
		  Add(__Global._t(gcsByDatum(906243), @"Belize 1893")) ;
		  Add(__Global._t(4251, @"Bermuda 1957")) ;
		  Add(__Global._t(4253, @"Bekaa Valley 1920")) ;
		  Add(__Global._t(4253, @"Belge Lambert 1972")) ;
		  Add(__Global._t(4256, @"Bernadette")) ;
		  Add(__Global._t(gcsByDatum(6616), @"Bern 1898 (Bern)")) ;
		  Add(__Global._t(4262, @"Bhutan")) ;
		  Add(__Global._t(4261, @"Bissau")) ;
		  Add(__Global._t(4727, @"Bogota 1975")) ;
		  Add(__Global._t(4263, @"Bogota Observatory")) ;
		  Add(__Global._t(4270, @"Bonacord")) ;
		  Add(__Global._t(4270, @"Bonne")) ;
		  Add(__Global._t(4270, @"Beijing 1954")) ;
		  Add(__Global._t(4271, @"European 1950 (Bosnia and Herzegovina)")) ;
		  Add(__Global._t(4609, @"Bogota 1975 (Colombia)")) ;
		  Add(__Global._t(4608, @"Bessel 1841 (Greenwich) (Namibia)")) ;
		  Add(__Global._t(4608, @"Batavia")) ;
		  Add(__Global._t(4608, @"Beijing 1954")) ;
		  Add(__Global._t(4608, @"Beijing 1954")) ;
		  // From "Bessel 1841 (Greenwich) (Namibia)" through "Camp Area Astro", every entry
		  // carries 4608, so a code in this list does not identify a single name.
		  Add(__Global._t(4608, @"Camacupa")) ;
		  Add(__Global._t(4608, @"Camp Area")) ;
		  Add(__Global._t(4608, @"Campo Inchauspe")) ;
		  Add(__Global._t(4608, @"Canada Prime")) ;
		  Add(__Global._t(4608, @"Canada Prime Meridian")) ;
		  Add(__Global._t(4608, @"Canadian Spheroid")) ;
		  Add(__Global._t(4608, @"Camp Area Astro")) ;
		  Add(__Global._t(4269, @"Cape Canaveral")) ;
		  Add(__Global._t(4129, @"Cape Canaveral (Florida)")) ;
		  Add(__Global._t(4229, @"Cape Canaveral, Mean of")) ;
		  Add(__Global._t(4135, @"Capricorn 1977")) ;
		  Add(__Global._t(gcsByDatum(906206), @"Carthage")) ;
		  Add(__Global._t(4277, @"Carthage (Tunisia)")) ;
		  Add(__Global._t(4728, @"CC 49")) ;
		  Add(__Global._t(4729, @"CC 42")) ;
		  Add(__Global._t(4248, @"CH1903")) ;
		  Add(__Global._t(4139, @"CH1903")) ;
		  Add(__Global._t(4285, @"CH1903+")) ;
		  Add(__Global._t(4194, @"CH1903+")) ;
		  Add(__Global._t(4626, @"Chatham 1971")) ;
		  Add(__Global._t(4265, @"Chatham Islands 1971")) ;
		  Add(__Global._t(4730, @"China Geodetic Coordinate System 2000")) ;
		  Add(__Global._t(gcsByDatum(906249), @"China Geodetic Coordinate System 2000")) ;
		  Add(__Global._t(4292, @"Chos Malal 1914")) ;
		  Add(__Global._t(4293, @"Chua")) ;
		  Add(__Global._t(4618, @"Cocos Islands 1965")) ;
		  Add(__Global._t(gcsByDatum(906207), @"Combani")) ;
		  // Numbers passed to gcsByDatum are datum codes, not system codes. Here 6615 is looked up
		  // with ByEPSG and is replaced by the EPSG of the prepared system.
		  Add(__Global._t(gcsByDatum(6615), @"Conakry 1905 (Greenwich)")) ;
		  Add(__Global._t(gcsByDatum(6183), @"Conakry 1905 (Paris)")) ;
		  Add(__Global._t(4298, @"Corrego Alegre")) ;
		  Add(__Global._t(4301, @"Croatian National")) ;
		  Add(__Global._t(4734, @"Colombia 1948 (Bogota)")) ;
		  Add(__Global._t(4731, @"Costa Rica 1905 (San Jose)")) ;
		  Add(__Global._t(gcsByDatum(906229), @"Cuba Norte")) ;
		  Add(__Global._t(4760, @"Cuba Sur")) ;
		  Add(__Global._t(4322, @"Cyprus")) ;
		  Add(__Global._t(4326, @"Deception Island 1926")) ;
		  Add(__Global._t(4309, @"Dabola")) ;
		  Add(__Global._t(4311, @"Datum 73")) ;
		  Add(__Global._t(4275, @"Denmark Zone I")) ;
		  Add(__Global._t(4231, @"Dealul Piscului 1930")) ;
		  Add(__Global._t(4289, @"Dealul Piscului 1933")) ;
		  Add(__Global._t(4313, @"Deir ez Zor")) ;
		  Add(__Global._t(4124, @"Douala")) ;
		  Add(__Global._t(gcsByDatum(906262), @"DHDN - 3GK 2 Degree Gauss Kruger Zone 2")) ;
		  Add(__Global._t(4274, @"DHDN - 4GK 2 Degree Gauss Kruger Zone 3")) ;
		  Add(__Global._t(4258, @"DHDN - 5GK 2 Degree Gauss Kruger Zone 4")) ;
		  Add(__Global._t(4283, @"Dhdn 2001 UTM Zone 32N")) ;
		  Add(__Global._t(4167, @"Dhdn 2001 UTM Zone 33N")) ;
		  Add(__Global._t(4169, @"Entry Deleted")) ;
		  Add(__Global._t(4713, @"Entry Deleted")) ;
		  Add(__Global._t(4219, @"3 degree Gauss-Kruger Zone 3")) ;
		  Add(__Global._t(gcsByDatum(906101), @"DHDN (Deutsches Hauptdreiecksnetz)")) ;
		  Add(__Global._t(4155, @"3 degree Gauss-Kruger Zone 4")) ;
		  Add(__Global._t(4736, @"JGD 2000 GDA MGA Zone 47")) ;
		  Add(__Global._t(gcsByDatum(906240), @"JGD 2000 GDA MGA Zone 48")) ;
		  Add(__Global._t(gcsByDatum(906241), @"Diego Garcia")) ;
		  Add(__Global._t(4255, @"Djibouti 1952")) ;
		  Add(__Global._t(gcsByDatum(906102), @"Dominica 1945")) ;
		  Add(__Global._t(4239, @"Douala 1948 (AEF)")) ;
		  Add(__Global._t(4131, @"Dealul Piscului")) ;
		  Add(__Global._t(4240, @"DB_REF")) ;
		  Add(__Global._t(4238, @"Dabola 1981")) ;
		  Add(__Global._t(gcsByDatum(906242), @"Dos 1968")) ;
		  Add(__Global._t(4735, @"Dominican Republic 1966")) ;
		  Add(__Global._t(4250, @"Dunedin")) ;
		  Add(__Global._t(4604, @"Egypt 1907")) ;
		  Add(__Global._t(4266, @"European 1950 (Austria, Finland, Norway, Spain,  Sweden &  Switzerland)")) ;
		  Add(__Global._t(4307, @"Egypt 1930")) ;
		  Add(__Global._t(4129, @"Egypt 1930")) ;
		  Add(__Global._t(4620, @"Egypt 1930 Alternate")) ;
		  Add(__Global._t(4282, @"ED 1950 French Zone (~Algeria)")) ;
		  Add(__Global._t(4615, @"Egypt 1907")) ;
		  Add(__Global._t(4616, @"Egypt Gulf of Suez S-650 TL")) ;
		  Add(__Global._t(4175, @"ED 87 UTM Zone 30N")) ;
		  Add(__Global._t(4818, @"ED 87 UTM Zone 31N")) ;
		  Add(__Global._t(4297, @"ED 87 UTM Zone 32N")) ;
		  Add(__Global._t(4304, @"ED 87 UTM Zone 33N")) ;
		  Add(__Global._t(gcsByDatum(6811), @"ED 87 UTM Zone 34N")) ;
		  Add(__Global._t(4148, @"ED 87 UTM Zone 35N")) ;
		  Add(__Global._t(4041, @"Entry Deleted")) ;
		  Add(__Global._t(4612, @"European")) ;
		  Add(__Global._t(4314, @"European 1950 (United Kingdom)")) ;
		  Add(__Global._t(4178, @"European 1987")) ;
		  Add(__Global._t(4807, @"El Salvador 1866")) ;
		  Add(__Global._t(4149, @"Estonia 1937 (MKHK)")) ;
		  Add(__Global._t(4237, @"Estonia 1992")) ;
		  Add(__Global._t(4222, @"Estonian Coordinate System 1992")) ;
		  Add(__Global._t(4203, @"ETRF 89")) ;
		  Add(__Global._t(4202, @"ETRF 89 UTM Zone 28N")) ;
		  Add(__Global._t(4202, @"ETRF 89 UTM Zone 29N")) ;
		  Add(__Global._t(4202, @"ETRF 89 UTM Zone 30N")) ;
		  Add(__Global._t(4272, @"ETRF 89 UTM Zone 31N")) ;
		  Add(__Global._t(gcsByDatum(6124), @"ETRF 89 UTM Zone 32N")) ;
		  Add(__Global._t(4301, @"ETRF 89 UTM Zone 33N")) ;
		  Add(__Global._t(4123, @"ETRF 89 UTM Zone 34N")) ;
		  Add(__Global._t(4610, @"ETRF 89 UTM Zone 35N")) ;
		  Add(__Global._t(4284, @"ETRF 89 UTM Zone 36N")) ;
		  Add(__Global._t(4313, @"ETRF 89 UTM Zone 37N")) ;
		  Add(__Global._t(4156, @"Extremo Sur del Ecuador")) ;
		  Add(__Global._t(3906, @"Faroe Islands 1973")) ;
		  // The final entry. Nothing sorts or removes duplicates after the loop, so new datums
		  // appear exactly where their Add line is placed.
		  Add(__Global._t(4307, @"Fehmarnbelt")) ;
		}
		
		/// <summary>
		/// Turns a datum EPSG code into the EPSG code of a geographic coordinate system for that
		/// datum. It falls back to 4326 whenever either lookup step yields null.
		/// </summary>
		private int gcsByDatum ( int _epsg )
		{
			DRAROVEL_CSDatum datum = null ;
			DRAROVEL_CSGeographicCoordinateSystem gcs = null ;
			// Holds the default result. It is returned unchanged unless both the datum lookup and
			// the Prepare call succeed.
			int n  = 4326 ;
			
			// Fetches the global datum list and looks up the datum by EPSG code. A null result
			// means the code is unknown, and the method then returns the 4326 default.
			datum = __Global.CSDatumList ( ) . ByEPSG ( _epsg ) ;
			if ( datum != null )
			{
				// Builds a WKT string by putting a GEOGCS prefix named "Temp" in front of the
				// datum's own WKT. It passes that string with -1, the datum's EPSG, 8901 and 9122
				// to Prepare on the global geographic coordinate system list.
				gcs = __Global.CSGeographicCoordinateSystemList ( ) . Prepare ( 
					      - 1 , @"GEOGCS[""Temp""," + datum.WKT , 
					      datum . EPSG , 8901 , 9122 ) ;
				// Prepare may return null. In that case n keeps 4326, so a datum that is found but
				// has no usable system still maps to the default.
				if ( gcs != null )
				{
					// Only this line changes the result. The code returned is the one the prepared
					// system reports, not the datum code that was passed in.
					n = gcs.EPSG ;
				}
			}
			// Example: gcsByDatum(906231) returns 4326 when ByEPSG finds no datum. If ByEPSG finds
			// it and Prepare returns a system, the method returns that system's EPSG.
			return n ;
		}
	} // DRAROVEL_CSMapinfoDatumsMap
} // namespace
