namespace OSCAL_1_1_1_assessment_results
{
    /// <remarks>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Privilege Title</b> : A human readable name for the privilege.
    /// </remarks>
    [System.Xml.Serialization.XmlType("OscalImplementationCommonAuthorizedPrivilegeAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Privilege Title</b> : A human readable name for the privilege.")]
    public class OscalImplementationCommonAuthorizedPrivilegeAssemblyTitle : MarkupLineDatatype
    {
    }
}
