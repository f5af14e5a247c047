namespace OSCAL_1_1_1_assessment_plan {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    
    
    /// <summary>
    /// Class representing the OscalMetadataActionAssemblyRemarks XSD type.
    /// </summary>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute("OscalMetadataActionAssemblyRemarks", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalMetadataActionAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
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

        /// <summary>
        /// Gets the _h1 value.
        /// </summary>
        [XmlElementAttribute("h1")]
        public Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return ((this.H1.Count != 0) 
                            == true);
            }
        }
        
        /// <remarks/>
        public OscalMetadataActionAssemblyRemarks() {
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
        
        /// <summary>
        /// Gets the _h2 value.
        /// </summary>
        [XmlElementAttribute("h2")]
        public Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return ((this.H2.Count != 0) 
                            == true);
            }
        }
        
        /// <summary>
        /// Gets the _h3 value.
        /// </summary>
        [XmlElementAttribute("h3")]
        public Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return ((this.H3.Count != 0) 
                            == true);
            }
        }
        
        /// <summary>
        /// Gets the _h4 value.
        /// </summary>
        [XmlElementAttribute("h4")]
        public Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return ((this.H4.Count != 0) 
                            == true);
            }
        }
        
        /// <summary>
        /// Gets the _h5 value.
        /// </summary>
        [XmlElementAttribute("h5")]
        public Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return ((this.H5.Count != 0) 
                            == true);
            }
        }
        
        /// <summary>
        /// Gets the _h6 value.
        /// </summary>
        [XmlElementAttribute("h6")]
        public Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return ((this.H6.Count != 0) 
                            == true);
            }
        }
        
        /// <summary>
        /// Gets the _ul value.
        /// </summary>
        [XmlElementAttribute("ul")]
        public Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return ((this.Ul.Count != 0) 
                            == true);
            }
        }
        
        /// <summary>
        /// Gets the _ol value.
        /// </summary>
        [XmlElementAttribute("ol")]
        public Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return ((this.Ol.Count != 0) 
                            == true);
            }
        }
        
        /// <summary>
        /// Gets the _pre value.
        /// </summary>
        [XmlElementAttribute("pre")]
        public Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return ((this.Pre.Count != 0) 
                            == true);
            }
        }
        
        /// <summary>
        /// Gets the _hr value.
        /// </summary>
        [XmlElementAttribute("hr")]
        public Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return ((this.Hr.Count != 0) 
                            == true);
            }
        }
        
        /// <summary>
        /// Gets the _blockquote value.
        /// </summary>
        [XmlElementAttribute("blockquote")]
        public Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return ((this.Blockquote.Count != 0) 
                            == true);
            }
        }

        /// <summary>
        /// Gets the _p value.
        /// </summary>
        [XmlElementAttribute("p")]
        public Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return ((this.P.Count != 0) 
                            == true);
            }
        }
        
        /// <summary>
        /// Gets the _table value.
        /// </summary>
        [XmlElementAttribute("table")]
        public Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return ((this.Table.Count != 0) 
                            == true);
            }
        }
        
        /// <summary>
        /// Gets the _img value.
        /// </summary>
        [XmlElementAttribute("img")]
        public Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return ((this.Img.Count != 0) 
                            == true);
            }
        }
    }
}
