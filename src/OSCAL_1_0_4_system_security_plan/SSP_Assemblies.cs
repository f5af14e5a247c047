namespace OSCAL_1_0_4_system_security_plan
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_Status_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Ssp_Status_ASSEMBLYRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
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
        /// Returns a value indicating whether the H1 sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H1Specified
        {
            get
            {
                return (this.H1.Count != 0);
            }
        }
        public Oscal_Ssp_Status_ASSEMBLYRemarks()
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
        /// Returns a value indicating whether the H2 sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H2Specified
        {
            get
            {
                return (this.H2.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the H3 sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H3Specified
        {
            get
            {
                return (this.H3.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the H4 sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H4Specified
        {
            get
            {
                return (this.H4.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the H5 sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H5Specified
        {
            get
            {
                return (this.H5.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the H6 sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H6Specified
        {
            get
            {
                return (this.H6.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the Ul sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool UlSpecified
        {
            get
            {
                return (this.Ul.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the Ol sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool OlSpecified
        {
            get
            {
                return (this.Ol.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the Pre sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool PreSpecified
        {
            get
            {
                return (this.Pre.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the Hr sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool HrSpecified
        {
            get
            {
                return (this.Hr.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the Blockquote sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool BlockquoteSpecified
        {
            get
            {
                return (this.Blockquote.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the P sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool PSpecified
        {
            get
            {
                return (this.P.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the Table sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool TableSpecified
        {
            get
            {
                return (this.Table.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the Img sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ImgSpecified
        {
            get
            {
                return (this.Img.Count != 0);
            }
        }
    }

    /// <summary>Authorization Boundary</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-ssp-authorization-boundary-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Authorization Boundary")]
    public class Oscal_Ssp_Authorization_Boundary_ASSEMBLY
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Ssp_Diagram_ASSEMBLY> _diagram;

        /// <summary>
        /// Text description of the authorization boundary, optionally using markup
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Ssp_Authorization_Boundary_ASSEMBLYDescription Description { get; set; }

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
        /// Returns a value indicating whether the Prop sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool PropSpecified
        {
            get
            {
                return (this.Prop.Count != 0);
            }
        }
        public Oscal_Ssp_Authorization_Boundary_ASSEMBLY()
        {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._diagram = new System.Collections.ObjectModel.Collection<Oscal_Ssp_Diagram_ASSEMBLY>();
        }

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
        /// Returns a value indicating whether the Link sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool LinkSpecified
        {
            get
            {
                return (this.Link.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("diagram")]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_Diagram_ASSEMBLY> Diagram
        {
            get
            {
                return this._diagram;
            }
            private set
            {
                this._diagram = value;
            }
        }
        /// <summary>
        /// Returns a value indicating whether the Diagram sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool DiagramSpecified
        {
            get
            {
                return (this.Diagram.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Ssp_Authorization_Boundary_ASSEMBLYRemarks Remarks { get; set; }
    }

    /// <summary>
    /// Text description of the authorization boundary, optionally using markup
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_Authorization_Boundary_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Authorization Boundary Description")]
    public class Oscal_Ssp_Authorization_Boundary_ASSEMBLYDescription : MarkupMultilineDatatype
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-ssp-diagram-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Diagram")]
    public class Oscal_Ssp_Diagram_ASSEMBLY
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        /// <summary>
        /// A textual summary of the diagram.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Ssp_Diagram_ASSEMBLYDescription Description { get; set; }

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
        /// Returns a value indicating whether the Prop sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool PropSpecified
        {
            get
            {
                return (this.Prop.Count != 0);
            }
        }
        public Oscal_Ssp_Diagram_ASSEMBLY()
        {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }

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
        /// Returns a value indicating whether the Link sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool LinkSpecified
        {
            get
            {
                return (this.Link.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("caption")]
        public Oscal_Ssp_Diagram_ASSEMBLYCaption Caption { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Ssp_Diagram_ASSEMBLYRemarks Remarks { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [System.ComponentModel.DescriptionAttribute("Diagram ID")]
        public string Uuid { get; set; }
    }

    /// <summary>A textual summary of the diagram.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_Diagram_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Diagram Description")]
    public class Oscal_Ssp_Diagram_ASSEMBLYDescription : MarkupMultilineDatatype
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_Diagram_ASSEMBLYCaption", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Caption")]
    public class Oscal_Ssp_Diagram_ASSEMBLYCaption : MarkupLineDatatype
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_Diagram_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Ssp_Diagram_ASSEMBLYRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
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
        /// Returns a value indicating whether the H1 sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H1Specified
        {
            get
            {
                return (this.H1.Count != 0);
            }
        }
        public Oscal_Ssp_Diagram_ASSEMBLYRemarks()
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
        /// Returns a value indicating whether the H2 sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H2Specified
        {
            get
            {
                return (this.H2.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the H3 sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H3Specified
        {
            get
            {
                return (this.H3.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the H4 sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H4Specified
        {
            get
            {
                return (this.H4.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the H5 sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H5Specified
        {
            get
            {
                return (this.H5.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the H6 sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool H6Specified
        {
            get
            {
                return (this.H6.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the Ul sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool UlSpecified
        {
            get
            {
                return (this.Ul.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the Ol sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool OlSpecified
        {
            get
            {
                return (this.Ol.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the Pre sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool PreSpecified
        {
            get
            {
                return (this.Pre.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the Hr sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool HrSpecified
        {
            get
            {
                return (this.Hr.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the Blockquote sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool BlockquoteSpecified
        {
            get
            {
                return (this.Blockquote.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the P sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool PSpecified
        {
            get
            {
                return (this.P.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the Table sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool TableSpecified
        {
            get
            {
                return (this.Table.Count != 0);
            }
        }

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
        /// Returns a value indicating whether the Img sequence has been set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ImgSpecified
        {
            get
            {
                return (this.Img.Count != 0);
            }
        }
    }
}
