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
    [Description("Risk Log")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    public class Oscal_Assessment_Common_Risk_ASSEMBLYRisk_Log {
    
        [XmlIgnore]
        private Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntry> _entry;
    
        [XmlElement(
            "entry")]
        [Required]
        public Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntry> Entry {
            get {
                return _entry;
            }
            private set {
                _entry = value;
            }
        }

        public Oscal_Assessment_Common_Risk_ASSEMBLYRisk_Log() {
            _entry = new Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntry>();
        }
    }
}
