using System.Collections.ObjectModel;


namespace OSCAL_1_1_1_assessment_results
{
    [System.Xml.Serialization.XmlType("OscalImplementationCommonSystemUserAssemblyRemarks", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OscalImplementationCommonSystemUserAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public Collection<InlineMarkupType> H1
        {
            get
            {
                return _h1;
            }

            private set
            {
                _h1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified
        {
            get
            {
                return 0 != H1.Count;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;
        
        public OscalImplementationCommonSystemUserAssemblyRemarks()
        {
            _h1 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            _h2 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            _h3 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            _h4 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            _h5 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            _h6 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            _ul = new System.Collections.ObjectModel.Collection<ListType>();
            _ol = new System.Collections.ObjectModel.Collection<OrderedListType>();
            _pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            _hr = new System.Collections.ObjectModel.Collection<object>();
            _blockquote = new System.Collections.ObjectModel.Collection<BlockQuoteType>();
            _p = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            _table = new System.Collections.ObjectModel.Collection<TableType>();
            _img = new System.Collections.ObjectModel.Collection<ImageType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public Collection<InlineMarkupType> H2
        {
            get
            {
                return _h2;
            }

            private set
            {
                _h2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified
        {
            get
            {
                return 0 != H2.Count;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;
        
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public Collection<InlineMarkupType> H3
        {
            get
            {
                return _h3;
            }

            private set
            {
                _h3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified
        {
            get
            {
                return 0 != H3.Count;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;
        
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public Collection<InlineMarkupType> H4
        {
            get
            {
                return _h4;
            }

            private set
            {
                _h4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified
        {
            get
            {
                return 0 != H4.Count;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;
        
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public Collection<InlineMarkupType> H5
        {
            get
            {
                return _h5;
            }

            private set
            {
                _h5 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified
        {
            get
            {
                return 0 != H5.Count;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;
        
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public Collection<InlineMarkupType> H6
        {
            get
            {
                return _h6;
            }

            private set
            {
                _h6 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified
        {
            get
            {
                return 0 != H6.Count;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;
        
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public Collection<ListType> Ul
        {
            get
            {
                return _ul;
            }

            private set
            {
                _ul = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified
        {
            get
            {
                return 0 != Ul.Count;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public Collection<OrderedListType> Ol
        {
            get
            {
                return _ol;
            }

            private set
            {
                _ol = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified
        {
            get
            {
                return 0 != Ol.Count;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;
        
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public Collection<PreformattedType> Pre
        {
            get
            {
                return _pre;
            }

            private set
            {
                _pre = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified
        {
            get
            {
                return 0 != Pre.Count;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public Collection<object> Hr
        {
            get
            {
                return _hr;
            }

            private set
            {
                _hr = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified
        {
            get
            {
                return 0 != Hr.Count;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<object> _hr;
        
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public Collection<BlockQuoteType> Blockquote
        {
            get
            {
                return _blockquote;
            }

            private set
            {
                _blockquote = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified
        {
            get
            {
                return 0 != Blockquote.Count;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;
        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public Collection<InlineMarkupType> P
        {
            get
            {
                return _p;
            }

            private set
            {
                _p = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified
        {
            get
            {
                return 0 != P.Count;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;
        
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public Collection<TableType> Table
        {
            get
            {
                return _table;
            }

            private set
            {
                _table = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified
        {
            get
            {
                return 0 != Table.Count;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public Collection<ImageType> Img
        {
            get
            {
                return _img;
            }

            private set
            {
                _img = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified
        {
            get
            {
                return 0 != Img.Count;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;
    }
}
