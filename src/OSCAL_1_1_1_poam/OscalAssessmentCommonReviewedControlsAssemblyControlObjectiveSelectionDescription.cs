namespace OSCAL_1_1_1_poam
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelectionDescriptio" +
        "n", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Control Objectives Description</b> : A" +
        " human-readable description of this collection of control objectives.")]
    public class OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelectionDescription : MarkupMultilineDatatype
    {
    }
}
