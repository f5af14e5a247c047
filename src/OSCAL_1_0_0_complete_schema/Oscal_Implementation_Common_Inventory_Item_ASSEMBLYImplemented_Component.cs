namespace OSCAL_1_0_0_complete_schema {
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DescriptionAttribute("Implemented Component")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Implementation_Common_Inventory_Item_ASSEMBLYImplemented_Component {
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
                return this.Prop.Count != 0;
            }
        }
        
        public Oscal_Implementation_Common_Inventory_Item_ASSEMBLYImplemented_Component() {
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
                return this.Link.Count != 0;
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
                return this.Responsible_Party.Count != 0;
            }
        }
        
        [DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Implementation_Common_Inventory_Item_ASSEMBLYImplemented_ComponentRemarks Remarks {
            get;
            set;
        }
        
        [DescriptionAttribute("Component Universally Unique Identifier Reference")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0" +
            "-9A-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("component-uuid")]
        public string Component_Uuid {
            get;
            set;
        }
    }
}
