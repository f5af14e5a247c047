using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_poam
{
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Port Range</b> : Where applicable this is the IPv4 port range on which the service operates.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Port Range</b> : Where applicable this is the IPv4 port range on which the service operates.")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType("oscal-implementation-common-port-range-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalImplementationCommonPortRangeAssembly
    {
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Start</b> : Indicates the starting port number in a port range
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Start</b> : Indicates the starting port number in a port range")]
        [RegularExpression("\\S(.*\\S)?")]
        [XmlAttribute("start")]
        public string? Start { get; set; }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">End</b> : Indicates the ending port number in a port range
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">End</b> : Indicates the ending port number in a port range")]
        [RegularExpression("\\S(.*\\S)?")]
        [XmlAttribute("end")]
        public string? End { get; set; }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Transport</b> : Indicates the transport type.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Transport</b> : Indicates the transport type.")]
        [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [XmlAttribute("transport")]
        public string? Transport { get; set; }
    }
}
