namespace OSCAL_1_0_4_system_security_plan_v2
{
    /// <remarks>
    /// <para>Generated from XML Schema.</para>
    /// </remarks>
    #pragma warning disable // Disable all warnings

    /// <summary>
    /// Network Architecture Description
    /// Generated from type Oscal_Ssp_Network_Architecture_ASSEMBLYDescription.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.Description("Network Architecture Description")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType("Oscal_Ssp_Network_Architecture_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    public class Oscal_Ssp_Network_Architecture_ASSEMBLYDescription : MarkupMultilineType
    {
    }
}
