#pragma warning disable

namespace OSCAL_1_0_0_complete_schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute(@"code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace=@"http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Ap_Assessment_Plan_ASSEMBLYLocal_DefinitionsRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<object> _hr;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> _table;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;

        /// <summary>
        /// <para xml:lang="en">Defines a heading line 1.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1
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
        /// Gets a value indicating whether the H1 collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified
        {
            get
            {
                return H1.Count != 0;
            }
        }

        public Oscal_Ap_Assessment_Plan_ASSEMBLYLocal_DefinitionsRemarks()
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

        /// <summary>
        /// <para xml:lang="en">Defines a heading line 2.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2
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
        /// Gets a value indicating whether the H2 collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified
        {
            get
            {
                return H2.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a heading line 3.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3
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
        /// Gets a value indicating whether the H3 collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified
        {
            get
            {
                return H3.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a heading line 4.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4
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
        /// Gets a value indicating whether the H4 collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified
        {
            get
            {
                return H4.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a heading line 5.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5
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
        /// Gets a value indicating whether the H5 collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified
        {
            get
            {
                return H5.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a heading line 6.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6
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
        /// Gets a value indicating whether the H6 collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified
        {
            get
            {
                return H6.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines an unordered list within a (MarkupBlock).</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul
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
        /// Gets a value indicating whether the Ul collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified
        {
            get
            {
                return Ul.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines an ordered list within a (MarkupBlock).</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol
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
        /// Gets a value indicating whether the Ol collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified
        {
            get
            {
                return Ol.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a block of preformatted text within a (MarkupBlock).</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre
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
        /// Gets a value indicating whether the Pre collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified
        {
            get
            {
                return Pre.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a horizontal rule within a (MarkupBlock).</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr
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
        /// Gets a value indicating whether the Hr collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified
        {
            get
            {
                return Hr.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines block quoted content.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote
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
        /// Gets a value indicating whether the Blockquote collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified
        {
            get
            {
                return Blockquote.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a paragraph.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P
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
        /// Gets a value indicating whether the P collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified
        {
            get
            {
                return P.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a table for use within a (MarkupBlock).</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table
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
        /// Gets a value indicating whether the Table collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified
        {
            get
            {
                return Table.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines an image and its attributes that may be used within (MarkupBlock).</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img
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
        /// Gets a value indicating whether the Img collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified
        {
            get
            {
                return Img.Count != 0;
            }
        }
    }

    /// <summary>
    /// <para xml:lang="en">Terms and conditions under which the assessment described by the plan is performed.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Assessment Plan Terms and Conditions")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute(@"code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace=@"http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Ap_Assessment_Plan_ASSEMBLYTerms_And_Conditions
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Part_ASSEMBLY> _part;

        /// <summary>
        /// <para xml:lang="en">The parts that make up the terms and conditions.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("part")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Part_ASSEMBLY> Part
        {
            get
            {
                return this._part;
            }
            private set
            {
                this._part = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Part collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartSpecified
        {
            get
            {
                return Part.Count != 0;
            }
        }

        public Oscal_Ap_Assessment_Plan_ASSEMBLYTerms_And_Conditions()
        {
            this._part = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Part_ASSEMBLY>();
        }
    }

    /// <summary>
    /// <para xml:lang="en">A partition of an assessment plan.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Assessment Part")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute(@"code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-assessment-part-ASSEMBLY", Namespace=@"http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Assessment_Part_ASSEMBLY : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<object> _hr;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> _table;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Part_ASSEMBLY> _part;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        /// <summary>
        /// <para xml:lang="en">A name given to the part, which may be used by a tool for display and navigation.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Assessment_Common_Assessment_Part_ASSEMBLYTitle Title
        {
            get;
            set;
        }

        /// <summary>
        /// <para xml:lang="en">Properties of the part.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop
        {
            get
            {
                return this._prop;
            }
            private set
            {
                this._prop = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Prop collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return Prop.Count != 0;
            }
        }

        public Oscal_Assessment_Common_Assessment_Part_ASSEMBLY()
        {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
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
            this._part = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Part_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }

        /// <summary>
        /// <para xml:lang="en">Defines a heading line 1.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1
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
        /// Gets a value indicating whether the H1 collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified
        {
            get
            {
                return H1.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a heading line 2.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2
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
        /// Gets a value indicating whether the H2 collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified
        {
            get
            {
                return H2.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a heading line 3.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3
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
        /// Gets a value indicating whether the H3 collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified
        {
            get
            {
                return H3.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a heading line 4.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4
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
        /// Gets a value indicating whether the H4 collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified
        {
            get
            {
                return H4.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a heading line 5.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5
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
        /// Gets a value indicating whether the H5 collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified
        {
            get
            {
                return H5.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a heading line 6.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6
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
        /// Gets a value indicating whether the H6 collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified
        {
            get
            {
                return H6.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines an unordered list within a (MarkupBlock).</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul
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
        /// Gets a value indicating whether the Ul collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified
        {
            get
            {
                return Ul.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines an ordered list within a (MarkupBlock).</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol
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
        /// Gets a value indicating whether the Ol collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified
        {
            get
            {
                return Ol.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a block of preformatted text within a (MarkupBlock).</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre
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
        /// Gets a value indicating whether the Pre collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified
        {
            get
            {
                return Pre.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a horizontal rule within a (MarkupBlock).</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr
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
        /// Gets a value indicating whether the Hr collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified
        {
            get
            {
                return Hr.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines block quoted content.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote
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
        /// Gets a value indicating whether the Blockquote collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified
        {
            get
            {
                return Blockquote.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a paragraph.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P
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
        /// Gets a value indicating whether the P collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified
        {
            get
            {
                return P.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines a table for use within a (MarkupBlock).</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table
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
        /// Gets a value indicating whether the Table collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified
        {
            get
            {
                return Table.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines an image and its attributes that may be used within (MarkupBlock).</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img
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
        /// Gets a value indicating whether the Img collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified
        {
            get
            {
                return Img.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">A nested sub-part.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("part")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Part_ASSEMBLY> Part
        {
            get
            {
                return this._part;
            }
            private set
            {
                this._part = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Part collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartSpecified
        {
            get
            {
                return Part.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">A reference to a local or remote resource.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link
        {
            get
            {
                return this._link;
            }
            private set
            {
                this._link = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Link collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return Link.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">A unique identifier that can be used to reference this part elsewhere in an OSCAL
        /// document.</para>
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Part Identifier")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid
        {
            get;
            set;
        }

        /// <summary>
        /// <para xml:lang="en">A textual label that uniquely identifies the part's semantic type.</para>
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Part Name")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// <para xml:lang="en">An optional namespace qualifying the part's name. This allows different organizations to
        /// associate distinct semantics with the same name.</para>
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Part Namespace")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[a-zA-Z][a-zA-Z0-9+\-.]+:.*\S")]
        [System.Xml.Serialization.XmlAttributeAttribute("ns")]
        public string Ns
        {
            get;
            set;
        }

        /// <summary>
        /// <para xml:lang="en">A textual label that provides a characterization of the part's name. This can be used to further
        /// distinguish or discriminate between the semantics of multiple parts of the same control with
        /// the same name and ns.</para>
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Part Class")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class
        {
            get;
            set;
        }
    }

    /// <summary>
    /// <para xml:lang="en">A name given to the part, which may be used by a tool for display and navigation.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Part Title")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute(@"code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Assessment_Part_ASSEMBLYTitle : MarkupLineDatatype
    {
    }

    /// <summary>
    /// <para xml:lang="en">Identifies the elements of the system that are the subjects of the assessment.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Subject of Assessment")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute(@"code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-assessment-subject-ASSEMBLY", Namespace=@"http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Select_Subject_By_Id_ASSEMBLY> _include_Subject;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Select_Subject_By_Id_ASSEMBLY> _exclude_Subject;

        /// <summary>
        /// <para xml:lang="en">This is a prose description determining the assessment subject within the parent structure.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Assessment_Common_Assessment_Subject_ASSEMBLYDescription Description
        {
            get;
            set;
        }

        /// <summary>
        /// <para xml:lang="en">Properties of the assessment subject.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop
        {
            get
            {
                return this._prop;
            }
            private set
            {
                this._prop = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Prop collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return Prop.Count != 0;
            }
        }

        public Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY()
        {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._include_Subject = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Select_Subject_By_Id_ASSEMBLY>();
            this._exclude_Subject = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Select_Subject_By_Id_ASSEMBLY>();
        }

        /// <summary>
        /// <para xml:lang="en">A reference to a local or remote resource.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link
        {
            get
            {
                return this._link;
            }
            private set
            {
                this._link = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Link collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return Link.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Includes all subjects of the given type.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("include-all")]
        public Oscal_Catalog_Common_Include_All_ASSEMBLY Include_All
        {
            get;
            set;
        }

        /// <summary>
        /// <para xml:lang="en">Defines an Assessment Subject.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("include-subject")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Select_Subject_By_Id_ASSEMBLY> Include_Subject
        {
            get
            {
                return this._include_Subject;
            }
            private set
            {
                this._include_Subject = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Include_Subject collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Include_SubjectSpecified
        {
            get
            {
                return Include_Subject.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Defines an Assessment Subject to exclude.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("exclude-subject")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Select_Subject_By_Id_ASSEMBLY> Exclude_Subject
        {
            get
            {
                return this._exclude_Subject;
            }
            private set
            {
                this._exclude_Subject = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Exclude_Subject collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Exclude_SubjectSpecified
        {
            get
            {
                return Exclude_Subject.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Additional commentary about the containing object.</para>
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Assessment_Common_Assessment_Subject_ASSEMBLYRemarks Remarks
        {
            get;
            set;
        }

        /// <summary>
        /// <para xml:lang="en">The type of assessment subject, such as a component type, inventory type, system user type, or statement.</para>
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Subject Type")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public string Type
        {
            get;
            set;
        }
    }
}
