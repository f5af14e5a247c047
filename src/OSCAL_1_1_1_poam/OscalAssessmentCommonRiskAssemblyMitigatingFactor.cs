namespace OSCAL_1_1_1_poam {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    
    
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Mitigating Factor</b> : Describes an existing mitigating factor that may affect the overall determination of the risk, with an optional link to an implementation statement in the SSP.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonRiskAssemblyMitigatingFactor", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public partial class OscalAssessmentCommonRiskAssemblyMitigatingFactor {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonSubjectReferenceAssembly> _subject;
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonRiskAssemblyMitigatingFactorDescription Description {
            get;
            set;
        }
        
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
        
        public OscalAssessmentCommonRiskAssemblyMitigatingFactor() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._subject = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonSubjectReferenceAssembly>();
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
        
        [System.Xml.Serialization.XmlElementAttribute("subject")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonSubjectReferenceAssembly> Subject {
            get {
                return this._subject;
            }
            private set {
                this._subject = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectSpecified {
            get {
                return this.Subject.Count != 0;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Mitigating Factor Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this mitigating factor elsewhere in this or other OSCAL instances. The locally defined UUID of the mitigating factor can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-" +
            "Fa-f]{12}")]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Implementation UUID</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this implementation statement elsewhere in this or other OSCAL instancess. The locally defined UUID of the implementation statement can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-" +
            "Fa-f]{12}")]
        [System.Xml.Serialization.XmlAttributeAttribute("implementation-uuid")]
        public string ImplementationUuid {
            get;
            set;
        }
    }
    
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Mitigating Factor Description</b> : A human-readable description of this mitigating factor.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonRiskAssemblyMitigatingFactorDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class OscalAssessmentCommonRiskAssemblyMitigatingFactorDescription : MarkupMultilineDatatype {
    }
}
