namespace OSCAL_1_1_1_poam {
    
    
    /// <summary>
    ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Reference</b> : Identifies an individual task for which the containing object is a consequence of.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-related-task-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Reference</b> : Identifies an " +
        "individual task for which the containing object is a consequence of.")]
    public class OscalAssessmentCommonRelatedTaskAssembly {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> _responsibleParty;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly> _subject;
        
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
        
        public OscalAssessmentCommonRelatedTaskAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._responsibleParty = new System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly>();
            this._subject = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly>();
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
        
        [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> ResponsibleParty {
            get {
                return this._responsibleParty;
            }
            private set {
                this._responsibleParty = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponsiblePartySpecified {
            get {
                return (this.ResponsibleParty.Count != 0);
            }
        }
        
        /// <summary>
        ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Subject of Assessment</b> : Identifies system elements being assessed, such as components, inventory items, and locations. In the assessment plan, this identifies a planned assessment subject. In the assessment results this is an actual assessment subject, and reflects any changes from the plan. exactly what will be the focus of this assessment. Any subjects not identified in this way are out-of-scope.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("subject")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly> Subject {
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
                return (this.Subject.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("identified-subject")]
        public OscalAssessmentCommonRelatedTaskAssemblyIdentifiedSubject IdentifiedSubject { get; set; }
        
        /// <summary>
        ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the" +
            " containing object.")]
        public OscalAssessmentCommonRelatedTaskAssemblyRemarks Remarks { get; set; }
        
        /// <summary>
        ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Universally Unique Identifier Reference</b> : A machine-oriented identifier reference to a unique task.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("task-uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{1" +
            "2}")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Universally Unique Identifier" +
            " Reference</b> : A machine-oriented identifier reference to a unique task.")]
        public string TaskUuid { get; set; }
    }
}
