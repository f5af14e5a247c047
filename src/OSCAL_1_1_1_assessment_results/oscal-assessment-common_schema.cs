#pragma warning disable 1591

namespace OSCAL_1_1_1_assessment_results {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.Collections.ObjectModel;
    
    
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonReviewedControlsAssemblyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    public class OscalAssessmentCommonReviewedControlsAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h1;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h2;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h3;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h4;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h5;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<OrderedListType> _ol;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<object> _hr;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockQuoteType> _blockquote;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _p;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<TableType> _table;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ImageType> _img;
        
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public Collection<InlineMarkupType> H1 {
            get {
                return _h1;
            }
            private set {
                _h1 = value;
            }
        }
        
        /// <summary>
        ///Supports specifying H1 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get { return H1.Count != 0; }
        }
        
        public OscalAssessmentCommonReviewedControlsAssemblyRemarks() {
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

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public Collection<InlineMarkupType> H2 {
            get {
                return _h2;
            }
            private set {
                _h2 = value;
            }
        }

        /// <summary>
        ///Supports specifying H2 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get { return H2.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public Collection<InlineMarkupType> H3 {
            get {
                return _h3;
            }
            private set {
                _h3 = value;
            }
        }

        /// <summary>
        ///Supports specifying H3 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get { return H3.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public Collection<InlineMarkupType> H4 {
            get {
                return _h4;
            }
            private set {
                _h4 = value;
            }
        }

        /// <summary>
        ///Supports specifying H4 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get { return H4.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public Collection<InlineMarkupType> H5 {
            get {
                return _h5;
            }
            private set {
                _h5 = value;
            }
        }

        /// <summary>
        ///Supports specifying H5 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get { return H5.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public Collection<InlineMarkupType> H6 {
            get {
                return _h6;
            }
            private set {
                _h6 = value;
            }
        }

        /// <summary>
        ///Supports specifying H6 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get { return H6.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public Collection<ListType> Ul {
            get {
                return _ul;
            }
            private set {
                _ul = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Ul Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get { return Ul.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public Collection<OrderedListType> Ol {
            get {
                return _ol;
            }
            private set {
                _ol = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Ol Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get { return Ol.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public Collection<PreformattedType> Pre {
            get {
                return _pre;
            }
            private set {
                _pre = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Pre Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get { return Pre.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public Collection<object> Hr {
            get {
                return _hr;
            }
            private set {
                _hr = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Hr Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get { return Hr.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public Collection<BlockQuoteType> Blockquote {
            get {
                return _blockquote;
            }
            private set {
                _blockquote = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Blockquote Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get { return Blockquote.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public Collection<InlineMarkupType> P {
            get {
                return _p;
            }
            private set {
                _p = value;
            }
        }
        
        /// <summary>
        ///Supports specifying P Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get { return P.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public Collection<TableType> Table {
            get {
                return _table;
            }
            private set {
                _table = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Table Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get { return Table.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public Collection<ImageType> Img {
            get {
                return _img;
            }
            private set {
                _img = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Img Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get { return Img.Count != 0; }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonActivityAssemblyStepRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    public class OscalAssessmentCommonActivityAssemblyStepRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h1;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h2;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h3;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h4;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h5;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<OrderedListType> _ol;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<object> _hr;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockQuoteType> _blockquote;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _p;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<TableType> _table;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ImageType> _img;

        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public Collection<InlineMarkupType> H1 {
            get {
                return _h1;
            }
            private set {
                _h1 = value;
            }
        }
        
        /// <summary>
        ///Supports specifying H1 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get { return H1.Count != 0; }
        }
        
        public OscalAssessmentCommonActivityAssemblyStepRemarks() {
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
        
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public Collection<InlineMarkupType> H2 {
            get {
                return _h2;
            }
            private set {
                _h2 = value;
            }
        }
        
        /// <summary>
        ///Supports specifying H2 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get { return H2.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public Collection<InlineMarkupType> H3 {
            get {
                return _h3;
            }
            private set {
                _h3 = value;
            }
        }
        
        /// <summary>
        ///Supports specifying H3 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get { return H3.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public Collection<InlineMarkupType> H4 {
            get {
                return _h4;
            }
            private set {
                _h4 = value;
            }
        }
        
        /// <summary>
        ///Supports specifying H4 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get { return H4.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public Collection<InlineMarkupType> H5 {
            get {
                return _h5;
            }
            private set {
                _h5 = value;
            }
        }
        
        /// <summary>
        ///Supports specifying H5 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get { return H5.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public Collection<InlineMarkupType> H6 {
            get {
                return _h6;
            }
            private set {
                _h6 = value;
            }
        }
        
        /// <summary>
        ///Supports specifying H6 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get { return H6.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public Collection<ListType> Ul {
            get {
                return _ul;
            }
            private set {
                _ul = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Ul Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get { return Ul.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public Collection<OrderedListType> Ol {
            get {
                return _ol;
            }
            private set {
                _ol = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Ol Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get { return Ol.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public Collection<PreformattedType> Pre {
            get {
                return _pre;
            }
            private set {
                _pre = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Pre Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get { return Pre.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public Collection<object> Hr {
            get {
                return _hr;
            }
            private set {
                _hr = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Hr Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get { return Hr.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public Collection<BlockQuoteType> Blockquote {
            get {
                return _blockquote;
            }
            private set {
                _blockquote = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Blockquote Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get { return Blockquote.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public Collection<InlineMarkupType> P {
            get {
                return _p;
            }
            private set {
                _p = value;
            }
        }
        
        /// <summary>
        ///Supports specifying P Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get { return P.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public Collection<TableType> Table {
            get {
                return _table;
            }
            private set {
                _table = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Table Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get { return Table.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public Collection<ImageType> Img {
            get {
                return _img;
            }
            private set {
                _img = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Img Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get { return Img.Count != 0; }
        }
    }
}

#pragma warning restore 1591
