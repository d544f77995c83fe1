/*
 * XML-serialisable object model of a licence module catalogue. A LicenceProtector root holds a
 * Default element, a list of Module entries and a Configs element with one Config. XmlSerializer
 * maps each public property to an element of the same name, except where an attribute changes the
 * name or makes it an XML attribute. Manager reads this model from an embedded resource.
 */
namespace LanraVia.User {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The root element is named after the class, LicenceProtector, and lives in no namespace.
    /// AnonymousType keeps the class from appearing as a named type in a generated schema.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class LicenceProtector {
        
        /// <summary>
        /// Typed as object, so the serializer maps its content to no particular class; without a
        /// type hint the content comes back as raw XML nodes.
        /// </summary>
        private object defaultField;
        
        private LicenceProtectorModule[] licenceModulesField;
        
        private LicenceProtectorConfigs configsField;
        
        public object Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        /// <summary>
        /// Written as a LicenceModules wrapper whose children are each named Module. Because
        /// IsNullable is false, null array entries are left out instead of being written as nil
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Module", IsNullable=false)]
        public LicenceProtectorModule[] LicenceModules {
            get {
                return this.licenceModulesField;
            }
            set {
                this.licenceModulesField = value;
            }
        }
        
        public LicenceProtectorConfigs Configs {
            get {
                return this.configsField;
            }
            set {
                this.configsField = value;
            }
        }
    }
    
    /// <summary>
    /// One Module entry. Each property is read from a child element with the same name, and a
    /// missing element leaves the field at its default: null, false or 0.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class LicenceProtectorModule {
        
        private string moduleIDField;
        
        private string moduleNameField;
        
        private string moduleTypeField;
        
        /// <summary>
        /// Boolean elements use the XML boolean form, so true, false, 1 and 0 are accepted.
        /// </summary>
        private bool allowDeactivateField;
        
        private string webActivationField;
        
        private string tagValueModuleField;
        
        private string valueField;
        
        private bool absoluteLicsField;
        
        /// <summary>
        /// Declared as byte, so the element must hold an integer from 0 to 255. Any other text
        /// makes the serializer fail for the whole document.
        /// </summary>
        private byte daysField;
        
        private bool absoluteDaysField;
        
        /// <summary>
        /// Typed as object like Default, so no date parsing happens here; the content is kept as
        /// raw XML.
        /// </summary>
        private object validUntilDayField;
        
        private bool demoversionField;
        
        private bool loadAsDefaultField;
        
        /// <summary>
        /// Also a byte, so the same 0 to 255 range applies as for Days.
        /// </summary>
        private byte easyGoWorkflowField;
        
        /// <summary>
        /// Also a byte, so the same 0 to 255 range applies as for Days.
        /// </summary>
        private byte activationStateAfterCPonField;
        
        public string ModuleID {
            get {
                return this.moduleIDField;
            }
            set {
                this.moduleIDField = value;
            }
        }
        
        public string ModuleName {
            get {
                return this.moduleNameField;
            }
            set {
                this.moduleNameField = value;
            }
        }
        
        public string ModuleType {
            get {
                return this.moduleTypeField;
            }
            set {
                this.moduleTypeField = value;
            }
        }
        
        public bool AllowDeactivate {
            get {
                return this.allowDeactivateField;
            }
            set {
                this.allowDeactivateField = value;
            }
        }
        
        public string WebActivation {
            get {
                return this.webActivationField;
            }
            set {
                this.webActivationField = value;
            }
        }
        
        public string TagValueModule {
            get {
                return this.tagValueModuleField;
            }
            set {
                this.tagValueModuleField = value;
            }
        }
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        public bool AbsoluteLics {
            get {
                return this.absoluteLicsField;
            }
            set {
                this.absoluteLicsField = value;
            }
        }
        
        public byte Days {
            get {
                return this.daysField;
            }
            set {
                this.daysField = value;
            }
        }
        
        public bool AbsoluteDays {
            get {
                return this.absoluteDaysField;
            }
            set {
                this.absoluteDaysField = value;
            }
        }
        
        public object ValidUntilDay {
            get {
                return this.validUntilDayField;
            }
            set {
                this.validUntilDayField = value;
            }
        }
        
        public bool Demoversion {
            get {
                return this.demoversionField;
            }
            set {
                this.demoversionField = value;
            }
        }
        
        public bool LoadAsDefault {
            get {
                return this.loadAsDefaultField;
            }
            set {
                this.loadAsDefaultField = value;
            }
        }
        
        public byte EasyGoWorkflow {
            get {
                return this.easyGoWorkflowField;
            }
            set {
                this.easyGoWorkflowField = value;
            }
        }
        
        public byte ActivationStateAfterCPon {
            get {
                return this.activationStateAfterCPonField;
            }
            set {
                this.activationStateAfterCPonField = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps a single Config element instead of a list.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class LicenceProtectorConfigs {
        
        private LicenceProtectorConfigsConfig configField;
        
        public LicenceProtectorConfigsConfig Config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
    }
    
    /// <summary>
    /// name and visible are read from XML attributes on the Config element, not from child
    /// elements. Both stay strings, so visible is not parsed as a boolean.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class LicenceProtectorConfigsConfig {
        
        private string nameField;
        
        private string visibleField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string visible {
            get {
                return this.visibleField;
            }
            set {
                this.visibleField = value;
            }
        }
    }
}
