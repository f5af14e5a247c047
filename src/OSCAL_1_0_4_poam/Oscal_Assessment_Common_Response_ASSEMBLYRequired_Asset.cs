namespace OSCAL_1_0_4_poam {
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using System;
    
    
    /// <summary>
    /// Required Asset
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Response_ASSEMBLYRequired_Asset", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Description("Required Asset")]
    [System.SerializableAttribute()]
    public class Oscal_Assessment_Common_Response_ASSEMBLYRequired_Asset {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Subject_Reference_ASSEMBLY> _subject;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlElementAttribute("subject")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Subject_Reference_ASSEMBLY> Subject {
            get {
                return _subject;
            }
            private set {
                _subject = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectSpecified {
            get {
                return (this.Subject.Count != 0);
            }
        }

        public Oscal_Assessment_Common_Response_ASSEMBLYRequired_Asset() {
            _subject = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Subject_Reference_ASSEMBLY>();
            _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }
        
        /// <summary>
        /// An optional title for the asset required to mitigate identified risks in this system.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Assessment_Common_Response_ASSEMBLYRequired_AssetTitle Title {
            get;
            set;
        }
        
        /// <summary>
        /// An description for the asset required to mitigate identified risks in this system.
        /// </summary>
        [Required()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Assessment_Common_Response_ASSEMBLYRequired_AssetDescription Description {
            get;
            set;
        }
        
        /// <summary>
        /// Properties that may be used to store additional metadata properties about the asset required to mitigate identified risks in this system.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return _prop;
            }
            private set {
                _prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        /// <summary>
        /// A link related to the asset required to mitigate one or more identified risks in this system (e.g., when a vendor product does not provide patches to fix a vulnerability).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return _link;
            }
            private set {
                _link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
        
        /// <summary>
        /// Additional commentary about the asset required to mitigate identified risks in this system.
        /// </summary>
        [Description("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Assessment_Common_Response_ASSEMBLYRequired_AssetRemarks Remarks {
            get;
            set;
        }
        
        /// <summary>
        /// A unique identifier for the asset required to mitigate identified risks in this system.
        /// </summary>
        [Description("Required Universally Unique Identifier")]
        [Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid {
            get;
            set;
        }
    }
}
