using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_poam;

[Serializable]
[Description(
    "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Subject Source</b> : Assessment subjects will be identified while conducting the referenced activity-instance."
)]
[GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[XmlType(
    "OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblySource",
    Namespace = "http://csrc.nist.gov/ns/oscal/1.0",
    AnonymousType = true
)]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblySource
{
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference (in this or other OSCAL instances) an assessment activity to be performed as part of the event. The locally defined UUID of the task can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
    /// </summary>
    [Description(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference (in this or other OSCAL instances) an assessment activity to be performed as part of the event. The locally defined UUID of the task can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document."
    )]
    [RegularExpression(
        "[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}"
    )]
    [Required]
    [XmlAttribute("task-uuid")]
    public string TaskUuid { get; set; }
}

[Serializable]
[GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[XmlType(
    "OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblyRemarks",
    Namespace = "http://csrc.nist.gov/ns/oscal/1.0",
    AnonymousType = true
)]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblyRemarks
    : IBlockElementGroup,
        IHeadingBlockElementGroup,
        IListsGroup,
        IBlockTextGroup
{
    [XmlIgnore]
    private Collection<InlineMarkupType> _h1;
    [XmlIgnore]
    private Collection<InlineMarkupType> _h2;
    [XmlIgnore]
    private Collection<InlineMarkupType> _h3;
    [XmlIgnore]
    private Collection<InlineMarkupType> _h4;
    [XmlIgnore]
    private Collection<InlineMarkupType> _h5;
    [XmlIgnore]
    private Collection<InlineMarkupType> _h6;
    [XmlIgnore]
    private Collection<ListType> _ul;
    [XmlIgnore]
    private Collection<OrderedListType> _ol;
    [XmlIgnore]
    private Collection<PreformattedType> _pre;
    [XmlIgnore]
    private Collection<object> _hr;
    [XmlIgnore]
    private Collection<BlockQuoteType> _blockquote;
    [XmlIgnore]
    private Collection<InlineMarkupType> _p;
    [XmlIgnore]
    private Collection<TableType> _table;
    [XmlIgnore]
    private Collection<ImageType> _img;

    [XmlElement("h1")]
    public Collection<InlineMarkupType> H1
    {
        get { return this._h1; }

        private set { this._h1 = value; }
    }

    [XmlIgnore]
    public bool H1Specified
    {
        get { return this.H1.Count != 0; }
    }

    public OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblyRemarks()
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
        this._hr = new Collection<object>();
        this._blockquote = new Collection<BlockQuoteType>();
        this._p = new Collection<InlineMarkupType>();
        this._table = new Collection<TableType>();
        this._img = new Collection<ImageType>();
    }

    [XmlElement("h2")]
    public Collection<InlineMarkupType> H2
    {
        get { return this._h2; }

        private set { this._h2 = value; }
    }

    [XmlIgnore]
    public bool H2Specified
    {
        get { return this.H2.Count != 0; }
    }

    [XmlElement("h3")]
    public Collection<InlineMarkupType> H3
    {
        get { return this._h3; }

        private set { this._h3 = value; }
    }

    [XmlIgnore]
    public bool H3Specified
    {
        get { return this.H3.Count != 0; }
    }

    [XmlElement("h4")]
    public Collection<InlineMarkupType> H4
    {
        get { return this._h4; }

        private set { this._h4 = value; }
    }

    [XmlIgnore]
    public bool H4Specified
    {
        get { return this.H4.Count != 0; }
    }

    [XmlElement("h5")]
    public Collection<InlineMarkupType> H5
    {
        get { return this._h5; }

        private set { this._h5 = value; }
    }

    [XmlIgnore]
    public bool H5Specified
    {
        get { return this.H5.Count != 0; }
    }

    [XmlElement("h6")]
    public Collection<InlineMarkupType> H6
    {
        get { return this._h6; }

        private set { this._h6 = value; }
    }

    [XmlIgnore]
    public bool H6Specified
    {
        get { return this.H6.Count != 0; }
    }

    [XmlElement("ul")]
    public Collection<ListType> Ul
    {
        get { return this._ul; }

        private set { this._ul = value; }
    }

    [XmlIgnore]
    public bool UlSpecified
    {
        get { return this.Ul.Count != 0; }
    }

    [XmlElement("ol")]
    public Collection<OrderedListType> Ol
    {
        get { return this._ol; }

        private set { this._ol = value; }
    }

    [XmlIgnore]
    public bool OlSpecified
    {
        get { return this.Ol.Count != 0; }
    }

    [XmlElement("pre")]
    public Collection<PreformattedType> Pre
    {
        get { return this._pre; }

        private set { this._pre = value; }
    }

    [XmlIgnore]
    public bool PreSpecified
    {
        get { return this.Pre.Count != 0; }
    }

    [XmlElement("hr")]
    public Collection<object> Hr
    {
        get { return this._hr; }

        private set { this._hr = value; }
    }

    [XmlIgnore]
    public bool HrSpecified
    {
        get { return this.Hr.Count != 0; }
    }

    [XmlElement("blockquote")]
    public Collection<BlockQuoteType> Blockquote
    {
        get { return this._blockquote; }

        private set { this._blockquote = value; }
    }

    [XmlIgnore]
    public bool BlockquoteSpecified
    {
        get { return this.Blockquote.Count != 0; }
    }

    [XmlElement("p")]
    public Collection<InlineMarkupType> P
    {
        get { return this._p; }

        private set { this._p = value; }
    }

    [XmlIgnore]
    public bool PSpecified
    {
        get { return this.P.Count != 0; }
    }

    [XmlElement("table")]
    public Collection<TableType> Table
    {
        get { return this._table; }

        private set { this._table = value; }
    }

    [XmlIgnore]
    public bool TableSpecified
    {
        get { return this.Table.Count != 0; }
    }

    [XmlElement("img")]
    public Collection<ImageType> Img
    {
        get { return this._img; }

        private set { this._img = value; }
    }

    [XmlIgnore]
    public bool ImgSpecified
    {
        get { return this.Img.Count != 0; }
    }
}
