namespace OSCAL_1_1_1_poam
{
    /// <summary>
    /// Describes an individual finding.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Finding</b> : Describes an individual finding.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-finding-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonFindingAssembly
    {

        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;

        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;

        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonOriginAssembly> _origin;

        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonFindingAssemblyRelatedObservation> _relatedObservation;

        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonFindingAssemblyAssociatedRisk> _associatedRisk;

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalAssessmentCommonFindingAssemblyTitle Title { get; set; }

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonFindingAssemblyDescription Description { get; set; }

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

        public OscalAssessmentCommonFindingAssembly()
        {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._origin = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonOriginAssembly>();
            this._relatedObservation = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonFindingAssemblyRelatedObservation>();
            this._associatedRisk = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonFindingAssemblyAssociatedRisk>();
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

        [System.Xml.Serialization.XmlElementAttribute("origin")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonOriginAssembly> Origin {
            get {
                return this._origin;
            }
            private set {
                this._origin = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OriginSpecified {
            get {
                return this.Origin.Count != 0;
            }
        }

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("target")]
        public OscalAssessmentCommonFindingTargetAssembly Target { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-" +
            "[0-9A-Fa-f]{12}")]
        [System.Xml.Serialization.XmlElementAttribute("implementation-statement-uuid")]
        public string ImplementationStatementUuid { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("related-observation")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonFindingAssemblyRelatedObservation> RelatedObservation {
            get {
                return this._relatedObservation;
            }
            private set {
                this._relatedObservation = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelatedObservationSpecified {
            get {
                return this.RelatedObservation.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("associated-risk")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonFindingAssemblyAssociatedRisk> AssociatedRisk {
            get {
                return this._associatedRisk;
            }
            private set {
                this._associatedRisk = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AssociatedRiskSpecified {
            get {
                return this.AssociatedRisk.Count != 0;
            }
        }

        /// <summary>
        /// Additional commentary about the containing object.
        ///          
        /// </summary>
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the c" +
            "ontaining object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonFindingAssemblyRemarks Remarks { get; set; }

        /// <summary>
        /// A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this finding in this or other OSCAL instances. The locally defined UUID of the finding can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
        ///          
        /// </summary>
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Finding Universally Unique Identifier</b> : A mach" +
            "ine-oriented, globally unique identifier with cross-instance scope that can be used to reference t" +
            "his finding in this or other OSCAL instances. The locally defined UUID of the finding can be used t" +
            "o reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID shou" +
            "ld be assigned per-subject, which means it should be consistently used to identify the same subject" +
            " across revisions of the document.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-" +
            "[0-9A-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid { get; set; }
    }

    /// <summary>
    /// The title for this finding.
    ///          
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Finding Title</b> : The title for this findin" +
        "g.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonFindingAssemblyTitle : MarkupLineDatatype
    {
    }

    /// <summary>
    /// A human-readable description of this finding.
    ///          
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Finding Description</b> : A human-readabl" +
        "e description of this finding.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonFindingAssemblyDescription : MarkupMultilineDatatype
    {
    }
}
