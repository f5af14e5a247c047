using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_results
{
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonRelatedTaskAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {

        #region Private Fields
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h1;

        [XmlIgnore()]
        private Collection<InlineMarkupType> _h2;

        [XmlIgnore()]
        private Collection<InlineMarkupType> _h3;

        [XmlIgnore()]
        private Collection<InlineMarkupType> _h4;

        [XmlIgnore()]
        private Collection<InlineMarkupType> _h5;

        [XmlIgnore()]
        private Collection<InlineMarkupType> _h6;

        [XmlIgnore()]
        private Collection<ListType> _ul;

        [XmlIgnore()]
        private Collection<OrderedListType> _ol;

        [XmlIgnore()]
        private Collection<PreformattedType> _pre;

        [XmlIgnore()]
        private Collection<object> _hr;

        [XmlIgnore()]
        private Collection<BlockQuoteType> _blockquote;

        [XmlIgnore()]
        private Collection<InlineMarkupType> _p;

        [XmlIgnore()]
        private Collection<TableType> _table;

        [XmlIgnore()]
        private Collection<ImageType> _img;

        #endregion

        #region Public Properties
        [XmlElement("h1")]
        public Collection<InlineMarkupType> H1
        {
            get
            {
                return this._h1;
            }
            private set
            {
                this._h1 = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the H1 collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool H1Specified
        {
            get
            {
                return this.H1.Count != 0;
            }
        }

        #region Constructors
        public OscalAssessmentCommonRelatedTaskAssemblyRemarks() : base()
        {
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
        #endregion
        [XmlElement("h2")]
        public Collection<InlineMarkupType> H2
        {
            get
            {
                return this._h2;
            }
            private set
            {
                this._h2 = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the H2 collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool H2Specified
        {
            get
            {
                return this.H2.Count != 0;
            }
        }
        [XmlElement("h3")]
        public Collection<InlineMarkupType> H3
        {
            get
            {
                return this._h3;
            }
            private set
            {
                this._h3 = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the H3 collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool H3Specified
        {
            get
            {
                return this.H3.Count != 0;
            }
        }
        [XmlElement("h4")]
        public Collection<InlineMarkupType> H4
        {
            get
            {
                return this._h4;
            }
            private set
            {
                this._h4 = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the H4 collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool H4Specified
        {
            get
            {
                return this.H4.Count != 0;
            }
        }
        [XmlElement("h5")]
        public Collection<InlineMarkupType> H5
        {
            get
            {
                return this._h5;
            }
            private set
            {
                this._h5 = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the H5 collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool H5Specified
        {
            get
            {
                return this.H5.Count != 0;
            }
        }
        [XmlElement("h6")]
        public Collection<InlineMarkupType> H6
        {
            get
            {
                return this._h6;
            }
            private set
            {
                this._h6 = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the H6 collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool H6Specified
        {
            get
            {
                return this.H6.Count != 0;
            }
        }
        [XmlElement("ul")]
        public Collection<ListType> Ul
        {
            get
            {
                return this._ul;
            }
            private set
            {
                this._ul = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Ul collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool UlSpecified
        {
            get
            {
                return this.Ul.Count != 0;
            }
        }
        [XmlElement("ol")]
        public Collection<OrderedListType> Ol
        {
            get
            {
                return this._ol;
            }
            private set
            {
                this._ol = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Ol collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool OlSpecified
        {
            get
            {
                return this.Ol.Count != 0;
            }
        }
        [XmlElement("pre")]
        public Collection<PreformattedType> Pre
        {
            get
            {
                return this._pre;
            }
            private set
            {
                this._pre = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Pre collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool PreSpecified
        {
            get
            {
                return this.Pre.Count != 0;
            }
        }
        [XmlElement("hr")]
        public Collection<object> Hr
        {
            get
            {
                return this._hr;
            }
            private set
            {
                this._hr = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Hr collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool HrSpecified
        {
            get
            {
                return this.Hr.Count != 0;
            }
        }
        [XmlElement("blockquote")]
        public Collection<BlockQuoteType> Blockquote
        {
            get
            {
                return this._blockquote;
            }
            private set
            {
                this._blockquote = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Blockquote collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool BlockquoteSpecified
        {
            get
            {
                return this.Blockquote.Count != 0;
            }
        }
        [XmlElement("p")]
        public Collection<InlineMarkupType> P
        {
            get
            {
                return this._p;
            }
            private set
            {
                this._p = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the P collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool PSpecified
        {
            get
            {
                return this.P.Count != 0;
            }
        }
        [XmlElement("table")]
        public Collection<TableType> Table
        {
            get
            {
                return this._table;
            }
            private set
            {
                this._table = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Table collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool TableSpecified
        {
            get
            {
                return this.Table.Count != 0;
            }
        }
        [XmlElement("img")]
        public Collection<ImageType> Img
        {
            get
            {
                return this._img;
            }
            private set
            {
                this._img = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Img collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool ImgSpecified
        {
            get
            {
                return this.Img.Count != 0;
            }
        }
        #endregion
    }
}
