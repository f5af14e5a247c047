namespace OSCAL_1_0_4_system_security_plan_v2 {
    
    /// <summary>
    /// The OSCAL implementation-common-protocol-ASSEMBLY model, tag-named &apos;protocol&apos;, group-named &apos;oscal-implementation-common-protocol&apos;.
    /// Each service may optionally contribute information about protocols and port ranges that are in use to make up the service. This assembly supports this aspect of a service definition by allowing for the association of protocol information and port ranges then being utilized.
    /// A service MAY have more than one protocol and port range pair assigned to it to characterize the service. Each protocol and port range pair would be specified in a different **protocol** entry should there be a need to capture all the internal port and protocol information for that service in place on the system.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-protocol-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Service Protocol Information")]
    public class Oscal_Implementation_Common_Protocol_ASSEMBLY {
        
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Implementation_Common_Protocol_ASSEMBLYTitle Title { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Port_Range_ASSEMBLY> _port_Range;

        [System.Xml.Serialization.XmlElementAttribute("port-range")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Port_Range_ASSEMBLY> Port_Range {
            get {
                return this._port_Range;
            }
            private set {
                this._port_Range = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Port_RangeSpecified {
            get {
                return Port_Range.Count != 0;
            }
        }

        public Oscal_Implementation_Common_Protocol_ASSEMBLY() {
            this._port_Range = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Port_Range_ASSEMBLY>();
        }
        
        /// <summary>
        /// Service Protocol Information Universally Unique Identifier
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DescriptionAttribute("Service Protocol Information Universally Unique Identifier")]
        public string Uuid { get; set; }
        
        /// <summary>
        /// Protocol Name
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DescriptionAttribute("Protocol Name")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Name { get; set; }
    }
    
    /// <summary>
    /// The OSCAL title-ASSEMBLY model, tag-named &apos;title&apos;, group-named &apos;oscal-implementation-common-protocol&apos;.
    /// Each protocol MUST have a title and MAY have remarks to further designate the nature of the protocol. 
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_Protocol_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Protocol Title")]
    public class Oscal_Implementation_Common_Protocol_ASSEMBLYTitle : MarkupLineType {
    }
    
    /// <summary>
    /// The OSCAL oscal-implementation-common-port-range-ASSEMBLY model, tag-named &apos;port-range&apos;, group-named &apos;oscal-implementation-common-protocol&apos;.
    /// If the protocol uses ports then this entry would define that specification. Each start port entry constitutes the first port in a port range where the last port in the range is designated by the end port. If port ranges are not in use then only the start port attribute will have a value. The start to end port range is the inclusive range where both start and end ports are included in the listing.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-port-range-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Port Range")]
    public class Oscal_Implementation_Common_Port_Range_ASSEMBLY {
        
        /// <summary>
        /// Start
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("start")]
        [System.ComponentModel.DescriptionAttribute("Start")]
        public string Start { get; set; }
        
        /// <summary>
        /// End
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("end")]
        [System.ComponentModel.DescriptionAttribute("End")]
        public string End { get; set; }
        
        /// <summary>
        /// Transport
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("transport")]
        [System.ComponentModel.DescriptionAttribute("Transport")]
        public string Transport { get; set; }
    }
    
    /// <summary>
    /// The OSCAL implementation-common-system-component-ASSEMBLYRemarks model, tag-named &apos;remarks&apos;, group-named &apos;oscal-implementation-common-system-component&apos;.
    /// Additional notes about the component. 
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_System_Component_ASSEMBLYRemarks", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Implementation_Common_System_Component_ASSEMBLYRemarks : IBlockElementGroup {
        
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return H1.Count != 0;
            }
        }

        public Oscal_Implementation_Common_System_Component_ASSEMBLYRemarks() {
            this._h1 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h2 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h3 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h4 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h5 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h6 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._p = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._ul = new System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new System.Collections.ObjectModel.Collection<ListType>();
            this._pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this._table = new System.Collections.ObjectModel.Collection<TableType>();
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return H2.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;

        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return H3.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;

        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return H4.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;

        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return H5.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;

        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return H6.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;

        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return P.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;

        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return Ul.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;

        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return Ol.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;

        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return Pre.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return Table.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
    }
    
    /// <summary>
    /// The OSCAL oscal-implementation-common-inventory-item-ASSEMBLY model, tag-named &apos;inventory-item&apos;, group-named &apos;oscal-implementation-common&apos;.
    /// An inventory item is a type of component that is considered to be inventory within this system.
    ///
    /// Inventory items enable the capture of implementation information by component that inherit common controls from another system.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-inventory-item-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Inventory Item")]
    public class Oscal_Implementation_Common_Inventory_Item_ASSEMBLY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlElementAttribute("description")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Implementation_Common_Inventory_Item_ASSEMBLYDescription Description { get; set; }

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
                return Prop.Count != 0;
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
                return Link.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> _responsible_Party;

        [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> Responsible_Party {
            get {
                return this._responsible_Party;
            }
            private set {
                this._responsible_Party = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_PartySpecified {
            get {
                return Responsible_Party.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLYImplemented_Component> _implemented_Component;

        [System.Xml.Serialization.XmlElementAttribute("implemented-component")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLYImplemented_Component> Implemented_Component {
            get {
                return this._implemented_Component;
            }
            private set {
                this._implemented_Component = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Implemented_ComponentSpecified {
            get {
                return Implemented_Component.Count != 0;
            }
        }

        public Oscal_Implementation_Common_Inventory_Item_ASSEMBLY() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._responsible_Party = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY>();
            this._implemented_Component = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLYImplemented_Component>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Implementation_Common_Inventory_Item_ASSEMBLYRemarks Remarks { get; set; }
        
        /// <summary>
        /// Inventory Item Universally Unique Identifier
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DescriptionAttribute("Inventory Item Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Uuid { get; set; }
    }
    
    /// <summary>
    /// The OSCAL Oscal_Implementation_Common_Inventory_Item_ASSEMBLYDescription model, tag-named &apos;description&apos;, group-named &apos;oscal-implementation-common-inventory-item&apos;.
    /// Provides a description of this inventory item. 
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_Inventory_Item_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Inventory Item Description")]
    public class Oscal_Implementation_Common_Inventory_Item_ASSEMBLYDescription : MarkupMultilineType {
    }
    
    /// <summary>
    /// The OSCAL implementation-common-inventory-item-implemented-componentToken model, tag-named &apos;implemented-component&apos;, group-named &apos;oscal-implementation-common-inventory-item&apos;.
    /// Identifies the set of components that are implemented in a given system inventory item.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_Inventory_Item_ASSEMBLYImplemented_Component", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Implemented Component")]
    public class Oscal_Implementation_Common_Inventory_Item_ASSEMBLYImplemented_Component {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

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
                return Prop.Count != 0;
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
                return Link.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> _responsible_Party;

        [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> Responsible_Party {
            get {
                return this._responsible_Party;
            }
            private set {
                this._responsible_Party = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_PartySpecified {
            get {
                return Responsible_Party.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Implementation_Common_Inventory_Item_ASSEMBLYImplemented_ComponentRemarks Remarks { get; set; }
        
        /// <summary>
        /// Component Universally Unique Identifier Reference
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("component-uuid")]
        [System.ComponentModel.DescriptionAttribute("Component Universally Unique Identifier Reference")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Component_Uuid { get; set; }
    }
    
    /// <summary>
    /// The OSCAL implementation-common-inventory-item-implemented-componentRemarks model, tag-named &apos;remarks&apos;, group-named &apos;oscal-implementation-common-inventory-item-implemented-component&apos;.
    /// Additional notes about the implementation of the component
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_Inventory_Item_ASSEMBLYImplemented_ComponentRemarks", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Implementation_Common_Inventory_Item_ASSEMBLYImplemented_ComponentRemarks : IBlockElementGroup {
        
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return H1.Count != 0;
            }
        }

        public Oscal_Implementation_Common_Inventory_Item_ASSEMBLYImplemented_ComponentRemarks() {
            this._h1 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h2 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h3 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h4 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h5 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h6 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._p = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._ul = new System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new System.Collections.ObjectModel.Collection<ListType>();
            this._pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this._table = new System.Collections.ObjectModel.Collection<TableType>();
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return H2.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;

        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return H3.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;

        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return H4.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;

        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return H5.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;

        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return H6.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;

        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return P.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;

        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return Ul.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;

        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return Ol.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;

        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return Pre.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return Table.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
    }
}
