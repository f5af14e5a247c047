namespace OSCAL_1_1_1_assessment_plan {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Observation</b> : Describes an individual observation.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Observation</b> : Describes an individual observation.")]
    [XmlType("oscal-assessment-common-observation-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonObservationAssembly {
        
        [XmlIgnore()]
        private Collection<OscalMetadataPropertyAssembly> _prop;
        
        [XmlIgnore()]
        private Collection<OscalMetadataLinkAssembly> _link;
        
        [XmlIgnore()]
        private Collection<string> _method;
        
        [XmlIgnore()]
        private Collection<string> _type;
        
        [XmlIgnore()]
        private Collection<OscalAssessmentCommonOriginAssembly> _origin;
        
        [XmlIgnore()]
        private Collection<OscalAssessmentCommonSubjectReferenceAssembly> _subject;
        
        [XmlIgnore()]
        private Collection<OscalAssessmentCommonObservationAssemblyRelevantEvidence> _relevantEvidence;
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Observation Title</b> : The title for this observation.
        /// </summary>
        [XmlElement("title")]
        public OscalAssessmentCommonObservationAssemblyTitle Title {
            get;
            set;
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Observation Description</b> : A human-readable description of this assessment observation.
        /// </summary>
        [XmlElement("description")]
        [Required()]
        public OscalAssessmentCommonObservationAssemblyDescription Description {
            get;
            set;
        }
        
        /// <summary>
        /// Additional properties qualifying this element. Because properties are optional, but because they may be defined outside of this formal model, they are provided at the discretion of the implementer. The *[Metaschema Location](https://pages.nist.gov/metaschema/specification/m5-guide/#metaschema-flags-link-path-relative "See the Metaschema specification for how to construct a Location")* is provided in an "Example Assembly" tab for each item.
        /// </summary>
        [XmlElement("prop")]
        public Collection<OscalMetadataPropertyAssembly> Prop {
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
                return (this.Prop.Count != 0);
            }
        }
        
        public OscalAssessmentCommonObservationAssembly() {
            this._prop = new Collection<OscalMetadataPropertyAssembly>();
            this._link = new Collection<OscalMetadataLinkAssembly>();
            this._method = new Collection<string>();
            this._type = new Collection<string>();
            this._origin = new Collection<OscalAssessmentCommonOriginAssembly>();
            this._subject = new Collection<OscalAssessmentCommonSubjectReferenceAssembly>();
            this._relevantEvidence = new Collection<OscalAssessmentCommonObservationAssemblyRelevantEvidence>();
        }

        /// <summary>
        /// A reference to a local or remote resource, that has a specific relation to the containing object. The *[Metaschema Location](https://pages.nist.gov/metaschema/specification/m5-guide/#metaschema-flags-link-path-relative "See the Metaschema specification for how to construct a Location")* is provided in an "Example Assembly" tab for each item.
        /// </summary>
        [XmlElement("link")]
        public Collection<OscalMetadataLinkAssembly> Link {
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
                return (this.Link.Count != 0);
            }
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Collection Method</b> : The type of method used to gather the observation. This value is constrained to two pre-defined values (examine, test), allowing for extension for the purpose of defining new methods.
        /// </summary>
        [XmlElement("method")]
        [Required()]
        [RegularExpression(@"\S(.*\S)?")]
        public Collection<string> Method {
            get {
                return this._method;
            }
            private set {
                this._method = value;
            }
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Observation Type Identifier</b> : An optional set of tokens that identify what type of observation this is. Typically, this type identifies the purpose behind an observation. This value is not existence-dependent as there may be other related documentation that provides further context about an observation and its type.
        /// </summary>
        [XmlElement("type")]
        [RegularExpression(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        public Collection<string> Type {
            get {
                return this._type;
            }
            private set {
                this._type = value;
            }
        }
        
        [XmlIgnore()]
        public bool TypeSpecified {
            get {
                return (this.Type.Count != 0);
            }
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Observation Origin</b> : An optional grouping construct that allows all information used to establish the origin of the observation to be documented, including the person(s), tool(s), or both involved in making the observation.
        /// </summary>
        [XmlElement("origin")]
        public Collection<OscalAssessmentCommonOriginAssembly> Origin {
            get {
                return this._origin;
            }
            private set {
                this._origin = value;
            }
        }
        
        [XmlIgnore()]
        public bool OriginSpecified {
            get {
                return (this.Origin.Count != 0);
            }
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Subject</b> : An optional set of pointers to the elements that this observation applies to.
        /// </summary>
        [XmlElement("subject")]
        public Collection<OscalAssessmentCommonSubjectReferenceAssembly> Subject {
            get {
                return this._subject;
            }
            private set {
                this._subject = value;
            }
        }
        
        [XmlIgnore()]
        public bool SubjectSpecified {
            get {
                return (this.Subject.Count != 0);
            }
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Relevant Evidence</b> : Links this observation to relevant evidence.
        /// </summary>
        [XmlElement("relevant-evidence")]
        public Collection<OscalAssessmentCommonObservationAssemblyRelevantEvidence> RelevantEvidence {
            get {
                return this._relevantEvidence;
            }
            private set {
                this._relevantEvidence = value;
            }
        }
        
        [XmlIgnore()]
        public bool RelevantEvidenceSpecified {
            get {
                return (this.RelevantEvidence.Count != 0);
            }
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Date/Time Observation Collected</b> : Date/time stamp identifying when the finding information was collected.
        /// </summary>
        [XmlElement("collected", DataType="dateTime")]
        [Required()]
        [RegularExpression(@"(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        public System.DateTime Collected {
            get;
            set;
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Expiration Date/Time</b> : Date/time identifying when the observation information is no longer considered valid.
        /// </summary>
        [XmlElement("expires", DataType="dateTime")]
        [RegularExpression(@"(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        public System.DateTime Expires {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool ExpiresSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        /// </summary>
        [XmlElement("remarks")]
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        public OscalAssessmentCommonObservationAssemblyRemarks Remarks {
            get;
            set;
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Observation Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this observation elsewhere in this or other OSCAL instances. The locally defined UUID of the observation can be used to reference the data item locally or globally (e.g., in an imorted OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
        /// </summary>
        [XmlAttribute("uuid")]
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Observation Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this observation elsewhere in this or other OSCAL instances. The locally defined UUID of the observation can be used to reference the data item locally or globally (e.g., in an imorted OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [Required()]
        [RegularExpression(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        public string Uuid {
            get;
            set;
        }
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Observation Title</b> : The title for this observation.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Observation Title</b> : The title for this observation.")]
    [XmlType("OscalAssessmentCommonObservationAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonObservationAssemblyTitle : MarkupLineDatatype {
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public OscalAssessmentCommonObservationAssemblyTitle() {
        }
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Observation Description</b> : A human-readable description of this assessment observation.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Observation Description</b> : A human-readable description of this assessment observation.")]
    [XmlType("OscalAssessmentCommonObservationAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonObservationAssemblyDescription : MarkupMultilineDatatype {
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public OscalAssessmentCommonObservationAssemblyDescription() {
        }
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Relevant Evidence</b> : Links this observation to relevant evidence.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Relevant Evidence</b> : Links this observation to relevant evidence.")]
    [XmlType("OscalAssessmentCommonObservationAssemblyRelevantEvidence", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonObservationAssemblyRelevantEvidence {
        
        [XmlIgnore()]
        private Collection<OscalMetadataPropertyAssembly> _prop;
        
        [XmlIgnore()]
        private Collection<OscalMetadataLinkAssembly> _link;
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Relevant Evidence Description</b> : A human-readable description of this evidence.
        /// </summary>
        [XmlElement("description")]
        [Required()]
        public OscalAssessmentCommonObservationAssemblyRelevantEvidenceDescription Description {
            get;
            set;
        }
        
        /// <summary>
        /// Additional properties qualifying this element. Because properties are optional, but because they may be defined outside of this formal model, they are provided at the discretion of the implementer. The *[Metaschema Location](https://pages.nist.gov/metaschema/specification/m5-guide/#metaschema-flags-link-path-relative "See the Metaschema specification for how to construct a Location")* is provided in an "Example Assembly" tab for each item.
        /// </summary>
        [XmlElement("prop")]
        public Collection<OscalMetadataPropertyAssembly> Prop {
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
                return (this.Prop.Count != 0);
            }
        }
        
        public OscalAssessmentCommonObservationAssemblyRelevantEvidence() {
            this._prop = new Collection<OscalMetadataPropertyAssembly>();
            this._link = new Collection<OscalMetadataLinkAssembly>();
        }

        /// <summary>
        /// A reference to a local or remote resource, that has a specific relation to the containing object. The *[Metaschema Location](https://pages.nist.gov/metaschema/specification/m5-guide/#metaschema-flags-link-path-relative "See the Metaschema specification for how to construct a Location")* is provided in an "Example Assembly" tab for each item.
        /// </summary>
        [XmlElement("link")]
        public Collection<OscalMetadataLinkAssembly> Link {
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
                return (this.Link.Count != 0);
            }
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        /// </summary>
        [XmlElement("remarks")]
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        public OscalAssessmentCommonObservationAssemblyRelevantEvidenceRemarks Remarks {
            get;
            set;
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Relevant Evidence Reference</b> : A resolvable URL reference to relevant evidence.
        /// </summary>
        [XmlAttribute("href")]
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Relevant Evidence Reference</b> : A resolvable URL reference to relevant evidence.")]
        [RegularExpression(@"\S(.*\S)?")]
        public string Href {
            get;
            set;
        }
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Relevant Evidence Description</b> : A human-readable description of this evidence.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Relevant Evidence Description</b> : A human-readable description of this evidence.")]
    [XmlType("OscalAssessmentCommonObservationAssemblyRelevantEvidenceDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonObservationAssemblyRelevantEvidenceDescription : MarkupMultilineDatatype {
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public OscalAssessmentCommonObservationAssemblyRelevantEvidenceDescription() {
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [XmlType("OscalAssessmentCommonObservationAssemblyRelevantEvidenceRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonObservationAssemblyRelevantEvidenceRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h1;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h2;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h3;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h4;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h5;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h6;
        
        [XmlIgnore()]
        private Collection<ListType> _ul;
        
        [XmlIgnore()]
        private Collection<OrderedListType> _ol;
        
        [XmlIgnore()]
        private Collection<PreformattedType> _pre;
        
        [XmlIgnore()]
        private Collection<object> _hr;
        
        [XmlIgnore()]
        private Collection<BlockQuoteType> _blockquote;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _p;
        
        [XmlIgnore()]
        private Collection<TableType> _table;
        
        [XmlIgnore()]
        private Collection<ImageType> _img;
        
        [XmlElement("h1")]
        public Collection<InlineMarkupType> H1 {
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
                return (this.H1.Count != 0);
            }
        }
        
        public OscalAssessmentCommonObservationAssemblyRelevantEvidenceRemarks() {
            this._h1 = new Collection<InlineMarkupType>();
            this._h2 = new Collection<InlineMarkupType>();
            this._h3 = new Collection<InlineMarkupType>();
            this._h4 = new Collection<InlineMarkupType>();
            this._h5 = new Collection<InlineMarkupType>();
            this._h6 = new Collection<InlineMarkupType>();
            this._ul = new Collection<ListType>();
            this._ol = new Collection<OrderedListType>();
            this._pre = new Collection<PreformattedType>();
            this._hr = new Collection<object>();
            this._blockquote = new Collection<BlockQuoteType>();
            this._p = new Collection<InlineMarkupType>();
            this._table = new Collection<TableType>();
            this._img = new Collection<ImageType>();
        }
        
        [XmlElement("h2")]
        public Collection<InlineMarkupType> H2 {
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
                return (this.H2.Count != 0);
            }
        }
        
        [XmlElement("h3")]
        public Collection<InlineMarkupType> H3 {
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
                return (this.H3.Count != 0);
            }
        }
        
        [XmlElement("h4")]
        public Collection<InlineMarkupType> H4 {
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
                return (this.H4.Count != 0);
            }
        }
        
        [XmlElement("h5")]
        public Collection<InlineMarkupType> H5 {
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
                return (this.H5.Count != 0);
            }
        }
        
        [XmlElement("h6")]
        public Collection<InlineMarkupType> H6 {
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
                return (this.H6.Count != 0);
            }
        }
        
        [XmlElement("ul")]
        public Collection<ListType> Ul {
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
                return (this.Ul.Count != 0);
            }
        }
        
        [XmlElement("ol")]
        public Collection<OrderedListType> Ol {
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
                return (this.Ol.Count != 0);
            }
        }
        
        [XmlElement("pre")]
        public Collection<PreformattedType> Pre {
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
                return (this.Pre.Count != 0);
            }
        }
        
        [XmlElement("hr")]
        public Collection<object> Hr {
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
                return (this.Hr.Count != 0);
            }
        }
        
        [XmlElement("blockquote")]
        public Collection<BlockQuoteType> Blockquote {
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
                return (this.Blockquote.Count != 0);
            }
        }
        
        [XmlElement("p")]
        public Collection<InlineMarkupType> P {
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
                return (this.P.Count != 0);
            }
        }
        
        [XmlElement("table")]
        public Collection<TableType> Table {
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
                return (this.Table.Count != 0);
            }
        }
        
        [XmlElement("img")]
        public Collection<ImageType> Img {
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
                return (this.Img.Count != 0);
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [XmlType("OscalAssessmentCommonObservationAssemblyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonObservationAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h1;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h2;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h3;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h4;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h5;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h6;
        
        [XmlIgnore()]
        private Collection<ListType> _ul;
        
        [XmlIgnore()]
        private Collection<OrderedListType> _ol;
        
        [XmlIgnore()]
        private Collection<PreformattedType> _pre;
        
        [XmlIgnore()]
        private Collection<object> _hr;
        
        [XmlIgnore()]
        private Collection<BlockQuoteType> _blockquote;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _p;
        
        [XmlIgnore()]
        private Collection<TableType> _table;
        
        [XmlIgnore()]
        private Collection<ImageType> _img;
        
        [XmlElement("h1")]
        public Collection<InlineMarkupType> H1 {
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
                return (this.H1.Count != 0);
            }
        }
        
        public OscalAssessmentCommonObservationAssemblyRemarks() {
            this._h1 = new Collection<InlineMarkupType>();
            this._h2 = new Collection<InlineMarkupType>();
            this._h3 = new Collection<InlineMarkupType>();
            this._h4 = new Collection<InlineMarkupType>();
            this._h5 = new Collection<InlineMarkupType>();
            this._h6 = new Collection<InlineMarkupType>();
            this._ul = new Collection<ListType>();
            this._ol = new Collection<OrderedListType>();
            this._pre = new Collection<PreformattedType>();
            this._hr = new Collection<object>();
            this._blockquote = new Collection<BlockQuoteType>();
            this._p = new Collection<InlineMarkupType>();
            this._table = new Collection<TableType>();
            this._img = new Collection<ImageType>();
        }
        
        [XmlElement("h2")]
        public Collection<InlineMarkupType> H2 {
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
                return (this.H2.Count != 0);
            }
        }
        
        [XmlElement("h3")]
        public Collection<InlineMarkupType> H3 {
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
                return (this.H3.Count != 0);
            }
        }
        
        [XmlElement("h4")]
        public Collection<InlineMarkupType> H4 {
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
                return (this.H4.Count != 0);
            }
        }
        
        [XmlElement("h5")]
        public Collection<InlineMarkupType> H5 {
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
                return (this.H5.Count != 0);
            }
        }
        
        [XmlElement("h6")]
        public Collection<InlineMarkupType> H6 {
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
                return (this.H6.Count != 0);
            }
        }
        
        [XmlElement("ul")]
        public Collection<ListType> Ul {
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
                return (this.Ul.Count != 0);
            }
        }
        
        [XmlElement("ol")]
        public Collection<OrderedListType> Ol {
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
                return (this.Ol.Count != 0);
            }
        }
        
        [XmlElement("pre")]
        public Collection<PreformattedType> Pre {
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
                return (this.Pre.Count != 0);
            }
        }
        
        [XmlElement("hr")]
        public Collection<object> Hr {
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
                return (this.Hr.Count != 0);
            }
        }
        
        [XmlElement("blockquote")]
        public Collection<BlockQuoteType> Blockquote {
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
                return (this.Blockquote.Count != 0);
            }
        }
        
        [XmlElement("p")]
        public Collection<InlineMarkupType> P {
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
                return (this.P.Count != 0);
            }
        }
        
        [XmlElement("table")]
        public Collection<TableType> Table {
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
                return (this.Table.Count != 0);
            }
        }
        
        [XmlElement("img")]
        public Collection<ImageType> Img {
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
                return (this.Img.Count != 0);
            }
        }
    }
}
