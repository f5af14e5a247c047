namespace OSCAL_1_1_1_poam {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Part Title
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("OscalControlCommonPartAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part Title</b> : "+
        "An optional name given to the part, which may be used by a tool fo" +
        "r display and navigation.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OscalControlCommonPartAssemblyTitle : MarkupLineDatatype {
    }
}
