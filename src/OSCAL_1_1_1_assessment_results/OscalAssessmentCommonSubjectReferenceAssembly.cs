namespace OSCAL_1_1_1_assessment_results {
    /// <summary>
    /// A human-oriented reference to a resource (typically an OSCAL component, user, or location).
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Identifies the Subject</b> : A human-oriented ident" +
        "ifier reference to a resource. Use type to indicate whether the identified resou" +
        "rce is a component, inventory item, location, user, or something else.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-subject-reference-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OscalAssessmentCommonSubjectReferenceAssembly {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalAssessmentCommonSubjectReferenceAssemblyTitle Title {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set
            {
                this._prop = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return this.Prop.Count != 0;
            }
        }
        
        /// <remarks/>
        public OscalAssessmentCommonSubjectReferenceAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set
            {
                this._link = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return this.Link.Count != 0;
            }
        }
        

        /// <summary>
        /// Additional information regarding the containing object.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the con" +
            "taining object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonSubjectReferenceAssemblyRemarks Remarks {
            get;
            set;
        }

        /// <summary>
        /// A machine-oriented identifier reference to a component, inventory-item, location, party, user, or resource using it's UUID.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Subject Universally Unique Identifier Reference<" +
            "/b> : A machine-oriented identifier reference to a component, inventory-item, l" +
            "ocation, party, user, or resource using it\'s UUID.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9" +
            "A-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("subject-uuid")]
        public string SubjectUuid {
            get;
            set;
        }

        /// <summary>
        /// Used to indicate the type of object pointed to by the uuid-ref within a subject.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Subject Universally Unique Identifier Reference " +
            "Type</b> : Used to indicate the type of object pointed to by the uuid-ref withi" +
            "n a subject.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public string Type {
            get;
            set;
        }
    }
}
