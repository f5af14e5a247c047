using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace OSCAL_1_0_4_system_security_plan
{
    [System.Xml.Serialization.XmlTypeAttribute("oscal-ssp-import-profile-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Description("Import Profile")]
    public class Oscal_Ssp_Import_Profile_ASSEMBLY {
        
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        [Required()]
        [RegularExpression("\\S(.*\\S)?")]
        [Description("Profile Reference")]
        public string Href {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [Description("Remarks")]
        public Oscal_Ssp_Import_Profile_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
    }
}
