namespace OSCAL_1_1_1_poam {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Parameter Usage Description
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("OscalControlCommonParameterAssemblyUsage", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Parameter Usage Description</b> : "+
        "Describes the purpose and use of a parameter.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OscalControlCommonParameterAssemblyUsage : MarkupMultilineDatatype {
    }
}
