namespace OSCAL_1_0_0_complete_schema {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformUses_Component", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("Uses Component")]
    public class Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformUses_Component {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> _responsible_Party;
        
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
                return ((bool)(this.Prop.Count != 0));
            }
        }

        public Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformUses_Component() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._responsible_Party = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY>();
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
                return ((bool)(this.Link.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> Responsible_Party {
            get {
                return this._responsible_Party;
            }
            set {
                this._responsible_Party = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_PartySpecified {
            get {
                return ((bool)(this.Responsible_Party.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.Description("Remarks")]
        public Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformUses_ComponentRemarks Remarks {
            get; set;
        }

        [RegularExpression(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("component-uuid")]
        [Description("Component Universally Unique Identifier Reference")]
        public string Component_Uuid {
            get; set;
        }
    }
}
