namespace OSCAL_1_0_0_complete_schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Required Asset")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Response_ASSEMBLYRequired_Asset", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class Oscal_Assessment_Common_Response_ASSEMBLYRequired_Asset {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Subject_Reference_ASSEMBLY> _subject;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [System.Xml.Serialization.XmlElementAttribute("subject")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Subject_Reference_ASSEMBLY> Subject {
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

        public Oscal_Assessment_Common_Response_ASSEMBLYRequired_Asset() {
            this._subject = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Subject_Reference_ASSEMBLY>();
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }
		
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Assessment_Common_Response_ASSEMBLYRequired_AssetTitle Title {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("description")]
        [System.ComponentModel.DataAnnotations.Required()]
        public Oscal_Assessment_Common_Response_ASSEMBLYRequired_AssetDescription Description {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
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
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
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
        
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Assessment_Common_Response_ASSEMBLYRequired_AssetRemarks Remarks {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DescriptionAttribute("Required Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0" +
            "-9A-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Uuid {
            get;
            set;
        }
    }
}
