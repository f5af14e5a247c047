namespace OSCAL_1_1_1_assessment_results
{
    /// <remarks>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">User Title</b> : A name given to the user, which may be used by a tool for display and navigation.
    /// </remarks>
    [System.Xml.Serialization.XmlType("OscalImplementationCommonSystemUserAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">User Title</b> : A name given to the user, which may be used by a tool for display and navigation.")]
    public class OscalImplementationCommonSystemUserAssemblyTitle : MarkupLineDatatype
    {
    }
}
