using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_poam
{
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Inventory Item</b> : A single managed inventory item within the system.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Inventory Item</b> : A single managed inventory item within the system.")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType("oscal-implementation-common-inventory-item-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalImplementationCommonInventoryItemAssembly
    {
        [XmlIgnore]
        private Collection<OscalMetadataPropertyAssembly> _prop;

        [XmlIgnore]
        private Collection<OscalMetadataLinkAssembly> _link;

        [XmlIgnore]
        private Collection<OscalMetadataResponsiblePartyAssembly> _responsibleParty;

        [XmlIgnore]
        private Collection<OscalImplementationCommonInventoryItemAssemblyImplementedComponent> _implementedComponent;

        [Required]
        [XmlElement("description")]
        public OscalImplementationCommonInventoryItemAssemblyDescription? Description { get; set; }

        [XmlElement("prop")]
        public Collection<OscalMetadataPropertyAssembly> Prop
        {
            get { return this._prop; }
            private set { this._prop = value; }
        }
        
        [XmlIgnore]
        public bool PropSpecified
        {
            get { return Prop.Count != 0; }
        }

        public OscalImplementationCommonInventoryItemAssembly()
        {
            this._prop = new Collection<OscalMetadataPropertyAssembly>();
            this._link = new Collection<OscalMetadataLinkAssembly>();
            this._responsibleParty = new Collection<OscalMetadataResponsiblePartyAssembly>();
            this._implementedComponent = new Collection<OscalImplementationCommonInventoryItemAssemblyImplementedComponent>();
        }

        [XmlElement("link")]
        public Collection<OscalMetadataLinkAssembly> Link
        {
            get { return this._link; }
            private set { this._link = value; }
        }
        
        [XmlIgnore]
        public bool LinkSpecified
        {
            get { return Link.Count != 0; }
        }

        [XmlElement("responsible-party")]
        public Collection<OscalMetadataResponsiblePartyAssembly> ResponsibleParty
        {
            get { return this._responsibleParty; }
            private set { this._responsibleParty = value; }
        }
        
        [XmlIgnore]
        public bool ResponsiblePartySpecified
        {
            get { return ResponsibleParty.Count != 0; }
        }

        [XmlElement("implemented-component")]
        public Collection<OscalImplementationCommonInventoryItemAssemblyImplementedComponent> ImplementedComponent
        {
            get { return this._implementedComponent; }
            private set { this._implementedComponent = value; }
        }
        
        [XmlIgnore]
        public bool ImplementedComponentSpecified
        {
            get { return ImplementedComponent.Count != 0; }
        }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [XmlElement("remarks")]
        public OscalImplementationCommonInventoryItemAssemblyRemarks? Remarks { get; set; }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Inventory Item Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this inventory item elsewhere in this or other OSCAL instances. The locally defined UUID of the inventory item can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Inventory Item Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this inventory item elsewhere in this or other OSCAL instances. The locally defined UUID of the inventory item can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [XmlAttribute("uuid")]
        [Required]
        public string Uuid { get; set; }
    }
}
