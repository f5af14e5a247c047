namespace OSCAL_1_1_1_poam
{
    /// <summary>
    /// Relates the finding to a set of referenced observations that were used to determine the finding.
    ///          
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Related Observation</b> : Relates the find" +
        "ing to a set of referenced observations that were used to determine the finding.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonRiskAssemblyRelatedObservation", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonRiskAssemblyRelatedObservation
    {

        /// <summary>
        /// A machine-oriented identifier reference to an observation defined in the list of observations.
        ///          
        /// </summary>
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Observation Universally Unique Identifier Referenc" +
            "e</b> : A machine-oriented identifier reference to an observation defined in the list of observations.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-" +
            "[0-9A-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("observation-uuid")]
        public string ObservationUuid { get; set; }
    }
}
