namespace OSCAL_1_1_1_poam {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Parameter Label
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("OscalControlCommonParameterAssemblyLabel", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Parameter Label</b> : "+
        "A short, placeholder name for the parameter, which can be used as" +
        " a substitute for a value if no value is assigned.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OscalControlCommonParameterAssemblyLabel : MarkupLineDatatype {
    }
}
