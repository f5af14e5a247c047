namespace OSCAL_1_1_1_assessment_results {
    /// <summary>
    /// Links this observation to relevant evidence.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Relevant Evidence</b> : Links this observation to re" +
        "levant evidence.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonObservationAssemblyRelevantEvidence", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OscalAssessmentCommonObservationAssemblyRelevantEvidence {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonObservationAssemblyRelevantEvidenceDescription Description {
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
        public OscalAssessmentCommonObservationAssemblyRelevantEvidence() {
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
        public OscalAssessmentCommonObservationAssemblyRelevantEvidenceRemarks Remarks {
            get;
            set;
        }

        /// <summary>
        /// A resolvable URL reference to the relevant evidence.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Relevant Evidence Reference</b> : A resolvable " +
            "URL reference to relevant evidence.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        public string Href {
            get;
            set;
        }
    }
}
