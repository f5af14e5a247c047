namespace OSCAL_1_1_1_poam {
    /// <remarks/>
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Part Title</b> : A name given to the part, which may be used by a tool for display and navigation.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonAssessmentPartAssemblyTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class OscalAssessmentCommonAssessmentPartAssemblyTitle : MarkupLineDatatype {
    }
}
