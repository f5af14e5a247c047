namespace OSCAL_1_0_4_system_security_plan
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-link-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("Link")]
    public partial class Oscal_Metadata_Link_ASSEMBLY
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("text")]
        public Oscal_Metadata_Link_ASSEMBLYText Text { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.ComponentModel.Description("Hypertext Reference")]
        public string Href { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("rel")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.Description("Link Relation Type")]
        public string Rel { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("media-type")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.ComponentModel.Description("Media Type")]
        public string Media_Type { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("resource-fragment")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.ComponentModel.Description("Resource Fragment")]
        public string Resource_Fragment { get; set; }

        /// <remarks/>
        public Oscal_Metadata_Link_ASSEMBLY()
        {
        }
    }
}
