using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_0_0_complete_schema;

[Serializable]
[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
public class Oscal_Ssp_By_Component_ASSEMBLYSatisfiedRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
{
    [XmlIgnore]
    private Collection<InlineMarkupType> _h1 = new Collection<InlineMarkupType>();
    [XmlIgnore]
    private Collection<InlineMarkupType> _h2 = new Collection<InlineMarkupType>();
    [XmlIgnore]
    private Collection<InlineMarkupType> _h3 = new Collection<InlineMarkupType>();
    [XmlIgnore]
    private Collection<InlineMarkupType> _h4 = new Collection<InlineMarkupType>();
    [XmlIgnore]
    private Collection<InlineMarkupType> _h5 = new Collection<InlineMarkupType>();
    [XmlIgnore]
    private Collection<InlineMarkupType> _h6 = new Collection<InlineMarkupType>();
    [XmlIgnore]
    private Collection<ListType> _ul = new Collection<ListType>();
    [XmlIgnore]
    private Collection<OrderedListType> _ol = new Collection<OrderedListType>();
    [XmlIgnore]
    private Collection<PreformattedType> _pre = new Collection<PreformattedType>();
    [XmlIgnore]
    private Collection<object> _hr = new Collection<object>();
    [XmlIgnore]
    private Collection<BlockQuoteType> _blockquote = new Collection<BlockQuoteType>();
    [XmlIgnore]
    private Collection<InlineMarkupType> _p = new Collection<InlineMarkupType>();
    [XmlIgnore]
    private Collection<TableType> _table = new Collection<TableType>();
    [XmlIgnore]
    private Collection<ImageType> _img = new Collection<ImageType>();

    [XmlElement("h1")]
    public Collection<InlineMarkupType> H1 { get => _h1; private set => _h1 = value; }

    [XmlIgnore]
    public bool H1Specified => H1.Count != 0;

    [XmlElement("h2")]
    public Collection<InlineMarkupType> H2 { get => _h2; private set => _h2 = value; }

    [XmlIgnore]
    public bool H2Specified => H2.Count != 0;

    [XmlElement("h3")]
    public Collection<InlineMarkupType> H3 { get => _h3; private set => _h3 = value; }

    [XmlIgnore]
    public bool H3Specified => H3.Count != 0;

    [XmlElement("h4")]
    public Collection<InlineMarkupType> H4 { get => _h4; private set => _h4 = value; }

    [XmlIgnore]
    public bool H4Specified => H4.Count != 0;

    [XmlElement("h5")]
    public Collection<InlineMarkupType> H5 { get => _h5; private set => _h5 = value; }

    [XmlIgnore]
    public bool H5Specified => H5.Count != 0;

    [XmlElement("h6")]
    public Collection<InlineMarkupType> H6 { get => _h6; private set => _h6 = value; }

    [XmlIgnore]
    public bool H6Specified => H6.Count != 0;

    [XmlElement("ul")]
    public Collection<ListType> Ul { get => _ul; private set => _ul = value; }

    [XmlIgnore]
    public bool UlSpecified => Ul.Count != 0;

    [XmlElement("ol")]
    public Collection<OrderedListType> Ol { get => _ol; private set => _ol = value; }

    [XmlIgnore]
    public bool OlSpecified => Ol.Count != 0;

    [XmlElement("pre")]
    public Collection<PreformattedType> Pre { get => _pre; private set => _pre = value; }

    [XmlIgnore]
    public bool PreSpecified => Pre.Count != 0;

    [XmlElement("hr")]
    public Collection<object> Hr { get => _hr; private set => _hr = value; }

    [XmlIgnore]
    public bool HrSpecified => Hr.Count != 0;

    [XmlElement("blockquote")]
    public Collection<BlockQuoteType> Blockquote { get => _blockquote; private set => _blockquote = value; }

    [XmlIgnore]
    public bool BlockquoteSpecified => Blockquote.Count != 0;

    [XmlElement("p")]
    public Collection<InlineMarkupType> P { get => _p; private set => _p = value; }

    [XmlIgnore]
    public bool PSpecified => P.Count != 0;

    [XmlElement("table")]
    public Collection<TableType> Table { get => _table; private set => _table = value; }

    [XmlIgnore]
    public bool TableSpecified => Table.Count != 0;

    [XmlElement("img")]
    public Collection<ImageType> Img { get => _img; private set => _img = value; }

    [XmlIgnore]
    public bool ImgSpecified => Img.Count != 0;
}
