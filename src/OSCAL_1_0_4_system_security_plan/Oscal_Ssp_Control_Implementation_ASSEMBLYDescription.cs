namespace OSCAL_1_0_4_system_security_plan {
    /// <summary>
    /// A description of how this control is implemented for this system.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Control Implementation Description")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_Control_Implementation_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Ssp_Control_Implementation_ASSEMBLYDescription : MarkupMultilineDatatype {
    }
}
