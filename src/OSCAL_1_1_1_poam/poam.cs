namespace OSCAL_1_1_1_poam {

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.Xml.Serialization.XmlTypeAttribute("listItemType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class ListItemType : System.Object, IInlineMarkupGroup, IPhraseMarkupGroup, IListsGroup, IBlockTextGroup, IHeadingBlockElementGroup {
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<AnchorType> _a;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InsertType> _insert;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<System.Object> _br;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<CodeType> _code;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _em;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _i;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _b;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _strong;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _sub;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _sup;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _q;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<ImageType> _img;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<ListType> _ul;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<OrderedListType> _ol;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<object> _hr;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;
    
    private System.String[] _text;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("a")]
    public System.Collections.ObjectModel.Collection<AnchorType> A {
        get {
            return this._a;
        }
        private set {
            this._a = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean ASpecified {
        get {
            return (this.A.Count != 0);
        }
    }
    
    public ListItemType() {
            this._a = new System.Collections.ObjectModel.Collection<AnchorType>();
            this._insert = new System.Collections.ObjectModel.Collection<InsertType>();
            this._br = new System.Collections.ObjectModel.Collection<System.Object>();
            this._code = new System.Collections.ObjectModel.Collection<CodeType>();
            this._em = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._i = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._b = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._strong = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sub = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sup = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._q = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._img = new System.Collections.ObjectModel.Collection<ImageType>();
            this._ul = new System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new System.Collections.ObjectModel.Collection<OrderedListType>();
            this._pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this._hr = new System.Collections.ObjectModel.Collection<object>();
            this._blockquote = new System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this._h1 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h2 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h3 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h4 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h5 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h6 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._p = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("insert")]
    public System.Collections.ObjectModel.Collection<InsertType> Insert {
        get {
            return this._insert;
        }
        private set {
            this._insert = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean InsertSpecified {
        get {
            return (this.Insert.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("br")]
    public System.Collections.ObjectModel.Collection<System.Object> Br {
        get {
            return this._br;
        }
        private set {
            this._br = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean BrSpecified {
        get {
            return (this.Br.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("code")]
    public System.Collections.ObjectModel.Collection<CodeType> Code {
        get {
            return this._code;
        }
        private set {
            this._code = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean CodeSpecified {
        get {
            return (this.Code.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("em")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Em {
        get {
            return this._em;
        }
        private set {
            this._em = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean EmSpecified {
        get {
            return (this.Em.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("i")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> I {
        get {
            return this._i;
        }
        private set {
            this._i = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean ISpecified {
        get {
            return (this.I.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("b")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> B {
        get {
            return this._b;
        }
        private set {
            this._b = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean BSpecified {
        get {
            return (this.B.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("strong")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Strong {
        get {
            return this._strong;
        }
        private set {
            this._strong = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean StrongSpecified {
        get {
            return (this.Strong.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sub")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Sub {
        get {
            return this._sub;
        }
        private set {
            this._sub = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean SubSpecified {
        get {
            return (this.Sub.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sup")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Sup {
        get {
            return this._sup;
        }
        private set {
            this._sup = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean SupSpecified {
        get {
            return (this.Sup.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("q")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Q {
        get {
            return this._q;
        }
        private set {
            this._q = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean QSpecified {
        get {
            return (this.Q.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("img")]
    public System.Collections.ObjectModel.Collection<ImageType> Img {
        get {
            return this._img;
        }
        private set {
            this._img = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean ImgSpecified {
        get {
            return (this.Img.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ul")]
    public System.Collections.ObjectModel.Collection<ListType> Ul {
        get {
            return this._ul;
        }
        private set {
            this._ul = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean UlSpecified {
        get {
            return (this.Ul.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ol")]
    public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
        get {
            return this._ol;
        }
        private set {
            this._ol = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean OlSpecified {
        get {
            return (this.Ol.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("pre")]
    public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
        get {
            return this._pre;
        }
        private set {
            this._pre = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean PreSpecified {
        get {
            return (this.Pre.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("hr")]
    public System.Collections.ObjectModel.Collection<object> Hr {
        get {
            return this._hr;
        }
        private set {
            this._hr = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean HrSpecified {
        get {
            return (this.Hr.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("blockquote")]
    public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
        get {
            return this._blockquote;
        }
        private set {
            this._blockquote = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean BlockquoteSpecified {
        get {
            return (this.Blockquote.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h1")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
        get {
            return this._h1;
        }
        private set {
            this._h1 = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean H1Specified {
        get {
            return (this.H1.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h2")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
        get {
            return this._h2;
        }
        private set {
            this._h2 = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean H2Specified {
        get {
            return (this.H2.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h3")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
        get {
            return this._h3;
        }
        private set {
            this._h3 = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean H3Specified {
        get {
            return (this.H3.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h4")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
        get {
            return this._h4;
        }
        private set {
            this._h4 = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean H4Specified {
        get {
            return (this.H4.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h5")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
        get {
            return this._h5;
        }
        private set {
            this._h5 = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean H5Specified {
        get {
            return (this.H5.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h6")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
        get {
            return this._h6;
        }
        private set {
            this._h6 = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean H6Specified {
        get {
            return (this.H6.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("p")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
        get {
            return this._p;
        }
        private set {
            this._p = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean PSpecified {
        get {
            return (this.P.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute()]
    public System.String[] Text {
        get {
            return this._text;
        }
        set {
            this._text = value;
        }
    }
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.Xml.Serialization.XmlTypeAttribute("preformattedType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class PreformattedType : InlineMarkupType {
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.Xml.Serialization.XmlTypeAttribute("blockQuoteType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class BlockQuoteType : System.Object, IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<ListType> _ul;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<OrderedListType> _ol;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<System.Object> _hr;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<TableType> _table;
    
    [System.Xml.Serialization.XmlIgnore()]
    private System.Collections.ObjectModel.Collection<ImageType> _img;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h1")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
        get {
            return this._h1;
        }
        private set {
            this._h1 = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean H1Specified {
        get {
            return (this.H1.Count != 0);
        }
    }
    
    public BlockQuoteType() {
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h2")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
        get {
            return this._h2;
        }
        private set {
            this._h2 = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean H2Specified {
        get {
            return (this.H2.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h3")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
        get {
            return this._h3;
        }
        private set {
            this._h3 = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean H3Specified {
        get {
            return (this.H3.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h4")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
        get {
            return this._h4;
        }
        private set {
            this._h4 = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean H4Specified {
        get {
            return (this.H4.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h5")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
        get {
            return this._h5;
        }
        private set {
            this._h5 = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean H5Specified {
        get {
            return (this.H5.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h6")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
        get {
            return this._h6;
        }
        private set {
            this._h6 = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean H6Specified {
        get {
            return (this.H6.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ul")]
    public System.Collections.ObjectModel.Collection<ListType> Ul {
        get {
            return this._ul;
        }
        private set {
            this._ul = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean UlSpecified {
        get {
            return (this.Ul.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ol")]
    public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
        get {
            return this._ol;
        }
        private set {
            this._ol = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean OlSpecified {
        get {
            return (this.Ol.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("pre")]
    public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
        get {
            return this._pre;
        }
        private set {
            this._pre = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean PreSpecified {
        get {
            return (this.Pre.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("hr")]
    public System.Collections.ObjectModel.Collection<object> Hr {
        get {
            return this._hr;
        }
        private set {
            this._hr = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean HrSpecified {
        get {
            return (this.Hr.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("blockquote")]
    public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
        get {
            return this._blockquote;
        }
        private set {
            this._blockquote = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean BlockquoteSpecified {
        get {
            return (this.Blockquote.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("p")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
        get {
            return this._p;
        }
        private set {
            this._p = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean PSpecified {
        get {
            return (this.P.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("table")]
    public System.Collections.ObjectModel.Collection<TableType> Table {
        get {
            return this._table;
        }
        private set {
            this._table = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean TableSpecified {
        get {
            return (this.Table.Count != 0);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("img")]
    public System.Collections.ObjectModel.Collection<ImageType> Img {
        get {
            return this._img;
        }
        private set {
            this._img = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public System.Boolean ImgSpecified {
        get {
            return (this.Img.Count != 0);
        }
    }
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.Xml.Serialization.XmlTypeAttribute("orderedListType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class OrderedListType : ListType {
    
    private System.String _start;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("start")]
    public System.String Start {
        get {
            return this._start;
        }
        set {
            this._start = value;
        }
    }
}

[System.Serializable]
[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Link</b> : A reference to a local or r" +
    "emote resource, that has a specific relation to the containing object.")]
[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-link-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class OscalMetadataLinkAssembly : System.Object {
    
    private OscalMetadataLinkAssemblyText _text;
    
    private string _href;
    
    private string _rel;
    
    private string _mediaType;
    
    private string _resourceFragment;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("text")]
    public OscalMetadataLinkAssemblyText Text {
        get {
            return this._text;
        }
        set {
            this._text = value;
        }
    }
    
    /// <remarks/>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Hypertext Reference</b> : A resolv" +
        "able URL reference to a resource.")]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("href")]
    public string Href {
        get {
            return this._href;
        }
        set {
            this._href = value;
        }
    }
    
    /// <remarks/>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Link Relation Type</b> : Describes" +
        " the type of relationship provided by the link\'s hypertext reference. This can" +
        " be an indicator of the link\'s purpose.")]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
    [System.Xml.Serialization.XmlAttributeAttribute("rel")]
    public string Rel {
        get {
            return this._rel;
        }
        set {
            this._rel = value;
        }
    }
    
    /// <remarks/>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Media Type</b> : A label that indic" +
        "ates the nature of a resource, as a data serialization or format.")]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
    [System.Xml.Serialization.XmlAttributeAttribute("media-type")]
    public string MediaType {
        get {
            return this._mediaType;
        }
        set {
            this._mediaType = value;
        }
    }
    
    /// <remarks/>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Resource Fragment</b> : In case" +
        " where the href points to a back-matter/resource, this value will indicate the" +
        " URI fragment to append to any rlink associated with the resource. This value" +
        " MUST be URI encoded.")]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
    [System.Xml.Serialization.XmlAttributeAttribute("resource-fragment")]
    public string ResourceFragment {
        get {
            return this._resourceFragment;
        }
        set {
            this._resourceFragment = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Link Text</b> : A textual label to ass" +
    "ociate with the link, which may be used for presentation in a tool.")]
[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.Xml.Serialization.XmlTypeAttribute("OscalMetadataLinkAssemblyText", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class OscalMetadataLinkAssemblyText : MarkupLineDatatype {
}

}
