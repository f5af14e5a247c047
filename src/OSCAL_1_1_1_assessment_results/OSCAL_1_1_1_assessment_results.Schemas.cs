namespace OSCAL_1_1_1_assessment_results {
    using System.Xml.Serialization;
    
    
    /// <remarks xmlns="http://csrc.nist.gov/ns/oscal/1.0">Associated Risk : Relates the finding to a set of referenced risks that were used to determine the finding.</remarks>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingAssemblyAssociatedRisk", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Associated Risk</b> : Relates the finding to" +
        " a set of referenced risks that were used to determine the finding.")]
    public class OscalAssessmentCommonFindingAssemblyAssociatedRisk {
        
        private string riskUuidField;
        
        /// <remarks xmlns="http://csrc.nist.gov/ns/oscal/1.0">Risk Universally Unique Identifier Reference : A machine-oriented identifier reference to a risk defined in the list of risks.</remarks>
        [System.Xml.Serialization.XmlAttributeAttribute("risk-uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-" +
            "Fa-f]{12}")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Risk Universally Unique Identifier" +
            " Reference</b> : A machine-oriented identifier reference to a risk defined in the" +
            " list of risks.")]
        public string RiskUuid {
            get {
                return this.riskUuidField;
            }
            set {
                this.riskUuidField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingAssemblyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OscalAssessmentCommonFindingAssemblyRemarks : object, IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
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
        
        public OscalAssessmentCommonFindingAssemblyRemarks() {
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
        
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalArResultAssemblyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OscalArResultAssemblyRemarks : object, IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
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
        
        public OscalArResultAssemblyRemarks() {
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
        
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }

    /// <remarks xmlns="http://csrc.nist.gov/ns/oscal/1.0">Back matter : A collection of resources that may be referenced from within the OSCAL document instance.</remarks>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-back-matter-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Back matter</b> : A collection of re" +
        "sources that may be referenced from within the OSCAL document instance.")]
    public class OscalMetadataBackMatterAssembly : object {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataBackMatterAssemblyResource> _resource;
        
        public OscalMetadataBackMatterAssembly() {
            this._resource = new System.Collections.ObjectModel.Collection<OscalMetadataBackMatterAssemblyResource>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("resource")]
        public System.Collections.ObjectModel.Collection<OscalMetadataBackMatterAssemblyResource> Resource {
            get {
                return this._resource;
            }
            private set {
                this._resource = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResourceSpecified {
            get {
                return (this.Resource.Count != 0);
            }
        }
    }

    /// <remarks xmlns="http://csrc.nist.gov/ns/oscal/1.0">Resource : A resource associated with content in the containing document instance. A resource may be directly included in the document using base64 encoding or may point to one or more equivalent internet resources.</remarks>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataBackMatterAssemblyResource", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Resource</b> : A resource a" +
        "ssociated with content in the containing document instance. A resource may be di" +
        "rectly included in the document using base64 encoding or may point to one or mor" +
        "e equivalent internet resources.")]
    public class OscalMetadataBackMatterAssemblyResource {
        
        private OscalMetadataBackMatterAssemblyResourceTitle titleField;
        
        private OscalMetadataBackMatterAssemblyResourceDescription descriptionField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataDocumentIdField> _documentId;
        
        private OscalMetadataBackMatterAssemblyResourceCitation citationField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataBackMatterAssemblyResourceRlink> _rlink;
        
        private OscalMetadataBackMatterAssemblyResourceBase64 base64Field;
        
        private OscalMetadataBackMatterAssemblyResourceRemarks remarksField;
        
        private string uuidField;
        
        public OscalMetadataBackMatterAssemblyResource() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._documentId = new System.Collections.ObjectModel.Collection<OscalMetadataDocumentIdField>();
            this._rlink = new System.Collections.ObjectModel.Collection<OscalMetadataBackMatterAssemblyResourceRlink>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalMetadataBackMatterAssemblyResourceTitle Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalMetadataBackMatterAssemblyResourceDescription Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("document-id")]
        public System.Collections.ObjectModel.Collection<OscalMetadataDocumentIdField> DocumentId {
            get {
                return this._documentId;
            }
            private set {
                this._documentId = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentIdSpecified {
            get {
                return (this.DocumentId.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("citation")]
        public OscalMetadataBackMatterAssemblyResourceCitation Citation {
            get {
                return this.citationField;
            }
            set {
                this.citationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("rlink")]
        public System.Collections.ObjectModel.Collection<OscalMetadataBackMatterAssemblyResourceRlink> Rlink {
            get {
                return this._rlink;
            }
            private set {
                this._rlink = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RlinkSpecified {
            get {
                return (this.Rlink.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("base64")]
        public OscalMetadataBackMatterAssemblyResourceBase64 Base64 {
            get {
                return this.base64Field;
            }
            set {
                this.base64Field = value;
            }
        }
        
        /// <remarks xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks : Additional commentary about the containing object.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional co" +
            "mmentary about the containing object.")]
        public OscalMetadataBackMatterAssemblyResourceRemarks Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        /// <remarks xmlns="http://csrc.nist.gov/ns/oscal/1.0">Resource Universally Unique Identifier : A unique identifier for a resource.</remarks>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-" +
            "Fa-f]{12}")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Resource Universally Unique Id" +
            "entifier</b> : A unique identifier for a resource.")]
        public string Uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }

    /// <remarks xmlns="http://csrc.nist.gov/ns/oscal/1.0">Resource Title : An optional name given to the resource, which may be used by a tool for display and navigation.</remarks>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataBackMatterAssemblyResourceTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Resource Title</b> : An opti" +
        "onal name given to the resource, which may be used by a tool for display and navigation.")]
    public class OscalMetadataBackMatterAssemblyResourceTitle : MarkupLineDatatype {
    }

    /// <remarks xmlns="http://csrc.nist.gov/ns/oscal/1.0">Resource Description : An optional short summary of the resource used to indicate the purpose of the resource.</remarks>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataBackMatterAssemblyResourceDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Resource Description</b> : A" +
        "n optional short summary of the resource used to indicate the purpose of the res" +
        "ource.")]
    public class OscalMetadataBackMatterAssemblyResourceDescription : MarkupMultilineDatatype {
    }

    /// <remarks xmlns="http://csrc.nist.gov/ns/oscal/1.0">Citation : An optional citation consisting of end note text using structured markup.</remarks>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataBackMatterAssemblyResourceCitation", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Citation</b> : An optional c" +
        "itation consisting of end note text using structured markup.")]
    public class OscalMetadataBackMatterAssemblyResourceCitation {
        
        private OscalMetadataBackMatterAssemblyResourceCitationText textField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        public OscalMetadataBackMatterAssemblyResourceCitation() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("text")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public OscalMetadataBackMatterAssemblyResourceCitationText Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
    }

    /// <remarks xmlns="http://csrc.nist.gov/ns/oscal/1.0">Citation Text : A line of citation text.</remarks>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataBackMatterAssemblyResourceCitationText", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Citation Text</b> : A line " +
        "of citation text.")]
    public class OscalMetadataBackMatterAssemblyResourceCitationText : MarkupLineDatatype {
    }

    /// <remarks xmlns="http://csrc.nist.gov/ns/oscal/1.0">Resource link : A URL-based pointer to an external resource with an optional hash for verification and change detection.</remarks>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataBackMatterAssemblyResourceRlink", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Resource link</b> : A URL-ba" +
        "sed pointer to an external resource with an optional hash for verification and c" +
        "hange detection.")]
    public class OscalMetadataBackMatterAssemblyResourceRlink {
        
        private string hrefField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataHashField> _hash;
        
        private string mediaTypeField;
        
        public OscalMetadataBackMatterAssemblyResourceRlink() {
            this._hash = new System.Collections.ObjectModel.Collection<OscalMetadataHashField>();
        }
        
        /// <remarks xmlns="http://csrc.nist.gov/ns/oscal/1.0">Hypertext Reference : A resolvable URL pointing to the referenced resource.</remarks>
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Hypertext Reference</b> : A" +
            " resolvable URL pointing to the referenced resource.")]
        public string Href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hash")]
        public System.Collections.ObjectModel.Collection<OscalMetadataHashField> Hash {
            get {
                return this._hash;
            }
            private set {
                this._hash = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HashSpecified {
            get {
                return (this.Hash.Count != 0);
            }
        }
        
        /// <remarks xmlns="http://csrc.nist.gov/ns/oscal/1.0">Media Type : A label that indicates the nature of a resource, as a data serialization or format.</remarks>
        [System.Xml.Serialization.XmlAttributeAttribute("media-type")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Media Type</b> : A label" +
            " that indicates the nature of a resource, as a data serialization or format.")]
        public string MediaType {
            get {
                return this.mediaTypeField;
            }
            set {
                this.mediaTypeField = value;
            }
        }
    }
}
