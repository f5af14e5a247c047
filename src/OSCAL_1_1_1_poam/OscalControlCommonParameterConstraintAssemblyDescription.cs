namespace OSCAL_1_1_1_poam {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Constraint Description
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("OscalControlCommonParameterConstraintAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Constraint Description</b> : "+
        "A textual summary of the constraint to be applied.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OscalControlCommonParameterConstraintAssemblyDescription : MarkupMultilineDatatype {
    }
}
