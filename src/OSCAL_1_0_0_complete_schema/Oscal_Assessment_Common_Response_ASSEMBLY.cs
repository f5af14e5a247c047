namespace OSCAL_1_0_0_complete_schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Risk Response")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-response-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class Oscal_Assessment_Common_Response_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_ASSEMBLY> _origin;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Response_ASSEMBLYRequired_Asset> _required_Asset;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLY> _task;

        [System.Xml.Serialization.XmlElementAttribute("title")]
        [System.ComponentModel.DataAnnotations.Required()]
        public Oscal_Assessment_Common_Response_ASSEMBLYTitle Title {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("description")]
        [System.ComponentModel.DataAnnotations.Required()]
        public Oscal_Assessment_Common_Response_ASSEMBLYDescription Description {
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

        public Oscal_Assessment_Common_Response_ASSEMBLY() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._origin = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_ASSEMBLY>();
            this._required_Asset = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Response_ASSEMBLYRequired_Asset>();
            this._task = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLY>();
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
        
        [System.Xml.Serialization.XmlElementAttribute("origin")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_ASSEMBLY> Origin {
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
                return (this.Origin.Count != 0);
            }
        }
        
		[System.Xml.Serialization.XmlElementAttribute("required-asset")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Response_ASSEMBLYRequired_Asset> Required_Asset {
            get {
                return this._required_Asset;
            }
            private set {
                this._required_Asset = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Required_AssetSpecified {
            get {
                return (this.Required_Asset.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("task")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLY> Task {
            get {
                return this._task;
            }
            private set {
                this._task = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaskSpecified {
            get {
                return (this.Task.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Assessment_Common_Response_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DescriptionAttribute("Remediation Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0" +
            "-9A-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Uuid {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("lifecycle")]
        [System.ComponentModel.DescriptionAttribute("Remediation Intent")]
        [System.ComponentModel.DataAnnotations.RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Lifecycle {
            get;
            set;
        }
    }
}
