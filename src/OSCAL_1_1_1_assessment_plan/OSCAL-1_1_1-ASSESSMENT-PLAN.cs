namespace OSCAL_1_1_1_assessment_plan
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.XPath;
    using System;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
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
    [System.Xml.Serialization.XmlTypeAttribute("MarkupMultilineDatatype", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class MarkupMultilineDatatype : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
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
        
        public MarkupMultilineDatatype() {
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyRoleRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalMetadataMetadataAssemblyRoleRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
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
        
        public OscalMetadataMetadataAssemblyRoleRemarks() {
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyLocation", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Location</b> : A physical point of presenc" +
        "e, which may be associated with people, organizations, or other concepts within" +
        " the current or linked OSCAL document.")]
    public class OscalMetadataMetadataAssemblyLocation {
        
        private System.Collections.ObjectModel.Collection<string> _emailAddress;
        
        private System.Collections.ObjectModel.Collection<OscalMetadataTelephoneNumberField> _telephoneNumber;
        
        private System.Collections.ObjectModel.Collection<string> _url;
        
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        public OscalMetadataMetadataAssemblyLocation() {
            this._emailAddress = new System.Collections.ObjectModel.Collection<string>();
            this._telephoneNumber = new System.Collections.ObjectModel.Collection<OscalMetadataTelephoneNumberField>();
            this._url = new System.Collections.ObjectModel.Collection<string>();
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalMetadataMetadataAssemblyLocationTitle Title {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("address")]
        public OscalMetadataAddressAssembly Address {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("email-address")]
        [System.ComponentModel.DataAnnotations.RegularExpression(".+@.+")]
        public System.Collections.ObjectModel.Collection<string> EmailAddress {
            get {
                return this._emailAddress;
            }
            private set {
                this._emailAddress = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmailAddressSpecified {
            get {
                return (this.EmailAddress.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("telephone-number")]
        public System.Collections.ObjectModel.Collection<OscalMetadataTelephoneNumberField> TelephoneNumber {
            get {
                return this._telephoneNumber;
            }
            private set {
                this._telephoneNumber = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TelephoneNumberSpecified {
            get {
                return (this.TelephoneNumber.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("url")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
        public System.Collections.ObjectModel.Collection<string> Url {
            get {
                return this._url;
            }
            private set {
                this._url = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrlSpecified {
            get {
                return (this.Url.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary ab" +
            "out the containing object.")]
        public OscalMetadataMetadataAssemblyLocationRemarks Remarks {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]" +
            "{12}")]
        [DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Location Universally Unique Identifie" +
            "r</b> : A unique ID for the location, for reference.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Uuid {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyLocationTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Location Title</b> : A name given to th" +
        "e location, which may be used by a tool for display and navigation.")]
    public class OscalMetadataMetadataAssemblyLocationTitle : MarkupLineDatatype {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-address-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Address</b> : A postal address for the l" +
        "ocation.")]
    public class OscalMetadataAddressAssembly {
        
        private System.Collections.ObjectModel.Collection<string> _addrLine;
        
        public OscalMetadataAddressAssembly() {
            this._addrLine = new System.Collections.ObjectModel.Collection<string>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("addr-line")]
        [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
        public System.Collections.ObjectModel.Collection<string> AddrLine {
            get {
                return this._addrLine;
            }
            private set {
                this._addrLine = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddrLineSpecified {
            get {
                return (this.AddrLine.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("city")]
        [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
        public string City {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("state")]
        [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
        public string State {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("postal-code")]
        [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
        public string PostalCode {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("country")]
        [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
        public string Country {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DataAnnotations.RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Address Type</b> : Indicates the ty" +
            "pe of address.")]
        public string Type {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-telephone-number-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Telephone Number</b> : A telephone service" +
        " number as defined by ITU-T E.164.")]
    public class OscalMetadataTelephoneNumberField {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
        public string Value {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
        [DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">type flag</b> : Indicates the type o" +
            "f phone number.")]
        public string Type {
            get;
            set;
        }
    }
}
