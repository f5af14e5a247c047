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
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Service Protocol Information</b> : Information about the protocol used to provide a service.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Service Protocol Information</b> : Information about the protocol used to provide a service.")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType("oscal-implementation-common-protocol-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalImplementationCommonProtocolAssembly
    {
        [XmlIgnore]
        private Collection<OscalImplementationCommonPortRangeAssembly> _portRange;

        [XmlElement("title")]
        public OscalImplementationCommonProtocolAssemblyTitle? Title { get; set; }

        [XmlElement("port-range")]
        public Collection<OscalImplementationCommonPortRangeAssembly> PortRange
        {
            get { return this._portRange; }
            private set { this._portRange = value; }
        }
        
        [XmlIgnore]
        public bool PortRangeSpecified
        {
            get { return PortRange.Count != 0; }
        }

        public OscalImplementationCommonProtocolAssembly()
        {
            this._portRange = new Collection<OscalImplementationCommonPortRangeAssembly>();
        }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Service Protocol Information Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this service protocol information elsewhere in this or other OSCAL instances. The locally defined UUID of the service protocol can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Service Protocol Information Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this service protocol information elsewhere in this or other OSCAL instances. The locally defined UUID of the service protocol can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [XmlAttribute("uuid")]
        public string Uuid { get; set; }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Protocol Name</b> : The common name of the protocol, which should be the appropriate "service name" from the IANA Service Name and Transport Protocol Port Number Registry.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Protocol Name</b> : The common name of the protocol, which should be the appropriate \"service name\" from the IANA Service Name and Transport Protocol Port Number Registry.")]
        [RegularExpression("\\S(.*\\S)?")]
        [XmlAttribute("name")]
        [Required]
        public string Name { get; set; }
    }

    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Protocol Title</b> : A human readable name for the protocol (e.g., Transport Layer Security).")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType("OscalImplementationCommonProtocolAssemblyTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalImplementationCommonProtocolAssemblyTitle : MarkupLineDatatype
    {
    }
}
