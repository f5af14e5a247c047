namespace OSCAL_1_0_4_poam {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_SelectionDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Control Objectives Description")]
    public partial class Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_SelectionDescription : MarkupMultilineType {
    }
}
