namespace OSCAL_1_1_1_poam {
    
    
    /// <summary>
    ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Observation Description</b> : A human-readable description of this assessment observation.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonObservationAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Observation Description</b> : A human" +
        "-readable description of this assessment observation.")]
    public class OscalAssessmentCommonObservationAssemblyDescription : MarkupMultilineDatatype {
    }
}
