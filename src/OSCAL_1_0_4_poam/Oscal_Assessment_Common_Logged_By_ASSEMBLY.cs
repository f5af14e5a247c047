using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace OSCAL_1_0_4_poam {

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-logged-by-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Logged By")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    public class Oscal_Assessment_Common_Logged_By_ASSEMBLY {

        [XmlAttribute("party-uuid")]
        [Required]
        [Description("Party UUID Reference")]
        public string Party_Uuid {get; set;}

        [System.Xml.Serialization.XmlAttributeAttribute("role-id")]
        [Description("Actor Role")]
        public string Role_Id {get; set;}
    }
}
