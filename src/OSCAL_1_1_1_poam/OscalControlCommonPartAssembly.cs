namespace OSCAL_1_1_1_poam {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Control common Part Assembly
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("oscal-control-common-part-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part</b> : "+
        "An annotated, markup-based textual element of a control\'s or catalog" +
        " group\'s definition, or a child of another part.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OscalControlCommonPartAssembly : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
        /// <summary>
        /// Part Title
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalControlCommonPartAssemblyTitle Title { get; set; }
        
        /// <summary>
        /// Collection of property elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        /// <summary>
        /// Collection of property elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Prop property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return this.Prop.Count != 0;
            }
        }
        
        public OscalControlCommonPartAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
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
            this._part = new System.Collections.ObjectModel.Collection<OscalControlCommonPartAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }
        
        /// <summary>
        /// Collection of h1 elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;
        
        /// <summary>
        /// Collection of h1 elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the H1 property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return this.H1.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of h2 elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;
        
        /// <summary>
        /// Collection of h2 elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the H2 property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return this.H2.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of h3 elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;
        
        /// <summary>
        /// Collection of h3 elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the H3 property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return this.H3.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of h4 elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;
        
        /// <summary>
        /// Collection of h4 elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the H4 property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return this.H4.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of h5 elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;
        
        /// <summary>
        /// Collection of h5 elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the H5 property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return this.H5.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of h6 elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;
        
        /// <summary>
        /// Collection of h6 elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the H6 property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return this.H6.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of ul elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        /// <summary>
        /// Collection of ul elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Ul property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return this.Ul.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of ol elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;
        
        /// <summary>
        /// Collection of ol elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Ol property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return this.Ol.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of pre elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        /// <summary>
        /// Collection of pre elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Pre property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return this.Pre.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of hr elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<object> _hr;
        
        /// <summary>
        /// Collection of hr elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Hr property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return this.Hr.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of blockquote elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;
        
        /// <summary>
        /// Collection of blockquote elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Blockquote property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return this.Blockquote.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of p elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;
        
        /// <summary>
        /// Collection of p elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the P property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return this.P.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of table elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        
        /// <summary>
        /// Collection of table elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Table property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return this.Table.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of img elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;
        
        /// <summary>
        /// Collection of img elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Img property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return this.Img.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of part elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalControlCommonPartAssembly> _part;
        
        /// <summary>
        /// Collection of part elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("part")]
        public System.Collections.ObjectModel.Collection<OscalControlCommonPartAssembly> Part {
            get {
                return this._part;
            }
            private set {
                this._part = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Part property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartSpecified {
            get {
                return this.Part.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of link elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        /// <summary>
        /// Collection of link elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Link property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return this.Link.Count != 0;
            }
        }
        
        /// <summary>
        /// Part Identifier
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part Identifier</b> : "+
            "A unique identifier for the part.")]
        public string Id { get; set; }
        
        /// <summary>
        /// Part Name
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part Name</b> : "+
            "A textual label that uniquely identifies the part\'s semantic type" +
            ", which exists in a value space qualified by the ns.")]
        public string Name { get; set; }
        
        /// <summary>
        /// Part Namespace
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("ns")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part Namespace</b> : "+
            "An optional namespace qualifying the part\'s name. This allows dif" +
            "ferent organizations to associate distinct semantics with the sam" +
            "e name.")]
        public string Ns { get; set; }
        
        /// <summary>
        /// Part Class
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part Class</b> : "+
            "An optional textual providing a sub-type or characterization of t" +
            "he part\'s name, or a category to which the part belongs.")]
        public string Class { get; set; }
    }
}
