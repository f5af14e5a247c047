namespace OSCAL_1_0_0_complete_schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Mitigating Factor Description")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Risk_ASSEMBLYMitigating_FactorDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class Oscal_Assessment_Common_Risk_ASSEMBLYMitigating_FactorDescription : MarkupMultilineDatatype {
    }
}
