namespace OSCAL_1_1_1_assessment_results {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///The Inventory Item Assembly defines a managed inventory item (asset).
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-inventory-item-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Inventory Item</b> : A single managed inventory item wi" +
        "thin the system.")]
    public class OscalImplementationCommonInventoryItemAssembly : object {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> _responsibleParty;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalImplementationCommonInventoryItemAssemblyImplementedComponent> _implementedComponent;
        
        /// <summary>
        ///Gets or sets the inventory-item-description element.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public OscalImplementationCommonInventoryItemAssemblyDescription Description {
            get;
            set;
        }

        /// <summary>
        ///Gets or sets the inventory-item-property element.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }

        /// <summary>
        ///Gets or sets a value indicating whether the single Prop property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }

        /// <summary>
        ///Initializes a new instance of the OscalImplementationCommonInventoryItemAssembly class.
        ///</summary>
        public OscalImplementationCommonInventoryItemAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._responsibleParty = new System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly>();
            this._implementedComponent = new System.Collections.ObjectModel.Collection<OscalImplementationCommonInventoryItemAssemblyImplementedComponent>();
        }

        /// <summary>
        ///Gets or sets the inventory-items-link element.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }

        /// <summary>
        ///Gets or sets a value indicating whether the single Link property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }

        /// <summary>
        ///Gets or sets the inventory-items-responsible-party element.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> ResponsibleParty {
            get {
                return this._responsibleParty;
            }
            private set {
                this._responsibleParty = value;
            }
        }

        /// <summary>
        ///Gets or sets a value indicating whether the single ResponsibleParty property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ResponsiblePartySpecified {
            get {
                return (this.ResponsibleParty.Count != 0);
            }
        }

        /// <summary>
        ///Gets or sets the implemented-component element.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("implemented-component")]
        public System.Collections.ObjectModel.Collection<OscalImplementationCommonInventoryItemAssemblyImplementedComponent> ImplementedComponent {
            get {
                return this._implementedComponent;
            }
            private set {
                this._implementedComponent = value;
            }
        }

        /// <summary>
        ///Gets or sets a value indicating whether the single ImplementedComponent property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ImplementedComponentSpecified {
            get {
                return (this.ImplementedComponent.Count != 0);
            }
        }

        /// <summary>
        ///Gets or sets the inventory-item-remarks element.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the cont" +
            "aining object.")]
        public OscalImplementationCommonInventoryItemAssemblyRemarks Remarks {
            get;
            set;
        }

        /// <summary>
        ///Gets or sets the inventory-item-uuid attribute.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-" +
            "9A-Fa-f]{12}")]
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Inventory Item Universally Unique Identifier</b> : " +
            "A machine-oriented, globally unique identifier with cross-instance scope that can be u" +
            "sed to reference this inventory item elsewhere in this or other OSCAL instances." +
            " The locally defined UUID of the inventory item can be used to reference the da" +
            "ta item locally or globally (e.g., in an imported OSCAL instance). This UUID sh" +
            "ould be assigned per-subject, which means it should be consistently used to ide" +
            "ntify the same subject across revisions of the document.")]
        public string Uuid {
            get;
            set;
        }
    }
}
