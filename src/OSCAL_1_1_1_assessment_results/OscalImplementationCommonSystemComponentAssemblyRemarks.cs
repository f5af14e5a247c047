namespace OSCAL_1_1_1_assessment_results {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalImplementationCommonSystemComponentAssemblyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalImplementationCommonSystemComponentAssemblyRemarks : object, IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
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
        private System.Collections.ObjectModel.Collection<object> _hr;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;

        /// <summary>
        ///Gets or sets the h1 element.
        ///</summary>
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
        ///Gets or sets a value indicating whether the single H1 property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }

        /// <summary>
        ///Initializes a new instance of the OscalImplementationCommonSystemComponentAssemblyRemarks class.
        ///</summary>
        public OscalImplementationCommonSystemComponentAssemblyRemarks() {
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

        /// <summary>
        ///Gets or sets the h2 element.
        ///</summary>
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
        ///Gets or sets a value indicating whether the single H2 property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }

        /// <summary>
        ///Gets or sets the h3 element.
        ///</summary>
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
        ///Gets or sets a value indicating whether the single H3 property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }

        /// <summary>
        ///Gets or sets the h4 element.
        ///</summary>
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
        ///Gets or sets a value indicating whether the single H4 property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }

        /// <summary>
        ///Gets or sets the h5 element.
        ///</summary>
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
        ///Gets or sets a value indicating whether the single H5 property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }

        /// <summary>
        ///Gets or sets the h6 element.
        ///</summary>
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
        ///Gets or sets a value indicating whether the single H6 property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }

        /// <summary>
        ///Gets or sets the ul element.
        ///</summary>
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
        ///Gets or sets a value indicating whether the single Ul property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }

        /// <summary>
        ///Gets or sets the ol element.
        ///</summary>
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
        ///Gets or sets a value indicating whether the single Ol property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }

        /// <summary>
        ///Gets or sets the pre element.
        ///</summary>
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
        ///Gets or sets a value indicating whether the single Pre property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }

        /// <summary>
        ///Gets or sets the hr element.
        ///</summary>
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
        ///Gets or sets a value indicating whether the single Hr property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }

        /// <summary>
        ///Gets or sets the blockquote element.
        ///</summary>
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
        ///Gets or sets a value indicating whether the single Blockquote property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }

        /// <summary>
        ///Gets or sets the p element.
        ///</summary>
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
        ///Gets or sets a value indicating whether the single P property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }

        /// <summary>
        ///Gets or sets the table element.
        ///</summary>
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
        ///Gets or sets a value indicating whether the single Table property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }

        /// <summary>
        ///Gets or sets the img element.
        ///</summary>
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
        ///Gets or sets a value indicating whether the single Img property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }
}
