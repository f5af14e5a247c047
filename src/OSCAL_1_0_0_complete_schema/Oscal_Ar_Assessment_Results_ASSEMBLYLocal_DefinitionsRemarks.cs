namespace OSCAL_1_0_0_complete_schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, 
        Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class Oscal_Ar_Assessment_Results_ASSEMBLYLocal_DefinitionsRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {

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

        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1
        {
            get { return _h1; }
            private set { _h1 = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified
        {
            get { return H1.Count != 0; }
        }

        public Oscal_Ar_Assessment_Results_ASSEMBLYLocal_DefinitionsRemarks()
        {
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

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2
        {
            get { return _h2; }
            private set { _h2 = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified
        {
            get { return H2.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3
        {
            get { return _h3; }
            private set { _h3 = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified
        {
            get { return H3.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4
        {
            get { return _h4; }
            private set { _h4 = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified
        {
            get { return H4.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5
        {
            get { return _h5; }
            private set { _h5 = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified
        {
            get { return H5.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6
        {
            get { return _h6; }
            private set { _h6 = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified
        {
            get { return H6.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul
        {
            get { return _ul; }
            private set { _ul = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified
        {
            get { return Ul.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol
        {
            get { return _ol; }
            private set { _ol = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified
        {
            get { return Ol.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre
        {
            get { return _pre; }
            private set { _pre = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified
        {
            get { return Pre.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr
        {
            get { return _hr; }
            private set { _hr = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified
        {
            get { return Hr.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote
        {
            get { return _blockquote; }
            private set { _blockquote = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified
        {
            get { return Blockquote.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P
        {
            get { return _p; }
            private set { _p = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified
        {
            get { return P.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table
        {
            get { return _table; }
            private set { _table = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified
        {
            get { return Table.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img
        {
            get { return _img; }
            private set { _img = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified
        {
            get { return Img.Count != 0; }
        }
    }
}
