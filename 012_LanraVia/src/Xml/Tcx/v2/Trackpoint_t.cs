/*
 * XmlSerializer classes for a TCX v2 track point: its time, position, altitude and distance.
 */
namespace LanraVia.Xml.Tcx.v2 {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://www.garmin.com/xmlschemas/TrainingCenterDatabase/v2")]
    public class Trackpoint_t {
        public System.DateTime Time { get; set; }
        public Position_t Position { get; set; }
        public double AltitudeMeters { get; set; }
        /// <summary>
        /// By XmlSerializer's "Specified" convention, AltitudeMeters is written only while this is
        /// true, and it is set to true when the element is read.
        /// </summary>
        [XmlIgnore]
        public bool AltitudeMetersSpecified { get; set; }
        public double DistanceMeters { get; set; }
        /// <summary>
        /// This works the same way for DistanceMeters.
        /// </summary>
        [XmlIgnore]
        public bool DistanceMetersSpecified { get; set; }
    }

    [XmlType(Namespace="http://www.garmin.com/xmlschemas/TrainingCenterDatabase/v2")]
    public class Position_t {
        public double LatitudeDegrees { get; set; }
        public double LongitudeDegrees { get; set; }
    }
}
