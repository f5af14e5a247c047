namespace OSCAL_1_1_1_assessment_results {
    using System.Xml.Serialization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System.Runtime;
    using System;
    using System.Diagnostics;
    using System.CodeDom.Compiler;


    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Component</b> : A defined component that can be part of an implemented system.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Component</b> : A defined component that can be part of an implemented system.")]
    [XmlType("oscal-implementation-common-system-component-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    public class OscalImplementationCommonSystemComponentAssembly {
        /// <summary>
        /// Gets or sets the Component Title.
        /// </summary>
        [XmlElement("title")]
        [System.ComponentModel.DataAnnotations.Required()]
        public OscalImplementationCommonSystemComponentAssemblyTitle Title { get; set; }
        
        /// <summary>
        /// Gets or sets the Component Description.
        /// </summary>
        [XmlElement("description")]
        [System.ComponentModel.DataAnnotations.Required()]
        public OscalImplementationCommonSystemComponentAssemblyDescription Description { get; set; }
        
        /// <summary>
        /// Gets or sets the Purpose.
        /// </summary>
        [XmlElement("purpose")]
        public OscalImplementationCommonSystemComponentAssemblyPurpose Purpose { get; set; }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;

        /// <summary>
        /// Gets or sets the Prop.
        /// </summary>
        [XmlElement("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [XmlIgnore()]
        public bool PropSpecified {
            get {
                return this.Prop.Count != 0;
            }
        }
        
        public OscalImplementationCommonSystemComponentAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._responsibleRole = new System.Collections.ObjectModel.Collection<OscalMetadataResponsibleRoleAssembly>();
            this._protocol = new System.Collections.ObjectModel.Collection<OscalImplementationCommonProtocolAssembly>();
        }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;

        /// <summary>
        /// Gets or sets the Link.
        /// </summary>
        [XmlElement("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [XmlIgnore()]
        public bool LinkSpecified {
            get {
                return this.Link.Count != 0;
            }
        }
        
        /// <summary>
        /// Gets or sets the Status.
        /// </summary>
        [XmlElement("status")]
        [System.ComponentModel.DataAnnotations.Required()]
        public OscalImplementationCommonSystemComponentAssemblyStatus Status { get; set; }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalMetadataResponsibleRoleAssembly> _responsibleRole;

        /// <summary>
        /// Gets or sets the Responsible Role.
        /// </summary>
        [XmlElement("responsible-role")]
        public System.Collections.ObjectModel.Collection<OscalMetadataResponsibleRoleAssembly> ResponsibleRole {
            get {
                return this._responsibleRole;
            }
            private set {
                this._responsibleRole = value;
            }
        }
        
        [XmlIgnore()]
        public bool ResponsibleRoleSpecified {
            get {
                return this.ResponsibleRole.Count != 0;
            }
        }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalImplementationCommonProtocolAssembly> _protocol;

        /// <summary>
        /// Gets or sets the Protocol.
        /// </summary>
        [XmlElement("protocol")]
        public System.Collections.ObjectModel.Collection<OscalImplementationCommonProtocolAssembly> Protocol {
            get {
                return this._protocol;
            }
            private set {
                this._protocol = value;
            }
        }
        
        [XmlIgnore()]
        public bool ProtocolSpecified {
            get {
                return this.Protocol.Count != 0;
            }
        }
        
        /// <summary>
        /// Gets or sets the Remarks.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [XmlElement("remarks")]
        public OscalImplementationCommonSystemComponentAssemblyRemarks Remarks { get; set; }
        
        /// <summary>
        /// Gets or sets the Component Identifier.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Component Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this component elsewhere in this or other OSCAL instances. The locally defined UUID of the component can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [XmlAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}" +
            "")]
        public string Uuid { get; set; }
        
        /// <summary>
        /// Gets or sets the Component Type.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Component Type</b> : A category describing the purpose of the component.")]
        [XmlAttribute("type")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        public string Type { get; set; }
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Component Title</b> : A human readable name for the system component.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Component Title</b> : A human readable name for the system component.")]
    [XmlType("OscalImplementationCommonSystemComponentAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    public class OscalImplementationCommonSystemComponentAssemblyTitle : MarkupLineDatatype {
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Component Description</b> : A description of the component, including information about its function.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Component Description</b> : A description of the component, including information about its function.")]
    [XmlType("OscalImplementationCommonSystemComponentAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    public class OscalImplementationCommonSystemComponentAssemblyDescription : MarkupMultilineDatatype {
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Purpose</b> : A summary of the technological or business purpose of the component.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Purpose</b> : A summary of the technological or business purpose of the component.")]
    [XmlType("OscalImplementationCommonSystemComponentAssemblyPurpose", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    public class OscalImplementationCommonSystemComponentAssemblyPurpose : MarkupLineDatatype {
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Status</b> : Describes the operational status of the system component.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Status</b> : Describes the operational status of the system component.")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough()]
    public class OscalImplementationCommonSystemComponentAssemblyStatus {
        /// <summary>
        /// Gets or sets the Remarks.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [XmlElement("remarks")]
        public OscalImplementationCommonSystemComponentAssemblyStatusRemarks Remarks { get; set; }
        
        /// <summary>
        /// Gets or sets the State.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">State</b> : The operational status.")]
        [XmlAttribute("state")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        public string State { get; set; }
    }
    
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class OscalImplementationCommonSystemComponentAssemblyStatusRemarks : object, IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;

        /// <summary>
        /// Gets or sets the H1.
        /// </summary>
        [XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H1Specified {
            get {
                return this.H1.Count != 0;
            }
        }
        
        public OscalImplementationCommonSystemComponentAssemblyStatusRemarks() {
            this._h1 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h2 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h3 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h4 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h5 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h6 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._ul = new System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new System.Collections.ObjectModel.Collection<OrderedListType>();
            this._pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this._hr = new System.Collections.ObjectModel.Collection<object>();
            this._blockquote = new System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this._p = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._table = new System.Collections.ObjectModel.Collection<TableType>();
            this._img = new System.Collections.ObjectModel.Collection<ImageType>();
        }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;

        /// <summary>
        /// Gets or sets the H2.
        /// </summary>
        [XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H2Specified {
            get {
                return this.H2.Count != 0;
            }
        }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;

        /// <summary>
        /// Gets or sets the H3.
        /// </summary>
        [XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H3Specified {
            get {
                return this.H3.Count != 0;
            }
        }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;

        /// <summary>
        /// Gets or sets the H4.
        /// </summary>
        [XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H4Specified {
            get {
                return this.H4.Count != 0;
            }
        }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;

        /// <summary>
        /// Gets or sets the H5.
        /// </summary>
        [XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H5Specified {
            get {
                return this.H5.Count != 0;
            }
        }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;

        /// <summary>
        /// Gets or sets the H6.
        /// </summary>
        [XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H6Specified {
            get {
                return this.H6.Count != 0;
            }
        }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;

        /// <summary>
        /// Gets or sets the Ul.
        /// </summary>
        [XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        [XmlIgnore()]
        public bool UlSpecified {
            get {
                return this.Ul.Count != 0;
            }
        }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;

        /// <summary>
        /// Gets or sets the Ol.
        /// </summary>
        [XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        [XmlIgnore()]
        public bool OlSpecified {
            get {
                return this.Ol.Count != 0;
            }
        }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        /// <summary>
        /// Gets or sets the Pre.
        /// </summary>
        [XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        [XmlIgnore()]
        public bool PreSpecified {
            get {
                return this.Pre.Count != 0;
            }
        }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<object> _hr;

        /// <summary>
        /// Gets or sets the Hr.
        /// </summary>
        [XmlElement("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        
        [XmlIgnore()]
        public bool HrSpecified {
            get {
                return this.Hr.Count != 0;
            }
        }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;

        /// <summary>
        /// Gets or sets the Blockquote.
        /// </summary>
        [XmlElement("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        
        [XmlIgnore()]
        public bool BlockquoteSpecified {
            get {
                return this.Blockquote.Count != 0;
            }
        }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;

        /// <summary>
        /// Gets or sets the P.
        /// </summary>
        [XmlElement("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        [XmlIgnore()]
        public bool PSpecified {
            get {
                return this.P.Count != 0;
            }
        }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TableType> _table;

        /// <summary>
        /// Gets or sets the Table.
        /// </summary>
        [XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        [XmlIgnore()]
        public bool TableSpecified {
            get {
                return this.Table.Count != 0;
            }
        }
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;

        /// <summary>
        /// Gets or sets the Img.
        /// </summary>
        [XmlElement("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        [XmlIgnore()]
        public bool ImgSpecified {
            get {
                return this.Img.Count != 0;
            }
        }
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Service Protocol Information</b> : Information about the protocol used to provide a service.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Service Protocol Information</b> : Information about the protocol used to provide a service.")]
    [XmlType("oscal-implementation-common-protocol-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    public class OscalImplementationCommonProtocolAssembly {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalImplementationCommonPortRangeAssembly> _portRange;

        /// <summary>
        /// Gets or sets the Protocol Title.
        /// </summary>
        [XmlElement("title")]
        public OscalImplementationCommonProtocolAssemblyTitle Title { get; set; }
        
        /// <summary>
        /// Gets or sets the Port Range.
        /// </summary>
        [XmlElement("port-range")]
        public System.Collections.ObjectModel.Collection<OscalImplementationCommonPortRangeAssembly> PortRange {
            get {
                return this._portRange;
            }
            private set {
                this._portRange = value;
            }
        }
        
        [XmlIgnore()]
        public bool PortRangeSpecified {
            get {
                return this.PortRange.Count != 0;
            }
        }
        
        public OscalImplementationCommonProtocolAssembly() {
            this._portRange = new System.Collections.ObjectModel.Collection<OscalImplementationCommonPortRangeAssembly>();
        }
        
        /// <summary>
        /// Gets or sets the Service Protocol Information Universally Unique Identifier.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Service Protocol Information Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this service protocol information elsewhere in this or other OSCAL instances. The locally defined UUID of the service protocol can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [XmlAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}" +
            "")]
        public string Uuid { get; set; }
        
        /// <summary>
        /// Gets or sets the Protocol Name.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Protocol Name</b> : The common name of the protocol, which should be the appropriate \"service name\" from the IANA Service Name and Transport Protocol Port Number Registry.")]
        [XmlAttribute("name")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        public string Name { get; set; }
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Protocol Title</b> : A human readable name for the protocol (e.g., Transport Layer Security).
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Protocol Title</b> : A human readable name for the protocol (e.g., Transport Layer Security).")]
    [XmlType("OscalImplementationCommonProtocolAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    public class OscalImplementationCommonProtocolAssemblyTitle : MarkupLineDatatype {
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Port Range</b> : Where applicable this is the IPv4 port range on which the service operates.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Port Range</b> : Where applicable this is the IPv4 port range on which the service operates.")]
    [XmlType("oscal-implementation-common-port-range-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    public class OscalImplementationCommonPortRangeAssembly {
        
        /// <summary>
        /// Gets or sets the Start.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Start</b> : Indicates the starting port number in a port range")]
        [XmlAttribute("start")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        public string Start { get; set; }
        
        /// <summary>
        /// Gets or sets the End.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">End</b> : Indicates the ending port number in a port range")]
        [XmlAttribute("end")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        public string End { get; set; }

        /// <summary>
        /// Gets or sets the Transport.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Transport</b> : Indicates the transport type.")]
        [XmlAttribute("transport")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        public string Transport { get; set; }
    }
}
