using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;

namespace OSCAL_1_1_1_poam
{
    #region Assemblies

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Back matter</b> : A collection of resources that may be referenced from within the OSCAL document instance.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Back matter</b> : A collection of resources that may be referenced from within the OSCAL document instance.")]
    [XmlType("oscal-metadata-back-matter-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class OscalMetadataBackMatterAssembly
    {
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Resource</b> : A resource associated with content in the containing document instance. A resource may be directly included in the document using base64 encoding or may point to one or more equivalent internet resources.
        /// </summary>
        [XmlIgnore]
        private Collection<OscalMetadataBackMatterAssemblyResource> _resource;

        [XmlElement("resource")]
        public Collection<OscalMetadataBackMatterAssemblyResource> Resource
        {
            get { return this._resource; }
            private set { this._resource = value; }
        }

        [XmlIgnore]
        public bool ResourceSpecified => this.Resource.Count != 0;

        public OscalMetadataBackMatterAssembly()
        {
            this._resource = new Collection<OscalMetadataBackMatterAssemblyResource>();
        }
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Resource</b> : A resource associated with content in the containing document instance. A resource may be directly included in the document using base64 encoding or may point to one or more equivalent internet resources.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Resource</b> : A resource associated with content in the containing document instance. A resource may be directly included in the document using base64 encoding or may point to one or more equivalent internet resources.")]
    [XmlType("OscalMetadataBackMatterAssemblyResource", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class OscalMetadataBackMatterAssemblyResource
    {
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Resource Universally Unique Identifier</b> : A unique identifier for a resource.
        /// </summary>
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Resource Universally Unique Identifier</b> : A unique identifier for a resource.")]
        [RegularExpression(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required]
        [XmlAttribute("uuid")]
        public string Uuid { get; set; }

        [XmlElement("title")]
        public OscalMetadataBackMatterAssemblyResourceTitle Title { get; set; }

        [XmlElement("description")]
        public OscalMetadataBackMatterAssemblyResourceDescription Description { get; set; }

        [XmlIgnore]
        private Collection<OscalMetadataPropertyAssembly> _prop;

        [XmlElement("prop")]
        public Collection<OscalMetadataPropertyAssembly> Prop
        {
            get { return this._prop; }
            private set { this._prop = value; }
        }

        [XmlIgnore]
        public bool PropSpecified => this.Prop.Count != 0;

        public OscalMetadataBackMatterAssemblyResource()
        {
            this._prop = new Collection<OscalMetadataPropertyAssembly>();
            this._documentId = new Collection<OscalMetadataDocumentIdField>();
            this._rlink = new Collection<OscalMetadataBackMatterAssemblyResourceRlink>();
        }

        [XmlIgnore]
        private Collection<OscalMetadataDocumentIdField> _documentId;

        [XmlElement("document-id")]
        public Collection<OscalMetadataDocumentIdField> DocumentId
        {
            get { return this._documentId; }
            private set { this._documentId = value; }
        }

        [XmlIgnore]
        public bool DocumentIdSpecified => this.DocumentId.Count != 0;

        [XmlElement("citation")]
        public OscalMetadataBackMatterAssemblyResourceCitation Citation { get; set; }

        [XmlIgnore]
        private Collection<OscalMetadataBackMatterAssemblyResourceRlink> _rlink;

        [XmlElement("rlink")]
        public Collection<OscalMetadataBackMatterAssemblyResourceRlink> Rlink
        {
            get { return this._rlink; }
            private set { this._rlink = value; }
        }

        [XmlIgnore]
        public bool RlinkSpecified => this.Rlink.Count != 0;

        [XmlElement("base64")]
        public OscalMetadataBackMatterAssemblyResourceBase64 Base64 { get; set; }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        /// </summary>
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        [XmlElement("remarks")]
        public OscalMetadataBackMatterAssemblyResourceRemarks Remarks { get; set; }
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Resource Title</b> : An optional name given to the resource, which may be used by a tool for display and navigation.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Resource Title</b> : An optional name given to the resource, which may be used by a tool for display and navigation.")]
    [XmlType("OscalMetadataBackMatterAssemblyResourceTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class OscalMetadataBackMatterAssemblyResourceTitle : MarkupLineDatatype
    {
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Resource Description</b> : An optional short summary of the resource used to indicate the purpose of the resource.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Resource Description</b> : An optional short summary of the resource used to indicate the purpose of the resource.")]
    [XmlType("OscalMetadataBackMatterAssemblyResourceDescription", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class OscalMetadataBackMatterAssemblyResourceDescription : MarkupMultilineDatatype
    {
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Citation</b> : An optional citation consisting of end note text using structured markup.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Citation</b> : An optional citation consisting of end note text using structured markup.")]
    [XmlType("OscalMetadataBackMatterAssemblyResourceCitation", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class OscalMetadataBackMatterAssemblyResourceCitation
    {
        [Required]
        [XmlElement("text")]
        public OscalMetadataBackMatterAssemblyResourceCitationText Text { get; set; }

        [XmlIgnore]
        private Collection<OscalMetadataPropertyAssembly> _prop;

        [XmlElement("prop")]
        public Collection<OscalMetadataPropertyAssembly> Prop
        {
            get { return this._prop; }
            private set { this._prop = value; }
        }

        [XmlIgnore]
        public bool PropSpecified => this.Prop.Count != 0;

        public OscalMetadataBackMatterAssemblyResourceCitation()
        {
            this._prop = new Collection<OscalMetadataPropertyAssembly>();
            this._link = new Collection<OscalMetadataLinkAssembly>();
        }

        [XmlIgnore]
        private Collection<OscalMetadataLinkAssembly> _link;

        [XmlElement("link")]
        public Collection<OscalMetadataLinkAssembly> Link
        {
            get { return this._link; }
            private set { this._link = value; }
        }

        [XmlIgnore]
        public bool LinkSpecified => this.Link.Count != 0;
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Citation Text</b> : A line of citation text.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Citation Text</b> : A line of citation text.")]
    [XmlType("OscalMetadataBackMatterAssemblyResourceCitationText", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class OscalMetadataBackMatterAssemblyResourceCitationText : MarkupLineDatatype
    {
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Resource link</b> : A URL-based pointer to an external resource with an optional hash for verification and change detection.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Resource link</b> : A URL-based pointer to an external resource with an optional hash for verification and change detection.")]
    [XmlType("OscalMetadataBackMatterAssemblyResourceRlink", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class OscalMetadataBackMatterAssemblyResourceRlink
    {
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Hypertext Reference</b> : A resolvable URL pointing to the referenced resource.
        /// </summary>
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Hypertext Reference</b> : A resolvable URL pointing to the referenced resource.")]
        [RegularExpression(@"\S(.*\S)?")]
        [Required]
        [XmlAttribute("href")]
        public string Href { get; set; }

        [XmlIgnore]
        private Collection<OscalMetadataHashField> _hash;

        [XmlElement("hash")]
        public Collection<OscalMetadataHashField> Hash
        {
            get { return this._hash; }
            private set { this._hash = value; }
        }

        [XmlIgnore]
        public bool HashSpecified => this.Hash.Count != 0;

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Media Type</b> : A label that indicates the nature of a resource, as a data serialization or format.
        /// </summary>
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Media Type</b> : A label that indicates the nature of a resource, as a data serialization or format.")]
        [RegularExpression(@"\S(.*\S)?")]
        [XmlAttribute("media-type")]
        public string MediaType { get; set; }

        public OscalMetadataBackMatterAssemblyResourceRlink()
        {
            this._hash = new Collection<OscalMetadataHashField>();
        }
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Hash</b> : A representation of a cryptographic digest generated over a resource using a specified hash algorithm.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Hash</b> : A representation of a cryptographic digest generated over a resource using a specified hash algorithm.")]
    [XmlType("oscal-metadata-hash-FIELD", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class OscalMetadataHashField
    {
        [RegularExpression(@"\S(.*\S)?")]
        [XmlText]
        public string Value { get; set; }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Hash algorithm</b> : The digest method by which a hash is derived.
        /// </summary>
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Hash algorithm</b> : The digest method by which a hash is derived.")]
        [RegularExpression(@"\S(.*\S)?")]
        [Required]
        [XmlAttribute("algorithm")]
        public string Algorithm { get; set; }
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Base64</b> : A resource encoded using the Base64 alphabet defined by RFC 2045.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Base64</b> : A resource encoded using the Base64 alphabet defined by RFC 2045.")]
    [XmlType("OscalMetadataBackMatterAssemblyResourceBase64", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class OscalMetadataBackMatterAssemblyResourceBase64
    {
        [RegularExpression(@"[0-9A-Za-z+/]+={0,2}")]
        [XmlText(DataType = "base64Binary")]
        public byte[] Value { get; set; }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">File Name</b> : Name of the file before it was encoded as Base64 to be embedded in a resource. This is the name that will be assigned to the file when the file is decoded.
        /// </summary>
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">File Name</b> : Name of the file before it was encoded as Base64 to be embedded in a resource. This is the name that will be assigned to the file when the file is decoded.")]
        [RegularExpression(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [XmlAttribute("filename")]
        public string Filename { get; set; }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Media Type</b> : A label that indicates the nature of a resource, as a data serialization or format.
        /// </summary>
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Media Type</b> : A label that indicates the nature of a resource, as a data serialization or format.")]
        [RegularExpression(@"\S(.*\S)?")]
        [XmlAttribute("media-type")]
        public string MediaType { get; set; }
    }

    [XmlType("OscalMetadataBackMatterAssemblyResourceRemarks", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class OscalMetadataBackMatterAssemblyResourceRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
        [XmlIgnore]
        private Collection<InlineMarkupType> _h1;

        [XmlElement("h1")]
        public Collection<InlineMarkupType> H1
        {
            get { return this._h1; }
            private set { this._h1 = value; }
        }

        [XmlIgnore]
        public bool H1Specified => this.H1.Count != 0;

        public OscalMetadataBackMatterAssemblyResourceRemarks()
        {
            this._h1 = new Collection<InlineMarkupType>();
            this._h2 = new Collection<InlineMarkupType>();
            this._h3 = new Collection<InlineMarkupType>();
            this._h4 = new Collection<InlineMarkupType>();
            this._h5 = new Collection<InlineMarkupType>();
            this._h6 = new Collection<InlineMarkupType>();
            this._ul = new Collection<ListType>();
            this._ol = new Collection<OrderedListType>();
            this._pre = new Collection<PreformattedType>();
            this._hr = new Collection<Object>();
            this._blockquote = new Collection<BlockQuoteType>();
            this._p = new Collection<InlineMarkupType>();
            this._table = new Collection<TableType>();
            this._img = new Collection<ImageType>();
        }

        [XmlIgnore]
        private Collection<InlineMarkupType> _h2;

        [XmlElement("h2")]
        public Collection<InlineMarkupType> H2
        {
            get { return this._h2; }
            private set { this._h2 = value; }
        }

        [XmlIgnore]
        public bool H2Specified => this.H2.Count != 0;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h3;

        [XmlElement("h3")]
        public Collection<InlineMarkupType> H3
        {
            get { return this._h3; }
            private set { this._h3 = value; }
        }

        [XmlIgnore]
        public bool H3Specified => this.H3.Count != 0;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h4;

        [XmlElement("h4")]
        public Collection<InlineMarkupType> H4
        {
            get { return this._h4; }
            private set { this._h4 = value; }
        }

        [XmlIgnore]
        public bool H4Specified => this.H4.Count != 0;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h5;

        [XmlElement("h5")]
        public Collection<InlineMarkupType> H5
        {
            get { return this._h5; }
            private set { this._h5 = value; }
        }

        [XmlIgnore]
        public bool H5Specified => this.H5.Count != 0;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h6;

        [XmlElement("h6")]
        public Collection<InlineMarkupType> H6
        {
            get { return this._h6; }
            private set { this._h6 = value; }
        }

        [XmlIgnore]
        public bool H6Specified => this.H6.Count != 0;

        [XmlIgnore]
        private Collection<ListType> _ul;

        [XmlElement("ul")]
        public Collection<ListType> Ul
        {
            get { return this._ul; }
            private set { this._ul = value; }
        }

        [XmlIgnore]
        public bool UlSpecified => this.Ul.Count != 0;

        [XmlIgnore]
        private Collection<OrderedListType> _ol;

        [XmlElement("ol")]
        public Collection<OrderedListType> Ol
        {
            get { return this._ol; }
            private set { this._ol = value; }
        }

        [XmlIgnore]
        public bool OlSpecified => this.Ol.Count != 0;

        [XmlIgnore]
        private Collection<PreformattedType> _pre;

        [XmlElement("pre")]
        public Collection<PreformattedType> Pre
        {
            get { return this._pre; }
            private set { this._pre = value; }
        }

        [XmlIgnore]
        public bool PreSpecified => this.Pre.Count != 0;

        [XmlIgnore]
        private Collection<Object> _hr;

        [XmlElement("hr")]
        public Collection<Object> Hr
        {
            get { return this._hr; }
            private set { this._hr = value; }
        }

        [XmlIgnore]
        public bool HrSpecified => this.Hr.Count != 0;

        [XmlIgnore]
        private Collection<BlockQuoteType> _blockquote;

        [XmlElement("blockquote")]
        public Collection<BlockQuoteType> Blockquote
        {
            get { return this._blockquote; }
            private set { this._blockquote = value; }
        }

        [XmlIgnore]
        public bool BlockquoteSpecified => this.Blockquote.Count != 0;

        [XmlIgnore]
        private Collection<InlineMarkupType> _p;

        [XmlElement("p")]
        public Collection<InlineMarkupType> P
        {
            get { return this._p; }
            private set { this._p = value; }
        }

        [XmlIgnore]
        public bool PSpecified => this.P.Count != 0;

        [XmlIgnore]
        private Collection<TableType> _table;

        [XmlElement("table")]
        public Collection<TableType> Table
        {
            get { return this._table; }
            private set { this._table = value; }
        }

        [XmlIgnore]
        public bool TableSpecified => this.Table.Count != 0;

        [XmlIgnore]
        private Collection<ImageType> _img;

        [XmlElement("img")]
        public Collection<ImageType> Img
        {
            get { return this._img; }
            private set { this._img = value; }
        }

        [XmlIgnore]
        public bool ImgSpecified => this.Img.Count != 0;
    }
    #endregion

    #region Fields

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
    [XmlType("oscal-metadata-remarks-FIELD", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class OscalMetadataRemarksField : MarkupMultilineDatatype
    {
    }
    #endregion

    #region Assemblies

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">System User</b> : A type of user that interacts with the system based on an associated role.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">System User</b> : A type of user that interacts with the system based on an associated role.")]
    [XmlType("oscal-implementation-common-system-user-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class OscalImplementationCommonSystemUserAssembly
    {
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">User Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this user class elsewhere in this or other OSCAL instances. The locally defined UUID of the system user can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
        /// </summary>
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">User Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this user class elsewhere in this or other OSCAL instances. The locally defined UUID of the system user can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [RegularExpression(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required]
        [XmlAttribute("uuid")]
        public string Uuid { get; set; }

        [XmlElement("title")]
        public OscalImplementationCommonSystemUserAssemblyTitle Title { get; set; }

        [RegularExpression(@"\S(.*\S)?")]
        [XmlElement("short-name")]
        public string ShortName { get; set; }

        [XmlElement("description")]
        public OscalImplementationCommonSystemUserAssemblyDescription Description { get; set; }

        [XmlIgnore]
        private Collection<OscalMetadataPropertyAssembly> _prop;

        [XmlElement("prop")]
        public Collection<OscalMetadataPropertyAssembly> Prop
        {
            get { return this._prop; }
            private set { this._prop = value; }
        }

        [XmlIgnore]
        public bool PropSpecified => this.Prop.Count != 0;

        public OscalImplementationCommonSystemUserAssembly()
        {
            this._prop = new Collection<OscalMetadataPropertyAssembly>();
            this._link = new Collection<OscalMetadataLinkAssembly>();
            this._roleId = new Collection<string>();
            this._authorizedPrivilege = new Collection<OscalImplementationCommonAuthorizedPrivilegeAssembly>();
        }

        [XmlIgnore]
        private Collection<OscalMetadataLinkAssembly> _link;

        [XmlElement("link")]
        public Collection<OscalMetadataLinkAssembly> Link
        {
            get { return this._link; }
            private set { this._link = value; }
        }

        [XmlIgnore]
        public bool LinkSpecified => this.Link.Count != 0;

        [XmlIgnore]
        private Collection<string> _roleId;

        [RegularExpression(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [XmlElement("role-id")]
        public Collection<string> RoleId
        {
            get { return this._roleId; }
            private set { this._roleId = value; }
        }

        [XmlIgnore]
        public bool RoleIdSpecified => this.RoleId.Count != 0;

        [XmlIgnore]
        private Collection<OscalImplementationCommonAuthorizedPrivilegeAssembly> _authorizedPrivilege;

        [XmlElement("authorized-privilege")]
        public Collection<OscalImplementationCommonAuthorizedPrivilegeAssembly> AuthorizedPrivilege
        {
            get { return this._authorizedPrivilege; }
            private set { this._authorizedPrivilege = value; }
        }

        [XmlIgnore]
        public bool AuthorizedPrivilegeSpecified => this.AuthorizedPrivilege.Count != 0;

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        /// </summary>
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        [XmlElement("remarks")]
        public OscalImplementationCommonSystemUserAssemblyRemarks Remarks { get; set; }
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">User Title</b> : A name given to the user, which may be used by a tool for display and navigation.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">User Title</b> : A name given to the user, which may be used by a tool for display and navigation.")]
    [XmlType("OscalImplementationCommonSystemUserAssemblyTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class OscalImplementationCommonSystemUserAssemblyTitle : MarkupLineDatatype
    {
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">User Description</b> : A summary of the user's purpose within the system.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">User Description</b> : A summary of the user's purpose within the system.")]
    [XmlType("OscalImplementationCommonSystemUserAssemblyDescription", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class OscalImplementationCommonSystemUserAssemblyDescription : MarkupMultilineDatatype
    {
    }
    #endregion
}
