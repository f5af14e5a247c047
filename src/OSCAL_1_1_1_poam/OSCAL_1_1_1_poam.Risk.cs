namespace OSCAL_1_1_1_poam
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonRiskAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Risk Title</b> : The title for this risk.")]
    public class OscalAssessmentCommonRiskAssemblyTitle : MarkupLineDatatype {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonRiskAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Risk Description</b> : A human-readable summary of the identified risk, to include a statement of how the risk impacts the system.")]
    public class OscalAssessmentCommonRiskAssemblyDescription : MarkupMultilineDatatype {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonRiskAssemblyStatement", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Risk Statement</b> : An summary of impact for how the risk affects the system.")]
    public class OscalAssessmentCommonRiskAssemblyStatement : MarkupMultilineDatatype {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-risk-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Identified Risk</b> : An identified risk.")]
    public class OscalAssessmentCommonRiskAssembly {
        
        private string uuidField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonOriginAssembly> _origin;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonThreatIdField> _threatId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonCharacterizationAssembly> _characterization;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonRiskAssemblyMitigatingFactor> _mitigatingFactor;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonResponseAssembly> _response;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonRiskAssemblyRiskLogEntry> _riskLog;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonRiskAssemblyRelatedObservation> _relatedObservation;

        [System.Xml.Serialization.XmlElementAttribute("title")]
        [Required()]
        public OscalAssessmentCommonRiskAssemblyTitle Title { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("description")]
        [Required()]
        public OscalAssessmentCommonRiskAssemblyDescription Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("statement")]
        [Required()]
        public OscalAssessmentCommonRiskAssemblyStatement Statement { get; set; }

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

        public OscalAssessmentCommonRiskAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._origin = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonOriginAssembly>();
            this._threatId = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonThreatIdField>();
            this._characterization = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonCharacterizationAssembly>();
            this._mitigatingFactor = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonRiskAssemblyMitigatingFactor>();
            this._response = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonResponseAssembly>();
            this._riskLog = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonRiskAssemblyRiskLogEntry>();
            this._relatedObservation = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonRiskAssemblyRelatedObservation>();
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

        [System.Xml.Serialization.XmlElementAttribute("status")]
        [RegularExpression(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [Required()]
        public string Status { get; set; }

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

        [System.Xml.Serialization.XmlElementAttribute("threat-id")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonThreatIdField> ThreatId {
            get {
                return this._threatId;
            }
            private set {
                this._threatId = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThreatIdSpecified {
            get {
                return this.ThreatId.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("characterization")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonCharacterizationAssembly> Characterization {
            get {
                return this._characterization;
            }
            private set {
                this._characterization = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CharacterizationSpecified {
            get {
                return this.Characterization.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("mitigating-factor")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonRiskAssemblyMitigatingFactor> MitigatingFactor {
            get {
                return this._mitigatingFactor;
            }
            private set {
                this._mitigatingFactor = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MitigatingFactorSpecified {
            get {
                return this.MitigatingFactor.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("deadline", DataType="dateTime")]
        [RegularExpression(@"(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        public System.DateTime Deadline { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeadlineSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("response")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonResponseAssembly> Response {
            get {
                return this._response;
            }
            private set {
                this._response = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponseSpecified {
            get {
                return this.Response.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("risk-log")]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonRiskAssemblyRiskLogEntry> RiskLog {
            get {
                return this._riskLog;
            }
            private set {
                this._riskLog = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RiskLogSpecified {
            get {
                return this.RiskLog.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("related-observation")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonRiskAssemblyRelatedObservation> RelatedObservation {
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

        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [RegularExpression(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required()]
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Risk Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this risk elsewhere in this or other OSCAL instances. The locally defined UUID of the risk can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        public string Uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
}
