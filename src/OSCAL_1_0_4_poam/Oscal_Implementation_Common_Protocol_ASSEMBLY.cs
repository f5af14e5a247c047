namespace OSCAL_1_0_4_poam {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    
        
    /// <summary>
    /// Network transport information..
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-protocol-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Service Protocol Information")]
    public class Oscal_Implementation_Common_Protocol_ASSEMBLY
    {
        
            
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Port_Range_ASSEMBLY> _port_Range;
        
        /// <summary>
        /// An optional name to identify the protocol in the context of the containing service.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Implementation_Common_Protocol_ASSEMBLYTitle Title
        { get; set; }
        
        /// <summary>
        /// One or ,ore port ranges where this service is available for.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("port-range")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Port_Range_ASSEMBLY> Port_Range
        {
            get
            {
                return this._port_Range;
            }
            private set
            {
                this._port_Range = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Port_Range property has been specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Port_RangeSpecified
        {
            get
            {
                return (this.Port_Range.Count != 0);
            }
        }

        public Oscal_Implementation_Common_Protocol_ASSEMBLY()
        {
            this._port_Range = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Port_Range_ASSEMBLY>();
        }
        
        /// <summary>
        /// A unique identifier that can be used to reference this defined protocol elsewhere in an OSCAL document.  A UUID should be consistently
        /// used for a given location across revisions of the document.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [Description("Service Protocol Information Universally Unique Identifier")]
        public string Uuid
        { get; set; }
        
        /// <summary>
        /// The common name of the protocol, which should be the appropriate "service name" from the IANA Service Name and Transport Protocol
        /// Port Number Registry.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Description("Protocol Name")]
        public string Name
        { get; set; }
    }
    /// <summary>
    /// An optional name to identify the protocol in the context of the containing service.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_Protocol_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Protocol Title")]
    public class Oscal_Implementation_Common_Protocol_ASSEMBLYTitle : MarkupLineType {
    }
}
