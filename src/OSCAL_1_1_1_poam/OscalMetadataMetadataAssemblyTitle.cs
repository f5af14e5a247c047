namespace OSCAL_1_1_1_poam {
    
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Document Title</b> : A name given to the document, which may be used by a tool for display and navigation.
    /// </summary>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Document Title</b> : A name given to the document, which may be used by a tool for display and navigation.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class OscalMetadataMetadataAssemblyTitle : MarkupLineDatatype {
    }
}
