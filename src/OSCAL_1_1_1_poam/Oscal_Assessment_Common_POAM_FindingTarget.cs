namespace OSCAL_1_1_1_poam
{
    /// <summary>
    /// Captures an assessor's conclusions regarding the degree to which an objective is satisfied.
    ///          
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Objective Status</b> : Captures an assessor" +
        "\'s conclusions regarding the degree to which an objective is satisfied.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-finding-target-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonFindingTargetAssembly
    {

        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;

        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;

        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalAssessmentCommonFindingTargetAssemblyTitle Title { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonFindingTargetAssemblyDescription Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return this.Prop.Count != 0;
            }
        }

        public OscalAssessmentCommonFindingTargetAssembly()
        {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }

        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return this.Link.Count != 0;
            }
        }

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("status")]
        public OscalAssessmentCommonFindingTargetAssemblyStatus Status { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("implementation-status")]
        public OscalImplementationCommonImplementationStatusAssembly ImplementationStatus { get; set; }

        /// <summary>
        /// Additional commentary about the containing object.
        ///          
        /// </summary>
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the c" +
            "ontaining object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonFindingTargetAssemblyRemarks Remarks { get; set; }

        /// <summary>
        /// Identifies the type of the target.
        ///          
        /// </summary>
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Finding Target Type</b> : Identifies the type of " +
            "the target.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public string Type { get; set; }

        /// <summary>
        /// A machine-oriented identifier reference for a specific target qualified by the type.
        ///          
        /// </summary>
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Finding Target Identifier Reference</b> : A machin" +
            "e-oriented identifier reference for a specific target qualified by the type.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("target-id")]
        public string TargetId { get; set; }
    }

    /// <summary>
    /// The title for this objective status.
    ///          
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Objective Status Title</b> : The title fo" +
        "r this objective status.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingTargetAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonFindingTargetAssemblyTitle : MarkupLineDatatype
    {
    }

    /// <summary>
    /// A human-readable description of the assessor's conclusions regarding the degree to which an objective is satisfied.
    ///          
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Objective Status Description</b> : A huma" +
        "n-readable description of the assessor\'s conclusions regarding the degree to whi" +
        "ch an objective is satisfied.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingTargetAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonFindingTargetAssemblyDescription : MarkupMultilineDatatype
    {
    }

    /// <summary>
    /// A determination of if the objective is satisfied or not within a given system.
    ///          
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Objective Status</b> : A determination o" +
        "f if the objective is satisfied or not within a given system.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingTargetAssemblyStatus", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonFindingTargetAssemblyStatus
    {

        /// <summary>
        /// Additional commentary about the containing object.
        ///          
        /// </summary>
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the c" +
            "ontaining object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonFindingTargetAssemblyStatusRemarks Remarks { get; set; }

        /// <summary>
        /// An indication as to whether the objective is satisfied or not.
        ///          
        /// </summary>
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Objective Status State</b> : An indication as to w" +
            "hether the objective is satisfied or not.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public string State { get; set; }

        /// <summary>
        /// The reason the objective was given it&apos;s status.
        ///          
        /// </summary>
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Objective Status Reason</b> : The reason the objec" +
            "tive was given it\'s status.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.Xml.Serialization.XmlAttributeAttribute("reason")]
        public string Reason { get; set; }
    }
}
