using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_poam
{
    /// <remarks/>
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(TypeName = "codeType", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public class CodeType : InlineMarkupType
    {
        /// <remarks/>
        [XmlAttribute(AttributeName = "class")]
        public string Class { get; set; }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(TypeName = "imageType", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public class ImageType
    {
        /// <remarks/>
        [XmlAttribute(AttributeName = "alt")]
        public string Alt { get; set; }

        /// <remarks/>
        [Required]
        [XmlAttribute(AttributeName = "src")]
        public string Src { get; set; }

        /// <remarks/>
        [XmlAttribute(AttributeName = "title")]
        public string Title { get; set; }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Description("An insert can be used to identify a placeholder for dynamically inserting text related to a specific object, which is referenced by the object's identifier using an <code xmlns=\"\">id-ref</code> . This insert mechanism allows the selection of which text value from the object to dynamically include based on the application's display requirements.")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(TypeName = "insertType", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public class InsertType
    {
        /// <remarks/>
        [Description("The type of object to include from (e.g., parameter, control, component, role, etc.)")]
        [Required]
        [XmlAttribute(AttributeName = "type")]
        public string Type { get; set; }

        /// <remarks/>
        [Description("The identity of the object to insert a value for. The identity will be selected from the index of objects of the specified <code xmlns=\"\">type</code> . The specific value to include is based on the application's display requirements, which will likely use a specific data element associated with the <code xmlns=\"\">type</code> (e.g., title, identifier, value, etc.) that is appropriate for the application.")]
        [Required]
        [XmlAttribute(AttributeName = "id-ref")]
        public string IdRef { get; set; }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(TypeName = "OscalMetadataMetadataAssemblyRevisions", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    public class OscalMetadataMetadataAssemblyRevisions
    {
        /// <remarks/>
        [XmlElement("revision")]
        public System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyRevisionsRevision> Revision { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool RevisionSpecified
        {
            get => Revision.Count != 0;
        }

        /// <remarks/>
        public OscalMetadataMetadataAssemblyRevisions()
        {
            Revision = new System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyRevisionsRevision>();
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Revision History Entry</b> : An entry in a sequential list of revisions to the containing document, expected to be in reverse chronological order (i.e. latest first).")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(TypeName = "OscalMetadataMetadataAssemblyRevisionsRevision", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    public class OscalMetadataMetadataAssemblyRevisionsRevision
    {
        /// <remarks/>
        [XmlElement("title")]
        public OscalMetadataMetadataAssemblyRevisionsRevisionTitle Title { get; set; }

        /// <remarks/>
        [XmlElement(DataType = "dateTime", ElementName = "published")]
        [RegularExpression("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        public System.DateTime Published { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public bool PublishedSpecified { get; set; }

        /// <remarks/>
        [XmlElement(DataType = "dateTime", ElementName = "last-modified")]
        [RegularExpression("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        public System.DateTime LastModified { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public bool LastModifiedSpecified { get; set; }

        /// <remarks/>
        [Required]
        [XmlElement("version")]
        [RegularExpression("\\S(.*\\S)?")]
        public string Version { get; set; }

        /// <remarks/>
        [XmlElement("oscal-version")]
        [RegularExpression("\\S(.*\\S)?")]
        public string OscalVersion { get; set; }

        /// <remarks/>
        [XmlElement("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool PropSpecified
        {
            get => Prop.Count != 0;
        }

        /// <remarks/>
        [XmlElement("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool LinkSpecified
        {
            get => Link.Count != 0;
        }

        /// <remarks/>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [XmlElement("remarks")]
        public OscalMetadataMetadataAssemblyRevisionsRevisionRemarks Remarks { get; set; }

        /// <remarks/>
        public OscalMetadataMetadataAssemblyRevisionsRevision()
        {
            Prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            Link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Document Title</b> : A name given to the document revision, which may be used by a tool for display and navigation.")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(TypeName = "OscalMetadataMetadataAssemblyRevisionsRevisionTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalMetadataMetadataAssemblyRevisionsRevisionTitle : MarkupLineDatatype
    {
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Property</b> : An attribute, characteristic, or quality of the containing object expressed as a namespace qualified name/value pair.")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(TypeName = "oscal-metadata-property-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalMetadataPropertyAssembly
    {
        /// <remarks/>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [XmlElement("remarks")]
        public OscalMetadataPropertyAssemblyRemarks Remarks { get; set; }

        /// <remarks/>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Property Name</b> : A textual label, within a namespace, that uniquely identifies a specific attribute, characteristic, or quality of the property's containing object.")]
        [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [Required]
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <remarks/>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Property Universally Unique Identifier</b> : A unique identifier for a property.")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [XmlAttribute("uuid")]
        public string Uuid { get; set; }

        /// <remarks/>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Property Namespace</b> : A namespace qualifying the property's name. This allows different organizations to associate distinct semantics with the same name.")]
        [RegularExpression("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
        [XmlAttribute("ns")]
        public string Ns { get; set; }

        /// <remarks/>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Property Value</b> : Indicates the value of the attribute, characteristic, or quality.")]
        [RegularExpression("\\S(.*\\S)?")]
        [Required]
        [XmlAttribute("value")]
        public string Value { get; set; }

        /// <remarks/>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Property Class</b> : A textual label that provides a sub-type or characterization of the property's name.")]
        [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [XmlAttribute("class")]
        public string Class { get; set; }

        /// <remarks/>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Property Group</b> : An identifier for relating distinct sets of properties.")]
        [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [XmlAttribute("group")]
        public string Group { get; set; }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(TypeName = "OscalMetadataPropertyAssemblyRemarks", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    public class OscalMetadataPropertyAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
        /// <remarks/>
        [XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool H1Specified
        {
            get => H1.Count != 0;
        }

        /// <remarks/>
        [XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool H2Specified
        {
            get => H2.Count != 0;
        }

        /// <remarks/>
        [XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool H3Specified
        {
            get => H3.Count != 0;
        }

        /// <remarks/>
        [XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool H4Specified
        {
            get => H4.Count != 0;
        }

        /// <remarks/>
        [XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool H5Specified
        {
            get => H5.Count != 0;
        }

        /// <remarks/>
        [XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool H6Specified
        {
            get => H6.Count != 0;
        }

        /// <remarks/>
        [XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool UlSpecified
        {
            get => Ul.Count != 0;
        }

        /// <remarks/>
        [XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool OlSpecified
        {
            get => Ol.Count != 0;
        }

        /// <remarks/>
        [XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool PreSpecified
        {
            get => Pre.Count != 0;
        }

        /// <remarks/>
        [XmlElement("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool HrSpecified
        {
            get => Hr.Count != 0;
        }

        /// <remarks/>
        [XmlElement("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool BlockquoteSpecified
        {
            get => Blockquote.Count != 0;
        }

        /// <remarks/>
        [XmlElement("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool PSpecified
        {
            get => P.Count != 0;
        }

        /// <remarks/>
        [XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool TableSpecified
        {
            get => Table.Count != 0;
        }

        /// <remarks/>
        [XmlElement("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool ImgSpecified
        {
            get => Img.Count != 0;
        }

        /// <remarks/>
        public OscalMetadataPropertyAssemblyRemarks()
        {
            H1 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            H2 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            H3 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            H4 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            H5 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            H6 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            Ul = new System.Collections.ObjectModel.Collection<ListType>();
            Ol = new System.Collections.ObjectModel.Collection<OrderedListType>();
            Pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            Hr = new System.Collections.ObjectModel.Collection<object>();
            Blockquote = new System.Collections.ObjectModel.Collection<BlockQuoteType>();
            P = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            Table = new System.Collections.ObjectModel.Collection<TableType>();
            Img = new System.Collections.ObjectModel.Collection<ImageType>();
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(TypeName = "tableType", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public class TableType
    {
        /// <remarks/>
        [Required]
        [XmlElement("tr")]
        public System.Collections.ObjectModel.Collection<TableRowType> Tr { get; private set; }

        /// <remarks/>
        public TableType()
        {
            Tr = new System.Collections.ObjectModel.Collection<TableRowType>();
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(TypeName = "tableRowType", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public class TableRowType
    {
        /// <remarks/>
        [XmlElement("td")]
        public System.Collections.ObjectModel.Collection<TableCellType> Td { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool TdSpecified
        {
            get => Td.Count != 0;
        }

        /// <remarks/>
        [XmlElement("th")]
        public System.Collections.ObjectModel.Collection<TableCellType> Th { get; private set; }

        /// <remarks/>
        [XmlIgnore]
        public bool ThSpecified
        {
            get => Th.Count != 0;
        }

        /// <remarks/>
        public TableRowType()
        {
            Td = new System.Collections.ObjectModel.Collection<TableCellType>();
            Th = new System.Collections.ObjectModel.Collection<TableCellType>();
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(TypeName = "tableCellType", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public class TableCellType : InlineMarkupType
    {
        /// <remarks/>
        [DefaultValue(AlignType.Left)]
        [XmlAttribute("align")]
        public AlignType Align { get; set; }

        /// <remarks/>
        public TableCellType()
        {
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(TypeName = "listType", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [XmlInclude(typeof(OrderedListType))]
    public class ListType
    {
        /// <remarks/>
        [Required]
        [XmlElement("li")]
        public System.Collections.ObjectModel.Collection<ListItemType> Li { get; private set; }

        /// <remarks/>
        public ListType()
        {
            Li = new System.Collections.ObjectModel.Collection<ListItemType>();
        }
    }
}
