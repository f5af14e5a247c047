namespace OSCAL_1_1_1_assessment_plan {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyPartyExternalId", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Party External Identifier</b> : An identifier for a person or organization using a designated scheme. e.g. an Open Researcher and Contributor ID (ORCID).")]
    public class OscalMetadataMetadataAssemblyPartyExternalId {

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\S(.*\S)?")]
        [XmlText()]
        public string Value {
            get;
            set;
        }

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[a-zA-Z][a-zA-Z0-9+\-.]+:.*\S")]
		[System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [XmlAttribute("scheme")]
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">External Identifier Schema</b> : Indicates the type of external identifier.")]
        public string Scheme {
            get;
            set;
        }
    }
}
