/*
 * Lets callers fetch one of a RouterDb's supported vehicles by name.
 */
using Itinero;
using Itinero.Profiles;
using System.Linq;

namespace LanraviaItinero
{
    public static class ItineroExtensions
    {
        public static Vehicle GetVehicle(this RouterDb routerdb, string vehiclename)
        {
            // Exact, case-sensitive match; first hit wins, null if none.
            return (from x in routerdb.GetSupportedVehicles() where x.Name == vehiclename select x).FirstOrDefault();
           
        }
        

    }
}
