namespace OSCAL_1_1_1_poam
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-threat-id-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Threat ID</b> : A pointer, by ID, to an externally-defined threat.")]
    public class OscalAssessmentCommonThreatIdField {
        
        private string valueField;
        
        private string systemField;
        
        private string hrefField;

        [System.Xml.Serialization.XmlTextAttribute()]
        [RegularExpression(@"[a-zA-Z][a-zA-Z0-9+\-.]+:.*\S")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("system")]
        [RegularExpression(@"[a-zA-Z][a-zA-Z0-9+\-.]+:.*\S")]
        [Required()]
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Threat Type Identification System</b> : Specifies the source of the threat information.")]
        public string System {
            get {
                return this.systemField;
            }
            set {
                this.systemField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        [RegularExpression(@"\S(.*\S)?")]
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Threat Information Resource Reference</b> : An optional location for the threat data, from which this ID originates.")]
        public string Href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
    }
}
