using System.Xml.Serialization;
namespace OSCAL_1_1_1_assessment_results
{
    /// <summary>
    /// The set of components that are implemented in a given system inventory item.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalImplementationCommonInventoryItemAssemblyImplementedComponent", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Implemented Component</b> : The set of components that are implemented in a given system inventory item.")]
    public class OscalImplementationCommonInventoryItemAssemblyImplementedComponent
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> _responsibleParty;

        /// <summary>
        /// Gets or sets the implemented-components-property element.
        /// </summary>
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

        /// <summary>
        /// Gets or sets a value indicating whether the single Prop property is specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return (this.Prop.Count != 0);
            }
        }

        /// <summary>
        /// Initializes a new instance of the OscalImplementationCommonInventoryItemAssemblyImplementedComponent class.
        /// </summary>
        public OscalImplementationCommonInventoryItemAssemblyImplementedComponent()
        {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._responsibleParty = new System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly>();
        }

        /// <summary>
        /// Gets or sets the implemented-components-link element.
        /// </summary>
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

        /// <summary>
        /// Gets or sets a value indicating whether the single Link property is specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return (this.Link.Count != 0);
            }
        }

        /// <summary>
        /// Gets or sets the implemented-components-responsible-party element.
        /// </summary>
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

        /// <summary>
        /// Gets or sets a value indicating whether the single ResponsibleParty property is specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponsiblePartySpecified
        {
            get
            {
                return (this.ResponsibleParty.Count != 0);
            }
        }

        /// <summary>
        /// Gets or sets the implemented-components-remarks element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        public OscalImplementationCommonInventoryItemAssemblyImplementedComponentRemarks Remarks { get; set; }

        /// <summary>
        /// Gets or sets the implemented-component-uuid attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("component-uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Component Universally Unique Identifier Reference</b> : A machine-oriented identifier reference to a component that is implemented as part of an inventory item.")]
        public string ComponentUuid { get; set; }
    }
}
