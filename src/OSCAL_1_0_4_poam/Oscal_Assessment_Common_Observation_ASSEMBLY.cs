namespace OSCAL_1_0_4_poam {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-observation-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Observation")]
    public class Oscal_Assessment_Common_Observation_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _method;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _type;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_ASSEMBLY> _origin;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Subject_Reference_ASSEMBLY> _subject;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_Evidence> _relevant_Evidence;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Assessment_Common_Observation_ASSEMBLYTitle Title {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Assessment_Common_Observation_ASSEMBLYDescription Description {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        public Oscal_Assessment_Common_Observation_ASSEMBLY() {
            _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _method = new System.Collections.ObjectModel.Collection<string>();
            _type = new System.Collections.ObjectModel.Collection<string>();
            _origin = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_ASSEMBLY>();
            _subject = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Subject_Reference_ASSEMBLY>();
            _relevant_Evidence = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_Evidence>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("method")]
        public System.Collections.ObjectModel.Collection<string> Method {
            get {
                return this._method;
            }
            private set {
                this._method = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("type")]
        public System.Collections.ObjectModel.Collection<string> Type {
            get {
                return this._type;
            }
            private set {
                this._type = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return (this.Type.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("origin")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_ASSEMBLY> Origin {
            get {
                return this._origin;
            }
            private set {
                this._origin = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OriginSpecified {
            get {
                return (this.Origin.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subject")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Subject_Reference_ASSEMBLY> Subject {
            get {
                return this._subject;
            }
            private set {
                this._subject = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectSpecified {
            get {
                return (this.Subject.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("relevant-evidence")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_Evidence> Relevant_Evidence {
            get {
                return this._relevant_Evidence;
            }
            private set {
                this._relevant_Evidence = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Relevant_EvidenceSpecified {
            get {
                return (this.Relevant_Evidence.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("collected", DataType="dateTime")]
        public System.DateTime Collected {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("expires", DataType="dateTime")]
        public System.DateTime Expires {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpiresSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [Description("Remarks")]
        public Oscal_Assessment_Common_Observation_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [Description("Observation Universally Unique Identifier")]
        public string Uuid {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Observation_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Observation Title")]
    public class Oscal_Assessment_Common_Observation_ASSEMBLYTitle : MarkupLineType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Observation_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Observation Description")]
    public class Oscal_Assessment_Common_Observation_ASSEMBLYDescription : MarkupMultilineType {
    }
}
