#pragma warning disable CS1591

namespace OSCAL_1_0_0_complete_schema {
    using System;
    using System.ComponentModel;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Threat ID")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-threat-id-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Threat_Id_FIELD {
        
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
        public string Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("system")]
        [System.ComponentModel.DescriptionAttribute("Threat Type Identification System")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string System {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        [System.ComponentModel.DescriptionAttribute("Threat Information Resource Reference")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        public string Href {
            get;
            set;
        }
    }
}

#pragma warning restore CS1591
