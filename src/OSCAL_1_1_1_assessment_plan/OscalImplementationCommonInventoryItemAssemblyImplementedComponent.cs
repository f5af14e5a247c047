namespace OSCAL_1_1_1_assessment_plan
{

    /// <summary>
    /// Automatically generated schema type.
    /// </summary>
    /// <remarks>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Implemented Component</b> : The set of components that are implemented
    /// in a given system inventory item.
    /// </remarks>     
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OscalImplementationCommonInventoryItemAssemblyImplementedComponent", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Implemented Component</b> : The set of compon" +
        "ents that are implemented in a given system inventory item.")]
    public class OscalImplementationCommonInventoryItemAssemblyImplementedComponent
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_assessment_plan.OscalMetadataLinkAssembly> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> _responsibleParty;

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

        public OscalImplementationCommonInventoryItemAssemblyImplementedComponent()
        {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_assessment_plan.OscalMetadataLinkAssembly>();
            this._responsibleParty = new System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly>();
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
        ///                 An identifier for a person or organization with a responsibility associated with this component implementation.
        ///             </para>
        /// </summary>
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Responsible Party</b> : An identifier for a person or organization
        /// with a responsibility associated with this component implementation.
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
        ///                 Additional commentary about the containing object.
        ///             </para>
        /// </summary>
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        /// </remarks>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the c" +
            "ontaining object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OSCAL_1_1_1_assessment_plan.OscalImplementationCommonInventoryItemAssemblyImplementedComponentRemarks Remarks
        {
            get;
            set;
        }

        /// <summary>
        /// <para>
        ///                 A machine-oriented identifier reference to a component that is implemented as part of an inventory item.
        ///             </para>
        /// </summary>
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Component Universally Unique Identifier Reference</b> : A machine-oriented
        /// identifier reference to a component that is implemented as part of an inventory item.
        /// </remarks>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Component Universally Unique Identifier Refere" +
            "nce</b> : A machine-oriented identifier reference to a component that is implemented as part of an " +
            "inventory item.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-F" +
            "a-f]{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("component-uuid")]
        public string ComponentUuid
        {
            get;
            set;
        }
    }
}
