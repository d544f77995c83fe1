/*
 * Turns the point placemarks of a KML 2.1 document, given as a stream or a string, into waypoints.
 * Both constructors load the XML with DTD processing ignored and hand the document to ParseDoc.
 * ParseDoc finds Placemark elements in the KML 2.1 namespace, deserialises each into the generated
 * PlacemarkType and keeps only those that have a Point. A null or empty input returns before
 * parsing and leaves Marks null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using HelperShared;
using LanraVia.Geo;
using LanraVia.Db;
using ICSharpCode.SharpZipLib.Zip;
using LanraVia.Xml.Kml.v2_1;

namespace LanraVia.Xml
{
	public class KmlManager
	{
		private ViewModel viewmodel;

		private List<IMarkEx> _marks;
		public List<IMarkEx> Marks { get { return _marks; } }


		private string _error;
		public string Error { get { return _error; } }

		private Exception _ex;

		/// <summary>
		/// The stream is disposed after parsing, so the caller must not reuse it.
		/// </summary>
		public KmlManager(Stream filestream)
		{
			if (filestream == null)
				return;

			XDocument doc;
			using (XmlReader reader = XmlReader.Create(filestream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
				doc = XDocument.Load(reader);
			ParseDoc(doc);
			filestream.Dispose();

		}

		public KmlManager(string kmlstring)
		{
			if (string.IsNullOrEmpty(kmlstring))
				return;

			XDocument doc;
			using (XmlReader reader = XmlReader.Create(new StringReader(kmlstring), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
				doc = XDocument.Load(reader);
			ParseDoc(doc);

		}


		/// <summary>
		/// Only the 2.1 namespace is matched, so placemarks from other KML namespaces are not found
		/// and Marks stays empty. A placemark that fails to deserialise is skipped, and its error
		/// overwrites _ex. Only the first coordinate of each point is kept.
		/// </summary>
		private void ParseDoc(XDocument doc)
		{
            string strverion = "http://earth.google.com/kml/2.1";
			_marks = new List<IMarkEx>();
			IEnumerable<XElement> placemarks = doc.Descendants(("{" + strverion + "}Placemark"));

			foreach (var plmk in placemarks)
			{
				var p = HelperX.DeserialiseXmlString<LanraVia.Xml.Kml.v2_1.PlacemarkType>(plmk.ToString(), out _ex);
				if (p?.Point != null)
					_marks.Add(new Waypoint { Name = p.name, Description = p.description, Position = ConvertCoordinates(p.Point.coordinates)[0] });
			}
		}


		/// <summary>
		/// Failures are recorded as a message in Error instead of being thrown.
		/// </summary>
		private void ooooReadKmlv2_1(KmlType kml)
		{
			try
			{
				List<PlacemarkType> lstOfPlacemarks = new List<PlacemarkType>();

				DocumentType document = kml.Item as DocumentType;
				string name = document.name;
				string description = document.description;

				foreach (var item in document.Items1)
				{
				}



			}
			catch (Exception ex)
			{
				_error = ex.CreateExeptionMessage();
			}
		}


		/// <summary>
		/// Each non-blank line is read as lon,lat with any further values ignored, and a value that
		/// does not parse becomes 0. For example, "8.5,47.3,400" gives lat 47.3 and lon 8.5. Float
		/// style accepts white space around a number.
		/// </summary>
		private static IList<Coordinate> ConvertCoordinates(string coordinates)
		{
			List<Coordinate> result = new List<Coordinate>();
			foreach (string coord in coordinates.Split('\n'))
			{
				if (coord != null && coord.Length > 0 && coord.Trim().Length > 0)
				{
					String[] coords = coord.Split(',');
					double lon = 0;
					double.TryParse(coords[0], NumberStyles.Float, CultureInfo.InvariantCulture, out lon);
					double lat = 0;
					double.TryParse(coords[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lat);
					result.Add(new Coordinate(lat, lon, Units.eUnits.CoordinateWgs84));

				}
			}
			return result;
		}
	}
}
