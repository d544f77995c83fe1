/*
 * XmlSerializer classes for a small part of KML 2.1: a kml root holding one Document, which has a
 * name, a description and placemarks, each with a single point.
 */
namespace LanraVia.Xml.Kml.v2_1
{
    using System.Xml.Serialization;

    [XmlType(Namespace = "http://earth.google.com/kml/2.1")]
    [XmlRoot("kml", Namespace = "http://earth.google.com/kml/2.1", IsNullable = false)]
    public class KmlType
    {
        /// <summary>
        /// The element named "Document" is read into this object as a DocumentType.
        /// </summary>
        [XmlElement("Document", typeof(DocumentType))]
        public object Item { get; set; }
    }

    [XmlType(Namespace = "http://earth.google.com/kml/2.1")]
    public class DocumentType
    {
        /// <summary>
        /// The lower-case property names serialise as KML's lower-case element names.
        /// </summary>
        public string name { get; set; }
        public string description { get; set; }

        /// <summary>
        /// Each Placemark element becomes one PlacemarkType in this array.
        /// </summary>
        [XmlElement("Placemark", typeof(PlacemarkType))]
        public object[] Items1 { get; set; }
    }

    [XmlType(Namespace = "http://earth.google.com/kml/2.1")]
    [XmlRoot("Placemark", Namespace = "http://earth.google.com/kml/2.1", IsNullable = false)]
    public class PlacemarkType
    {
        public string name { get; set; }
        public string description { get; set; }
        public PointType Point { get; set; }
    }

    [XmlType(Namespace = "http://earth.google.com/kml/2.1")]
    public class PointType
    {
        /// <summary>"lon,lat[,alt]".</summary>
        public string coordinates { get; set; }
    }
}
