using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_0_4_poam {

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(AnonymousType=true, 
        Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Risk Log Entry")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    public class Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntry {

        [XmlElement("title")]
        public Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntryTitle Title {get; set;}

        [XmlElement("description")]
        public Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntryDescription Description {get; set;}

        [Required]
        [XmlElement("start", DataType = "dateTime")]
        public System.DateTime Start {get; set;}

        [XmlElement("end", DataType = "dateTime")]
        public System.DateTime End {get; set;}

        [XmlIgnore]
        public bool EndSpecified {get; set;}
    
        [XmlIgnore]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
    
        [XmlElement(
            "prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return _prop;
            }
            private set {
                _prop = value;
            }
        }
    
        [XmlIgnore]
        public bool PropSpecified {
            get {
                return Prop.Count != 0;
            }
        }
    
        [XmlIgnore]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
    
        [XmlIgnore]
        private Collection<Oscal_Assessment_Common_Logged_By_ASSEMBLY> _logged_By;
    
        [XmlIgnore]
        private Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntryRelated_Response> _related_Response;

        public Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntry() {
            _prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _logged_By = new Collection<Oscal_Assessment_Common_Logged_By_ASSEMBLY>();
            _related_Response = new Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntryRelated_Response>();
        }
    
        [XmlElement("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return _link;
            }
            private set {
                _link = value;
            }
        }
    
        [XmlIgnore]
        public bool LinkSpecified {
            get {
                return Link.Count != 0;
            }
        }
    
        [XmlElement(
            "logged-by")]
        public Collection<Oscal_Assessment_Common_Logged_By_ASSEMBLY> Logged_By {
            get {
                return _logged_By;
            }
            private set {
                _logged_By = value;
            }
        }
    
        [XmlIgnore]
        public bool Logged_BySpecified {
            get {
                return Logged_By.Count != 0;
            }
        }
    
        [XmlElement("status-change")]
        public string Status_Change {get; set;}
    
        [XmlElement(
            "related-response")]
        public Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntryRelated_Response> Related_Response {
            get {
                return _related_Response;
            }
            private set {
                _related_Response = value;
            }
        }
    
        [XmlIgnore]
        public bool Related_ResponseSpecified {
            get {
                return Related_Response.Count != 0;
            }
        }
    
        [XmlElement("remarks")]
        [Description("Remarks")]
        public Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntryRemarks Remarks {get; set;}
    
        [XmlAttribute(
            "uuid")]
        [Required]
        [Description("Risk Log Entry Universally Unique Identifier")]
        public string Uuid {get; set;}
    }
}
