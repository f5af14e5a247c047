namespace OSCAL_1_0_0_complete_schema {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DescriptionAttribute("Component")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-system-component-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Implementation_Common_System_Component_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Protocol_ASSEMBLY> _protocol;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        [System.ComponentModel.DataAnnotations.Required()]
        public Oscal_Implementation_Common_System_Component_ASSEMBLYTitle Title {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        [System.ComponentModel.DataAnnotations.Required()]
        public Oscal_Implementation_Common_System_Component_ASSEMBLYDescription Description {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("purpose")]
        public Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose Purpose {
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
                return Prop.Count != 0;
            }
        }
        
        /// <remarks/>
        public Oscal_Implementation_Common_System_Component_ASSEMBLY() {
            this._prop = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._responsible_Role = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
            this._protocol = new global::System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Protocol_ASSEMBLY>();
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
                return Link.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("status")]
        [System.ComponentModel.DataAnnotations.Required()]
        public Oscal_Implementation_Common_System_Component_ASSEMBLYStatus Status {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role {
            get {
                return this._responsible_Role;
            }
            private set {
                this._responsible_Role = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_RoleSpecified {
            get {
                return Responsible_Role.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("protocol")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Protocol_ASSEMBLY> Protocol {
            get {
                return this._protocol;
            }
            private set {
                this._protocol = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProtocolSpecified {
            get {
                return Protocol.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Implementation_Common_System_Component_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f" +
            "]{12}")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DescriptionAttribute("Component Identifier")]
        public string Uuid {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DescriptionAttribute("Component Type")]
        public string Type {
            get;
            set;
        }
    }
}
