namespace OSCAL_1_1_1_poam {
    /// <remarks/>
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Objective Description</b> : A human-readable description of this control objective.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonLocalObjectiveAssemblyDescription", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class OscalAssessmentCommonLocalObjectiveAssemblyDescription : MarkupMultilineDatatype {
    }
}
