using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_plan;

[GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType("OscalAssessmentCommonCharacterizationAssemblyFacetRemarks",
    Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
public class OscalAssessmentCommonCharacterizationAssemblyFacetRemarks : IBlockElementGroup,
    IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
{
    [XmlIgnore] private Collection<InlineMarkupType> _h1;

    [XmlElement("h1")]
    public Collection<InlineMarkupType> H1
    {
        get => _h1;
        private set => _h1 = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool H1Specified => H1.Count != 0;

    public OscalAssessmentCommonCharacterizationAssemblyFacetRemarks()
    {
        _h1 = [];
        _h2 = [];
        _h3 = [];
        _h4 = [];
        _h5 = [];
        _h6 = [];
        _ul = [];
        _ol = [];
        _pre = [];
        _hr = [];
        _blockquote = [];
        _p = [];
        _table = [];
        _img = [];
    }

    [XmlIgnore] private Collection<InlineMarkupType> _h2;

    [XmlElement("h2")]
    public Collection<InlineMarkupType> H2
    {
        get => _h2;
        private set => _h2 = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool H2Specified => H2.Count != 0;

    [XmlIgnore] private Collection<InlineMarkupType> _h3;

    [XmlElement("h3")]
    public Collection<InlineMarkupType> H3
    {
        get => _h3;
        private set => _h3 = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool H3Specified => H3.Count != 0;

    [XmlIgnore] private Collection<InlineMarkupType> _h4;

    [XmlElement("h4")]
    public Collection<InlineMarkupType> H4
    {
        get => _h4;
        private set => _h4 = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool H4Specified => H4.Count != 0;

    [XmlIgnore] private Collection<InlineMarkupType> _h5;

    [XmlElement("h5")]
    public Collection<InlineMarkupType> H5
    {
        get => _h5;
        private set => _h5 = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool H5Specified => H5.Count != 0;

    [XmlIgnore] private Collection<InlineMarkupType> _h6;

    [XmlElement("h6")]
    public Collection<InlineMarkupType> H6
    {
        get => _h6;
        private set => _h6 = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool H6Specified => H6.Count != 0;

    [XmlIgnore] private Collection<ListType> _ul;

    [XmlElement("ul")]
    public Collection<ListType> Ul
    {
        get => _ul;
        private set => _ul = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool UlSpecified => Ul.Count != 0;

    [XmlIgnore] private Collection<OrderedListType> _ol;

    [XmlElement("ol")]
    public Collection<OrderedListType> Ol
    {
        get => _ol;
        private set => _ol = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool OlSpecified => Ol.Count != 0;

    [XmlIgnore] private Collection<PreformattedType> _pre;

    [XmlElement("pre")]
    public Collection<PreformattedType> Pre
    {
        get => _pre;
        private set => _pre = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool PreSpecified => Pre.Count != 0;

    [XmlIgnore] private Collection<object> _hr;

    [XmlElement("hr")]
    public Collection<object> Hr
    {
        get => _hr;
        private set => _hr = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool HrSpecified => Hr.Count != 0;

    [XmlIgnore] private Collection<BlockQuoteType> _blockquote;

    [XmlElement("blockquote")]
    public Collection<BlockQuoteType> Blockquote
    {
        get => _blockquote;
        private set => _blockquote = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool BlockquoteSpecified => Blockquote.Count != 0;

    [XmlIgnore] private Collection<InlineMarkupType> _p;

    [XmlElement("p")]
    public Collection<InlineMarkupType> P
    {
        get => _p;
        private set => _p = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool PSpecified => P.Count != 0;

    [XmlIgnore] private Collection<TableType> _table;

    [XmlElement("table")]
    public Collection<TableType> Table
    {
        get => _table;
        private set => _table = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool TableSpecified => Table.Count != 0;

    [XmlIgnore] private Collection<ImageType> _img;

    [XmlElement("img")]
    public Collection<ImageType> Img
    {
        get => _img;
        private set => _img = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool ImgSpecified => Img.Count != 0;
}
