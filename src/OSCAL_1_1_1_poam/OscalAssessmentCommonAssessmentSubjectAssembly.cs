namespace OSCAL_1_1_1_poam {
    
    
    /// <summary>
    ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Subject of Assessment</b> : Identifies system elements being assessed, such as components, inventory items, and locations. In the assessment plan, this identifies a planned assessment subject. In the assessment results this is an actual assessment subject, and reflects any changes from the plan. exactly what will be the focus of this assessment. Any subjects not identified in this way are out-of-scope.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-assessment-subject-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Subject of Assessment</b> : Identifi" +
        "es system elements being assessed, such as components, inventory items, and locati" +
        "ons. In the assessment plan, this identifies a planned assessment subject. In the " +
        "assessment results this is an actual assessment subject, and reflects any changes" +
        " from the plan. exactly what will be the focus of this assessment. Any subjects n" +
        "ot identified in this way are out-of-scope.")]
    public class OscalAssessmentCommonAssessmentSubjectAssembly {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectSubjectByIdAssembly> _includeSubject;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectSubjectByIdAssembly> _excludeSubject;
        
        /// <summary>
        ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Include Subjects Description</b> : A human-readable description of the collection of subjects being included in this assessment.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonAssessmentSubjectAssemblyDescription Description { get; set; }
        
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
                return (this.Prop.Count != 0);
            }
        }
        
        public OscalAssessmentCommonAssessmentSubjectAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._includeSubject = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectSubjectByIdAssembly>();
            this._excludeSubject = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectSubjectByIdAssembly>();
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
                return (this.Link.Count != 0);
            }
        }
        
        /// <summary>
        ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Include All</b> : Include all controls from the imported catalog or profile resources.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("include-all")]
        public OscalControlCommonIncludeAllAssembly IncludeAll { get; set; }
        
        /// <summary>
        ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Select Assessment Subject</b> : Identifies a set of assessment subjects to include/exclude by UUID.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("include-subject")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectSubjectByIdAssembly> IncludeSubject {
            get {
                return this._includeSubject;
            }
            private set {
                this._includeSubject = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncludeSubjectSpecified {
            get {
                return (this.IncludeSubject.Count != 0);
            }
        }
        
        /// <summary>
        ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Select Assessment Subject</b> : Identifies a set of assessment subjects to include/exclude by UUID.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("exclude-subject")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectSubjectByIdAssembly> ExcludeSubject {
            get {
                return this._excludeSubject;
            }
            private set {
                this._excludeSubject = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExcludeSubjectSpecified {
            get {
                return (this.ExcludeSubject.Count != 0);
            }
        }
        
        /// <summary>
        ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the" +
            " containing object.")]
        public OscalAssessmentCommonAssessmentSubjectAssemblyRemarks Remarks { get; set; }
        
        /// <summary>
        ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Subject Type</b> : Indicates the type of assessment subject, such as a component, inventory, item, location, or party represented by this selection statement.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DataAnnotations.RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Subject Type</b> : Indicates the t" +
            "ype of assessment subject, such as a component, inventory, item, location, or pa" +
            "rty represented by this selection statement.")]
        public string Type { get; set; }
    }
}
