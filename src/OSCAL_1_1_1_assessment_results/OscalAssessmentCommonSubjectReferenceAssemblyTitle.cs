namespace OSCAL_1_1_1_assessment_results {
    /// <summary>
    /// A name given to the subject, for display purposes.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Subject Reference Title</b> : The title or name fo" +
        "r the referenced subject.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonSubjectReferenceAssemblyTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OscalAssessmentCommonSubjectReferenceAssemblyTitle : MarkupLineDatatype {
    }
}
