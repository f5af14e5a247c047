using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace OSCAL_1_1_1_assessment_results
{
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonResponseAssemblyRemarks: IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
        #region Private Fields
        [XmlIgnore]
        private Collection<InlineMarkupType> _h1;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h2;
        
        [XmlIgnore]
        private Collection<InlineMarkupType> _h3;
        
        [XmlIgnore]
        private Collection<InlineMarkupType> _h4;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h5;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h6;
        
        [XmlIgnore]
        private Collection<ListType> _ul;
        
        [XmlIgnore]
        private Collection<OrderedListType> _ol;
        
        [XmlIgnore]
        private Collection<PreformattedType> _pre;

        [XmlIgnore]
        private Collection<object> _hr;
        
        [XmlIgnore]
        private Collection<BlockQuoteType> _blockquote;
        
        [XmlIgnore]
        private Collection<InlineMarkupType> _p;

        [XmlIgnore]
        private Collection<TableType> _table;
        
        [XmlIgnore]
        private Collection<ImageType> _img;
        #endregion

        #region Public Constructors
        public OscalAssessmentCommonResponseAssemblyRemarks()
        {
            _h1 = new Collection<InlineMarkupType>();
            _h2 = new Collection<InlineMarkupType>();
            _h3 = new Collection<InlineMarkupType>();
            _h4 = new Collection<InlineMarkupType>();
            _h5 = new Collection<InlineMarkupType>();
            _h6 = new Collection<InlineMarkupType>();
            _ul = new Collection<ListType>();
            _ol = new Collection<OrderedListType>();
            _pre = new Collection<PreformattedType>();
            _hr = new Collection<object>();
            _blockquote = new Collection<BlockQuoteType>();
            _p = new Collection<InlineMarkupType>();
            _table = new Collection<TableType>();
            _img = new Collection<ImageType>();
        }
        #endregion

        #region Public Properties
        [XmlElement("h1")]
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

        [XmlIgnore]
        public bool H1Specified { get => H1.Count != 0; }

        [XmlElement("h2")]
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

        [XmlIgnore]
        public bool H2Specified { get => H2.Count != 0; }

        [XmlElement("h3")]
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

        [XmlIgnore]
        public bool H3Specified { get => H3.Count != 0; }

        [XmlElement("h4")]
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

        [XmlIgnore]
        public bool H4Specified { get => H4.Count != 0; }

        [XmlElement("h5")]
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

        [XmlIgnore]
        public bool H5Specified { get => H5.Count != 0; }

        [XmlElement("h6")]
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

        [XmlIgnore]
        public bool H6Specified { get => H6.Count != 0; }

        [XmlElement("ul")]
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

        [XmlIgnore]
        public bool UlSpecified { get => Ul.Count != 0; }

        [XmlElement("ol")]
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

        [XmlIgnore]
        public bool OlSpecified { get => Ol.Count != 0; }

        [XmlElement("pre")]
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

        [XmlIgnore]
        public bool PreSpecified { get => Pre.Count != 0; }

        [XmlElement("hr")]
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

        [XmlIgnore]
        public bool HrSpecified { get => Hr.Count != 0; }

        [XmlElement("blockquote")]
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

        [XmlIgnore]
        public bool BlockquoteSpecified { get => Blockquote.Count != 0; }

        [XmlElement("p")]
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

        [XmlIgnore]
        public bool PSpecified { get => P.Count != 0; }

        [XmlElement("table")]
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

        [XmlIgnore]
        public bool TableSpecified { get => Table.Count != 0; }

        [XmlElement("img")]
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

        [XmlIgnore]
        public bool ImgSpecified { get => Img.Count != 0; }
        #endregion
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonResponseAssemblyRequiredAssetRemarks: IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
        #region Private Fields
        [XmlIgnore]
        private Collection<InlineMarkupType> _h1;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h2;
        
        [XmlIgnore]
        private Collection<InlineMarkupType> _h3;
        
        [XmlIgnore]
        private Collection<InlineMarkupType> _h4;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h5;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h6;
        
        [XmlIgnore]
        private Collection<ListType> _ul;
        
        [XmlIgnore]
        private Collection<OrderedListType> _ol;
        
        [XmlIgnore]
        private Collection<PreformattedType> _pre;

        [XmlIgnore]
        private Collection<object> _hr;
        
        [XmlIgnore]
        private Collection<BlockQuoteType> _blockquote;
        
        [XmlIgnore]
        private Collection<InlineMarkupType> _p;

        [XmlIgnore]
        private Collection<TableType> _table;
        
        [XmlIgnore]
        private Collection<ImageType> _img;
        #endregion

        #region Public Constructors
        public OscalAssessmentCommonResponseAssemblyRequiredAssetRemarks()
        {
            _h1 = new Collection<InlineMarkupType>();
            _h2 = new Collection<InlineMarkupType>();
            _h3 = new Collection<InlineMarkupType>();
            _h4 = new Collection<InlineMarkupType>();
            _h5 = new Collection<InlineMarkupType>();
            _h6 = new Collection<InlineMarkupType>();
            _ul = new Collection<ListType>();
            _ol = new Collection<OrderedListType>();
            _pre = new Collection<PreformattedType>();
            _hr = new Collection<object>();
            _blockquote = new Collection<BlockQuoteType>();
            _p = new Collection<InlineMarkupType>();
            _table = new Collection<TableType>();
            _img = new Collection<ImageType>();
        }
        #endregion

        #region Public Properties
        [XmlElement("h1")]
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

        [XmlIgnore]
        public bool H1Specified { get => H1.Count != 0; }

        [XmlElement("h2")]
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

        [XmlIgnore]
        public bool H2Specified { get => H2.Count != 0; }

        [XmlElement("h3")]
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

        [XmlIgnore]
        public bool H3Specified { get => H3.Count != 0; }

        [XmlElement("h4")]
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

        [XmlIgnore]
        public bool H4Specified { get => H4.Count != 0; }

        [XmlElement("h5")]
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

        [XmlIgnore]
        public bool H5Specified { get => H5.Count != 0; }

        [XmlElement("h6")]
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

        [XmlIgnore]
        public bool H6Specified { get => H6.Count != 0; }

        [XmlElement("ul")]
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

        [XmlIgnore]
        public bool UlSpecified { get => Ul.Count != 0; }

        [XmlElement("ol")]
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

        [XmlIgnore]
        public bool OlSpecified { get => Ol.Count != 0; }

        [XmlElement("pre")]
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

        [XmlIgnore]
        public bool PreSpecified { get => Pre.Count != 0; }

        [XmlElement("hr")]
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

        [XmlIgnore]
        public bool HrSpecified { get => Hr.Count != 0; }

        [XmlElement("blockquote")]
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

        [XmlIgnore]
        public bool BlockquoteSpecified { get => Blockquote.Count != 0; }

        [XmlElement("p")]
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

        [XmlIgnore]
        public bool PSpecified { get => P.Count != 0; }

        [XmlElement("table")]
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

        [XmlIgnore]
        public bool TableSpecified { get => Table.Count != 0; }

        [XmlElement("img")]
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

        [XmlIgnore]
        public bool ImgSpecified { get => Img.Count != 0; }
        #endregion
    }
}
