// Example of LanraVia (012): the user's unlocked modules, style maths, POI groups and KML placemarks.
using System;
using System.IO;
using System.Linq;
using System.Text;
using LanraVia.Db;
using LanraVia.Db.Style;
using LanraVia.Qmv;
using LanraVia.User;
using LanraVia.Xml;

static class Program
{
    static void Main()
    {
        // The same password string goes both to GetDefaultUserdata and to the Manager constructor.
        var user = new Manager("user.ini", Manager.GetDefaultUserdata("password"), "password");
        Console.WriteLine("module NAVI unlocked: " + user.IsModuleUnlocked("NAVI"));

        var mark = new Waypoint { Id = 1, Size1 = 150, Size2 = 100 };
        mark.SetDefaultStyle(false);
        var line = mark.ToInnerLineStyle();
        Console.WriteLine("style {0}: symbol {1} px, line {2} px, colour {3:X8}", mark.GetStyleToString(), mark.Size1.StyleSizeToSymbolPixel(), line.Size, line.Color);

        Console.WriteLine("POI groups: " + string.Join(", ", Pois.GetForSelectionString(Pois.GetForSelection(false))));

        // KML lists coordinates as longitude, latitude, altitude, so this placemark is at
        // longitude 11.0, latitude 47.5, altitude 2000.
        string kml = "<kml xmlns=\"http://earth.google.com/kml/2.1\"><Document><Placemark><name>Summit</name>"
            + "<Point><coordinates>11.0,47.5,2000</coordinates></Point></Placemark></Document></kml>";
        // Parses the KML from an in-memory UTF-8 copy of the string, so no file is needed.
        var km = new KmlManager(new MemoryStream(Encoding.UTF8.GetBytes(kml)));
        // Lat is printed before Lon, the reverse of the KML order, giving 47.5 and then 11.0 for
        // the Summit placemark.
        foreach (Waypoint wp in km.Marks)
            Console.WriteLine("placemark {0} at {1}, {2}", wp.Name, wp.Position.Lat, wp.Position.Lon);
    }
}
