using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Xml.Schema;
using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;

namespace OSCAL_1_0_0_complete_schema;

/// <remarks/>
[Serializable()]
[DesignerCategory("code")]
[DebuggerStepThrough()]
[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
[XmlType(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0", TypeName="Oscal_Metadata_Responsible_Role_ASSEMBLYRemarks")]
public partial class Oscal_Metadata_Responsible_Role_ASSEMBLYRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
    
    private Collection<InlineMarkupType> _h1;
    
    private Collection<InlineMarkupType> _h2;
    
    private Collection<InlineMarkupType> _h3;
    
    private Collection<InlineMarkupType> _h4;
    
    private Collection<InlineMarkupType> _h5;
    
    private Collection<InlineMarkupType> _h6;
    
    private Collection<ListType> _ul;
    
    private Collection<OrderedListType> _ol;
    
    private Collection<PreformattedType> _pre;
    
    private Collection<object> _hr;
    
    private Collection<BlockQuoteType> _blockquote;
    
    private Collection<InlineMarkupType> _p;
    
    private Collection<TableType> _table;
    
    private Collection<ImageType> _img;
    
    /// <remarks/>
    [XmlElement("h1")]
    public Collection<InlineMarkupType> H1 {
        get {
            return _h1;
        }
        private set {
            _h1 = value;
        }
    }
    
    [XmlIgnore()]
    public bool H1Specified {
        get {
            return (this.H1.Count != 0);
        }
    }
    
    public Oscal_Metadata_Responsible_Role_ASSEMBLYRemarks() {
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
    
    /// <remarks/>
    [XmlElement("h2")]
    public Collection<InlineMarkupType> H2 {
        get {
            return _h2;
        }
        private set {
            _h2 = value;
        }
    }
    
    [XmlIgnore()]
    public bool H2Specified {
        get {
            return (this.H2.Count != 0);
        }
    }
    
    /// <remarks/>
    [XmlElement("h3")]
    public Collection<InlineMarkupType> H3 {
        get {
            return _h3;
        }
        private set {
            _h3 = value;
        }
    }
    
    [XmlIgnore()]
    public bool H3Specified {
        get {
            return (this.H3.Count != 0);
        }
    }
    
    /// <remarks/>
    [XmlElement("h4")]
    public Collection<InlineMarkupType> H4 {
        get {
            return _h4;
        }
        private set {
            _h4 = value;
        }
    }
    
    [XmlIgnore()]
    public bool H4Specified {
        get {
            return (this.H4.Count != 0);
        }
    }
    
    /// <remarks/>
    [XmlElement("h5")]
    public Collection<InlineMarkupType> H5 {
        get {
            return _h5;
        }
        private set {
            _h5 = value;
        }
    }
    
    [XmlIgnore()]
    public bool H5Specified {
        get {
            return (this.H5.Count != 0);
        }
    }
    
    /// <remarks/>
    [XmlElement("h6")]
    public Collection<InlineMarkupType> H6 {
        get {
            return _h6;
        }
        private set {
            _h6 = value;
        }
    }
    
    [XmlIgnore()]
    public bool H6Specified {
        get {
            return (this.H6.Count != 0);
        }
    }
    
    /// <remarks/>
    [XmlElement("ul")]
    public Collection<ListType> Ul {
        get {
            return _ul;
        }
        private set {
            _ul = value;
        }
    }
    
    [XmlIgnore()]
    public bool UlSpecified {
        get {
            return (this.Ul.Count != 0);
        }
    }
    
    /// <remarks/>
    [XmlElement("ol")]
    public Collection<OrderedListType> Ol {
        get {
            return _ol;
        }
        private set {
            _ol = value;
        }
    }
    
    [XmlIgnore()]
    public bool OlSpecified {
        get {
            return (this.Ol.Count != 0);
        }
    }
    
    /// <remarks/>
    [XmlElement("pre")]
    public Collection<PreformattedType> Pre {
        get {
            return _pre;
        }
        private set {
            _pre = value;
        }
    }
    
    [XmlIgnore()]
    public bool PreSpecified {
        get {
            return (this.Pre.Count != 0);
        }
    }
    
    /// <remarks/>
    [XmlElement("hr")]
    public Collection<object> Hr {
        get {
            return _hr;
        }
        private set {
            _hr = value;
        }
    }
    
    [XmlIgnore()]
    public bool HrSpecified {
        get {
            return (this.Hr.Count != 0);
        }
    }
    
    /// <remarks/>
    [XmlElement("blockquote")]
    public Collection<BlockQuoteType> Blockquote {
        get {
            return _blockquote;
        }
        private set {
            _blockquote = value;
        }
    }
    
    [XmlIgnore()]
    public bool BlockquoteSpecified {
        get {
            return (this.Blockquote.Count != 0);
        }
    }
    
    /// <remarks/>
    [XmlElement("p")]
    public Collection<InlineMarkupType> P {
        get {
            return _p;
        }
        private set {
            _p = value;
        }
    }
    
    [XmlIgnore()]
    public bool PSpecified {
        get {
            return (this.P.Count != 0);
        }
    }
    
    /// <remarks/>
    [XmlElement("table")]
    public Collection<TableType> Table {
        get {
            return _table;
        }
        private set {
            _table = value;
        }
    }
    
    [XmlIgnore()]
    public bool TableSpecified {
        get {
            return (this.Table.Count != 0);
        }
    }
    
    /// <remarks/>
    [XmlElement("img")]
    public Collection<ImageType> Img {
        get {
            return _img;
        }
        private set {
            _img = value;
        }
    }
    
    [XmlIgnore()]
    public bool ImgSpecified {
        get {
            return (this.Img.Count != 0);
        }
    }
}
