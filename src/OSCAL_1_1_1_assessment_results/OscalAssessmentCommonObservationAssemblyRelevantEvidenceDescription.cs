namespace OSCAL_1_1_1_assessment_results {
    /// <summary>
    /// A human-readable description of this evidence.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Relevant Evidence Description</b> : A human-read" +
        "able description of this evidence.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonObservationAssemblyRelevantEvidenceDescription", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OscalAssessmentCommonObservationAssemblyRelevantEvidenceDescription : MarkupMultilineDatatype {
    }
}
