namespace OSCAL_1_1_1_poam
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyRevisionsRevisionRemarks", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OscalMetadataMetadataAssemblyRevisionsRevisionRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified
        {
            get
            {
                return (this.H1.Count != 0);
            }
        }
        
        public OscalMetadataMetadataAssemblyRevisionsRevisionRemarks()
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified
        {
            get
            {
                return (this.Img.Count != 0);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Document Identifier</b> : A document identifier qualified by an identifier scheme.")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-document-id-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OscalMetadataDocumentIdField
    {
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
        
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Document Identification Scheme</b> : Qualifies the kind of document identifier using a URI. If the scheme is not provided the value of the element will be interpreted as a string of characters.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
        [System.Xml.Serialization.XmlAttributeAttribute("scheme")]
        public string Scheme { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Role</b> : Defines a function, which might be assigned to a party in a specific situation.")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyRole", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OscalMetadataMetadataAssemblyRole
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalMetadataMetadataAssemblyRoleTitle Title { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.Xml.Serialization.XmlElementAttribute("short-name")]
        public string ShortName { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalMetadataMetadataAssemblyRoleDescription Description { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop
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
                return (this.Prop.Count != 0);
            }
        }
        
        public OscalMetadataMetadataAssemblyRole()
        {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link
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
                return (this.Link.Count != 0);
            }
        }
        
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalMetadataMetadataAssemblyRoleRemarks Remarks { get; set; }
        
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Role Identifier</b> : A unique identifier for the role.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string Id { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Role Title</b> : A name given to the role, which may be used by a tool for display and navigation.")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyRoleTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OscalMetadataMetadataAssemblyRoleTitle : MarkupLineDatatype
    {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Role Description</b> : A summary of the role's purpose and associated responsibilities.")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyRoleDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OscalMetadataMetadataAssemblyRoleDescription : MarkupMultilineDatatype
    {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MarkupMultilineDatatype", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonActivityAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonActivityAssemblyStepDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonAssessmentMethodAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonAssessmentSubjectAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonFindingAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonFindingTargetAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonLocalObjectiveAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonObservationAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonObservationAssemblyRelevantEvidenceDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonResponseAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonResponseAssemblyRequiredAssetDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelectionDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonReviewedControlsAssemblyControlSelectionDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonReviewedControlsAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonRiskAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonRiskAssemblyMitigatingFactorDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonRiskAssemblyRiskLogEntryDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonRiskAssemblyStatement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonTaskAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalControlCommonParameterAssemblyUsage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalControlCommonParameterConstraintAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonAuthorizedPrivilegeAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonInventoryItemAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonSystemComponentAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonSystemUserAssemblyDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataBackMatterAssemblyResourceDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataMetadataAssemblyRoleDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataRemarksField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalPoamPoamItemAssemblyDescription))]
    public partial class MarkupMultilineDatatype : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified
        {
            get
            {
                return (this.H1.Count != 0);
            }
        }
        
        public MarkupMultilineDatatype()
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified
        {
            get
            {
                return (this.Img.Count != 0);
            }
        }
    }
}
