using System;
using System.ComponentModel;
using VELVATEC.Roadsoft.Culvert.OM;

// Lists the culvert rating scale and erosion locations as users see them (through their type
// converters) with the number each stores.
class Program
{
    static void Main()
    {
        TypeConverter ratings = TypeDescriptor.GetConverter(typeof(CulvertChannelWaterwayRatings));
        foreach (CulvertChannelWaterwayRatings rating in Enum.GetValues(typeof(CulvertChannelWaterwayRatings)))
            Console.WriteLine("{0,2} {1}", (short)rating, ratings.ConvertToString(rating));
        TypeConverter locations = TypeDescriptor.GetConverter(typeof(ErosionLocation));
        Console.WriteLine("Erosion at: {0}", locations.ConvertToString(ErosionLocation.RightUpstreamEmbankment));
        Console.WriteLine("Read back: {0}", locations.ConvertFromString("Left Downstream Ditch"));
    }
}
