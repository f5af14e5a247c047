namespace OSCAL_1_0_4_system_security_plan_v2 {
    /// <remarks>
    /// <para>Generated from XmlSchemaClassGenerator version 2.0.874.0.
    /// </para>
    /// <para><see href="https://github.com/mganss/XmlSchemaClassGenerator" />
    /// </para>
    /// </remarks>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.Description("Purpose")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose : MarkupLineType {
    }
}
