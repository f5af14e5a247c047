namespace OSCAL_1_1_1_poam
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-select-objective-by-id-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Select Objective</b> : Used to select a" +
        " control objective for inclusion/exclusion based on the control objective's i" +
        "dentifier.")]
    public class OscalAssessmentCommonSelectObjectiveByIdAssembly
    {
        /// <summary>
        /// Gets or sets the value of the <c>objective-id</c> attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("objective-id")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Objective ID</b> : Points to an asse" +
            "ssment objective.")]
        public string ObjectiveId { get; set; }
    }
}
