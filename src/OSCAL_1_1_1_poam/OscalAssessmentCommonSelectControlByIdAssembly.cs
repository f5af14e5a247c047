namespace OSCAL_1_1_1_poam
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-select-control-by-id-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Select Control</b> : Used to select a control" +
        " for inclusion/exclusion based on one or more control identifiers. A set of state" +
        "ment identifiers can be used to target the inclusion/exclusion to only specific " +
        "control statements providing more granularity over the specific statements that " +
        "are within the asessment scope.")]
    public class OscalAssessmentCommonSelectControlByIdAssembly
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _statementId;

        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.Xml.Serialization.XmlElementAttribute("statement-id")]
        public System.Collections.ObjectModel.Collection<string> StatementId
        {
            get
            {
                return this._statementId;
            }
            private set
            {
                this._statementId = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatementIdSpecified
        {
            get
            {
                return this.StatementId.Count != 0;
            }
        }

        /// <remarks>
        /// Initializes a new instance of the <see cref="OscalAssessmentCommonSelectControlByIdAssembly"/> class.
        /// </remarks>
        public OscalAssessmentCommonSelectControlByIdAssembly()
        {
            this._statementId = new System.Collections.ObjectModel.Collection<string>();
        }

        /// <summary>
        /// Gets or sets the value of the <c>control-id</c> attribute.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Control Identifier Reference</b> : A re" +
            "ference to a control with a corresponding id value. When referencing an external" +
            "ly defined control, the Control Identifier Reference must be used in the context" +
            " of the external / imported OSCAL instance (e.g., uri-reference).")]
        [System.Xml.Serialization.XmlAttributeAttribute("control-id")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string ControlId { get; set; }
    }
}
