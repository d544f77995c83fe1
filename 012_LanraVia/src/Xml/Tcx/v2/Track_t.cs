namespace LanraVia.Xml.Tcx.v2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garmin.com/xmlschemas/TrainingCenterDatabase/v2")]
    public class Track_t {
        
        private Trackpoint_t[] trackpointfield;
        
        [System.Xml.Serialization.XmlElementAttribute("Trackpoint")]
        public Trackpoint_t[] Trackpoint {
            get {
                return this.trackpointfield;
            }
            set {
                this.trackpointfield = value;
            }
        }
    }
}
