namespace OSCAL_1_1_1_assessment_plan
{

    /// <summary>
    /// Automatically generated schema type.
    /// </summary> 
    /// <remarks>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Inventory Item</b> : A single managed inventory item within the system.
    /// </remarks>     
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-inventory-item-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Inventory Item</b> : A single managed inventory" +
        " item within the system.")]
    public class OscalImplementationCommonInventoryItemAssembly
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> _responsibleParty;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalImplementationCommonInventoryItemAssemblyImplementedComponent> _implementedComponent;

        /// <summary>
        /// <para>
        ///                 A summary of the inventory item stating its purpose within the system.
        ///             </para>
        /// </summary>
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Inventory Item Description</b> : A summary of the inventory item
        /// stating its purpose within the system.
        /// </remarks>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OSCAL_1_1_1_assessment_plan.OscalImplementationCommonInventoryItemAssemblyDescription Description
        {
            get;
            set;
        }

        /// <summary>
        /// <para>
        ///                 A list of properties with assigned names and values.
        ///             </para>
        /// </summary>
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Property</b> : A list of properties with assigned names and values.
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop
        {
            get
            {
                return this._prop;
            }
            private set
            {
                this._prop = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return this.Prop.Count != 0;
            }
        }

        public OscalImplementationCommonInventoryItemAssembly()
        {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._responsibleParty = new System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly>();
            this._implementedComponent = new System.Collections.ObjectModel.Collection<OscalImplementationCommonInventoryItemAssemblyImplementedComponent>();
        }

        /// <summary>
        /// <para>
        ///                 A reference to a local or remote resource that has a specific relation to the containing object.
        ///             </para>
        /// </summary>
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Link</b> : A reference to a local or remote resource that has a
        /// specific relation to the containing object.
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link
        {
            get
            {
                return this._link;
            }
            private set
            {
                this._link = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return this.Link.Count != 0;
            }
        }

        /// <summary>
        /// <para>
        ///                 An identifier for a person or organization with a responsibility associated with this item.
        ///             </para>
        /// </summary>
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Responsible Party</b> : An identifier for a person or organization
        /// with a responsibility associated with this item.
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> ResponsibleParty
        {
            get
            {
                return this._responsibleParty;
            }
            private set
            {
                this._responsibleParty = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponsiblePartySpecified
        {
            get
            {
                return this.ResponsibleParty.Count != 0;
            }
        }

        /// <summary>
        /// <para>
        ///                 The set of components that are implemented in a given system inventory item.
        ///             </para>
        /// </summary>
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Implemented Component</b> : The set of components that are implemented
        /// in a given system inventory item.
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute("implemented-component")]
        public System.Collections.ObjectModel.Collection<OscalImplementationCommonInventoryItemAssemblyImplementedComponent> ImplementedComponent
        {
            get
            {
                return this._implementedComponent;
            }
            private set
            {
                this._implementedComponent = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImplementedComponentSpecified
        {
            get
            {
                return this.ImplementedComponent.Count != 0;
            }
        }

        /// <summary>
        /// <para>
        ///                 Additional commentary about the containing object.
        ///             </para>
        /// </summary>
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        /// </remarks>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the c" +
            "ontaining object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OSCAL_1_1_1_assessment_plan.OscalImplementationCommonInventoryItemAssemblyRemarks Remarks
        {
            get;
            set;
        }

        /// <summary>
        /// <para>
        ///                 A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this inventory item elsewhere in this or other OSCAL instances. The locally defined UUID of the inventory item can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
        ///             </para>
        /// </summary>
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Inventory Item Universally Unique Identifier</b> : A machine-oriented, globally
        /// unique identifier with cross-instance scope that can be used to reference this inventory item elsewhere
        /// in this or other OSCAL instances. The locally defined UUID of the inventory item can be used to reference
        /// the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned
        /// per-subject, which means it should be consistently used to identify the same subject across revisions
        /// of the document.
        /// </remarks>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Inventory Item Universally Unique Identifier</b" +
            "> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to re" +
            "ference this inventory item elsewhere in this or other OSCAL instances. The locally defined UUID of" +
            " the inventory item can be used to reference the data item locally or globally (e.g., in an import" +
            "ed OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently" +
            " used to identify the same subject across revisions of the document.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-F" +
            "a-f]{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid
        {
            get;
            set;
        }
    }
}
