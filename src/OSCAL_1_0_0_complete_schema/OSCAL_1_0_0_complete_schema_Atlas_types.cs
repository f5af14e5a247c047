namespace OSCAL_1_0_0_complete_schema
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System;


    /// <summary>
    /// Information Type
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0", TypeName = "Oscal_Ssp_System_Information_ASSEMBLYInformation_Type")]
    [DescriptionAttribute("Information Type")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Ssp_System_Information_ASSEMBLYInformation_Type
    {

        private System.Collections.ObjectModel.Collection<Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization> _categorization;

        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;


        /// <summary>
        /// title field
        /// </summary>
        [XmlElementAttribute("title")]
        [System.ComponentModel.DataAnnotations.Required()]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeTitle Title
        {
            get;
            set;
        }

        /// <summary>
        /// Information Type Description
        /// </summary>
        [XmlElementAttribute("description")]
        [System.ComponentModel.DataAnnotations.Required()]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeDescription Description
        {
            get;
            set;
        }

        [XmlElementAttribute("categorization")]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization> Categorization
        {
            get
            {
                return this._categorization;
            }
            private set
            {
                this._categorization = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CategorizationSpecified
        {
            get
            {
                return (Categorization.Count != 0);
            }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_Type()
        {
            this._categorization = new System.Collections.ObjectModel.Collection<Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization>();
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }

        [XmlElementAttribute("prop")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return (Prop.Count != 0);
            }
        }

        [XmlElementAttribute("link")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return (Link.Count != 0);
            }
        }

        /// <summary>
        /// Confidentiality Impact Level
        /// </summary>
        [XmlElementAttribute("confidentiality-impact")]
        [System.ComponentModel.DataAnnotations.Required()]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_Impact Confidentiality_Impact
        {
            get;
            set;
        }

        /// <summary>
        /// Integrity Impact Level
        /// </summary>
        [XmlElementAttribute("integrity-impact")]
        [System.ComponentModel.DataAnnotations.Required()]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_Impact Integrity_Impact
        {
            get;
            set;
        }

        /// <summary>
        /// Availability Impact Level
        /// </summary>
        [XmlElementAttribute("availability-impact")]
        [System.ComponentModel.DataAnnotations.Required()]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeAvailability_Impact Availability_Impact
        {
            get;
            set;
        }

        /// <summary>
        /// Information Type Universally Unique Identifier
        /// </summary>
        [XmlAttributeAttribute("uuid")]
        [DescriptionAttribute("Information Type Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        public string Uuid
        {
            get;
            set;
        }
    }

    [XmlTypeAttribute(Namespace = "http://csrc.nist.gov/ns/oscal/1.0", TypeName = "Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeTitle")]
    [DescriptionAttribute("title field")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeTitle : MarkupLineDatatype
    {
    }

    /// <summary>
    /// Information Type Description
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://csrc.nist.gov/ns/oscal/1.0", TypeName = "Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeDescription")]
    [DescriptionAttribute("Information Type Description")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeDescription : MarkupMultilineDatatype
    {
    }

    /// <summary>
    /// Information Type Categorization
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0", TypeName = "Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization")]
    [DescriptionAttribute("Information Type Categorization")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization
    {

        private System.Collections.ObjectModel.Collection<string> _information_Type_Id;

        /// <summary>
        /// Information Type Identification System
        /// </summary>
        [XmlAttributeAttribute("system")]
        [DescriptionAttribute("Information Type Identification System")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
        [System.ComponentModel.DataAnnotations.Required()]
        public string System
        {
            get;
            set;
        }

        [XmlElementAttribute("information-type-id")]
        public System.Collections.ObjectModel.Collection<string> Information_Type_Id
        {
            get
            {
                return this._information_Type_Id;
            }
            private set
            {
                this._information_Type_Id = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Information_Type_IdSpecified
        {
            get
            {
                return (Information_Type_Id.Count != 0);
            }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization()
        {
            this._information_Type_Id = new System.Collections.ObjectModel.Collection<string>();
        }
    }

    /// <summary>
    /// Confidentiality Impact Level
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0", TypeName = "Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_Impact")]
    [DescriptionAttribute("Confidentiality Impact Level")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_Impact
    {

        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [XmlElementAttribute("prop")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return (Prop.Count != 0);
            }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_Impact()
        {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }

        [XmlElementAttribute("link")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return (Link.Count != 0);
            }
        }

        [XmlElementAttribute("base")]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Base
        {
            get;
            set;
        }

        [XmlElementAttribute("selected")]
        public string Selected
        {
            get;
            set;
        }

        /// <summary>
        /// Adjustment Justification
        /// </summary>
        [XmlElementAttribute("adjustment-justification")]
        [DescriptionAttribute("Adjustment Justification")]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_ImpactAdjustment_Justification Adjustment_Justification
        {
            get;
            set;
        }
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0", TypeName = "Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_ImpactAdjustment_Justification")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_ImpactAdjustment_Justification : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {

        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;

        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;

        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;

        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;

        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;

        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;

        private System.Collections.ObjectModel.Collection<ListType> _ul;

        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;

        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        private System.Collections.ObjectModel.Collection<object> _hr;

        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;

        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;

        private System.Collections.ObjectModel.Collection<TableType> _table;

        private System.Collections.ObjectModel.Collection<ImageType> _img;

        [XmlElementAttribute("h1")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified
        {
            get
            {
                return (H1.Count != 0);
            }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_ImpactAdjustment_Justification()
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

        [XmlElementAttribute("h2")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified
        {
            get
            {
                return (H2.Count != 0);
            }
        }

        [XmlElementAttribute("h3")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified
        {
            get
            {
                return (H3.Count != 0);
            }
        }

        [XmlElementAttribute("h4")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified
        {
            get
            {
                return (H4.Count != 0);
            }
        }

        [XmlElementAttribute("h5")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified
        {
            get
            {
                return (H5.Count != 0);
            }
        }

        [XmlElementAttribute("h6")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified
        {
            get
            {
                return (H6.Count != 0);
            }
        }

        [XmlElementAttribute("ul")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified
        {
            get
            {
                return (Ul.Count != 0);
            }
        }

        [XmlElementAttribute("ol")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified
        {
            get
            {
                return (Ol.Count != 0);
            }
        }

        [XmlElementAttribute("pre")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified
        {
            get
            {
                return (Pre.Count != 0);
            }
        }

        [XmlElementAttribute("hr")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified
        {
            get
            {
                return (Hr.Count != 0);
            }
        }

        [XmlElementAttribute("blockquote")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified
        {
            get
            {
                return (Blockquote.Count != 0);
            }
        }

        [XmlElementAttribute("p")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified
        {
            get
            {
                return (P.Count != 0);
            }
        }

        [XmlElementAttribute("table")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified
        {
            get
            {
                return (Table.Count != 0);
            }
        }

        [XmlElementAttribute("img")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified
        {
            get
            {
                return (Img.Count != 0);
            }
        }
    }

    /// <summary>
    /// Integrity Impact Level
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0", TypeName = "Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_Impact")]
    [DescriptionAttribute("Integrity Impact Level")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_Impact
    {

        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [XmlElementAttribute("prop")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return (Prop.Count != 0);
            }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_Impact()
        {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }

        [XmlElementAttribute("link")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return (Link.Count != 0);
            }
        }

        [XmlElementAttribute("base")]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Base
        {
            get;
            set;
        }

        [XmlElementAttribute("selected")]
        public string Selected
        {
            get;
            set;
        }

        /// <summary>
        /// Adjustment Justification
        /// </summary>
        [XmlElementAttribute("adjustment-justification")]
        [DescriptionAttribute("Adjustment Justification")]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_ImpactAdjustment_Justification Adjustment_Justification
        {
            get;
            set;
        }
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0", TypeName = "Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_ImpactAdjustment_Justification")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_ImpactAdjustment_Justification : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {

        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;

        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;

        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;

        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;

        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;

        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;

        private System.Collections.ObjectModel.Collection<ListType> _ul;

        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;

        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        private System.Collections.ObjectModel.Collection<object> _hr;

        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;

        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;

        private System.Collections.ObjectModel.Collection<TableType> _table;

        private System.Collections.ObjectModel.Collection<ImageType> _img;

        [XmlElementAttribute("h1")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified
        {
            get
            {
                return (H1.Count != 0);
            }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_ImpactAdjustment_Justification()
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

        [XmlElementAttribute("h2")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified
        {
            get
            {
                return (H2.Count != 0);
            }
        }

        [XmlElementAttribute("h3")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified
        {
            get
            {
                return (H3.Count != 0);
            }
        }

        [XmlElementAttribute("h4")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified
        {
            get
            {
                return (H4.Count != 0);
            }
        }

        [XmlElementAttribute("h5")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified
        {
            get
            {
                return (H5.Count != 0);
            }
        }

        [XmlElementAttribute("h6")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified
        {
            get
            {
                return (H6.Count != 0);
            }
        }

        [XmlElementAttribute("ul")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified
        {
            get
            {
                return (Ul.Count != 0);
            }
        }

        [XmlElementAttribute("ol")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified
        {
            get
            {
                return (Ol.Count != 0);
            }
        }

        [XmlElementAttribute("pre")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified
        {
            get
            {
                return (Pre.Count != 0);
            }
        }

        [XmlElementAttribute("hr")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified
        {
            get
            {
                return (Hr.Count != 0);
            }
        }

        [XmlElementAttribute("blockquote")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified
        {
            get
            {
                return (Blockquote.Count != 0);
            }
        }

        [XmlElementAttribute("p")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified
        {
            get
            {
                return (P.Count != 0);
            }
        }

        [XmlElementAttribute("table")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified
        {
            get
            {
                return (Table.Count != 0);
            }
        }

        [XmlElementAttribute("img")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified
        {
            get
            {
                return (Img.Count != 0);
            }
        }
    }
}
