namespace OSCAL_1_0_4_poam {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    
        
    /// <summary>
    /// Where the service is available at a given transport layer port range.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-port-range-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Port Range")]
    public class Oscal_Implementation_Common_Port_Range_ASSEMBLY
    {
        
        /// <summary>
        /// Indicates the starting port number in a port range.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("start")]
        [Description("Start")]
        public string Start
        { get; set; }
        
        /// <summary>
        /// Indicates the ending port number in a port range.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("end")]
        [Description("End")]
        public string End
        { get; set; }

        /// <summary>
        /// Indicates the transport type (tcp, udp, or sctp).
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("transport")]
        [Description("Transport")]
        public string Transport
        { get; set; }
    }
}
