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
    [Description("Risk Response Reference")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    public class Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntryRelated_Response {
    
        [XmlIgnore]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;


        [XmlElement("prop")]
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
        private Collection<Oscal_Assessment_Common_Related_Task_ASSEMBLY> _related_Task;

        public Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntryRelated_Response() {
            _prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _related_Task = new Collection<Oscal_Assessment_Common_Related_Task_ASSEMBLY>();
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
    
        [XmlElement("related-task")]
        public Collection<Oscal_Assessment_Common_Related_Task_ASSEMBLY> Related_Task {
            get {
                return _related_Task;
            }
            private set {
                _related_Task = value;
            }
        }
    
        [XmlIgnore]
        public bool Related_TaskSpecified {
            get {
                return Related_Task.Count != 0;
            }
        }
    
        [XmlElement("remarks")]
        [Description("Remarks")]
        public Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntryRelated_ResponseRemarks Remarks {get; set;}
    
        [XmlAttribute(
            "response-uuid")]
        [Required]
        [Description("Response Universally Unique Identifier Reference")]
        public string Response_Uuid {get; set;}
    }
}
