namespace OSCAL_1_0_4_poam {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-select-objective-by-id-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Select Objective")]
    public partial class Oscal_Assessment_Common_Select_Objective_By_Id_ASSEMBLY {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("objective-id")]
        [Required()]
        [System.ComponentModel.DescriptionAttribute("Objective ID")]
        public string Objective_Id {
            get;
            set;
        }
    }
}
