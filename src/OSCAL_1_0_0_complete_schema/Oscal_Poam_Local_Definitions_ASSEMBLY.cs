using System.Xml.Serialization;

namespace OSCAL_1_0_0_complete_schema
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Diagnostics;

    /// <summary>
    /// Local Definitions
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-poam-local-definitions-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.Description("Local Definitions")]
    public class Oscal_Poam_Local_Definitions_ASSEMBLY
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY> _component;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY> _inventory_Item;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("component")]
        public Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY> Component {
            get {
                return this._component;
            }
            private set {
                this._component = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComponentSpecified {
            get {
                return this.Component.Count != 0;
            }
        }
        
        public Oscal_Poam_Local_Definitions_ASSEMBLY() {
            this._component = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY>();
            this._inventory_Item = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("inventory-item")]
        public Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY> Inventory_Item {
            get {
                return this._inventory_Item;
            }
            private set {
                this._inventory_Item = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Inventory_ItemSpecified {
            get {
                return this.Inventory_Item.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [Description("Remarks")]
        public Oscal_Poam_Local_Definitions_ASSEMBLYRemarks Remarks { get; set; }
    }
}
