namespace OSCAL_1_0_0_complete_schema
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Finding_Target_ASSEMBLYStatusRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Assessment_Common_Finding_Target_ASSEMBLYStatusRemarks : object, IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<ListType> _ul;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<OrderedListType> _ol;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<object> _hr;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _p;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<TableType> _table;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<ImageType> _img;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get => this._h1;
            private set => this._h1 = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return this.H1.Count != 0;
            }
        }

        /// <remarks/>
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYStatusRemarks() {
            this._h1 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h2 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h3 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h4 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h5 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h6 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._ul = new global::System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new global::System.Collections.ObjectModel.Collection<OrderedListType>();
            this._pre = new global::System.Collections.ObjectModel.Collection<PreformattedType>();
            this._hr = new global::System.Collections.ObjectModel.Collection<object>();
            this._blockquote = new global::System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this._p = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._table = new global::System.Collections.ObjectModel.Collection<TableType>();
            this._img = new global::System.Collections.ObjectModel.Collection<ImageType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get => this._h2;
            private set => this._h2 = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return this.H2.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get => this._h3;
            private set => this._h3 = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return this.H3.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get => this._h4;
            private set => this._h4 = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return this.H4.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get => this._h5;
            private set => this._h5 = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return this.H5.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get => this._h6;
            private set => this._h6 = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return this.H6.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public global::System.Collections.ObjectModel.Collection<ListType> Ul {
            get => this._ul;
            private set => this._ul = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return this.Ul.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public global::System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get => this._ol;
            private set => this._ol = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return this.Ol.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public global::System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get => this._pre;
            private set => this._pre = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return this.Pre.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public global::System.Collections.ObjectModel.Collection<object> Hr {
            get => this._hr;
            private set => this._hr = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return this.Hr.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public global::System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get => this._blockquote;
            private set => this._blockquote = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return this.Blockquote.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get => this._p;
            private set => this._p = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return this.P.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public global::System.Collections.ObjectModel.Collection<TableType> Table {
            get => this._table;
            private set => this._table = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return this.Table.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public global::System.Collections.ObjectModel.Collection<ImageType> Img {
            get => this._img;
            private set => this._img = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return this.Img.Count != 0;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Finding_Target_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Assessment_Common_Finding_Target_ASSEMBLYRemarks : object, IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<ListType> _ul;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<OrderedListType> _ol;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<object> _hr;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _p;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<TableType> _table;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<ImageType> _img;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get => this._h1;
            private set => this._h1 = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return this.H1.Count != 0;
            }
        }

        /// <remarks/>
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYRemarks() {
            this._h1 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h2 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h3 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h4 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h5 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h6 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._ul = new global::System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new global::System.Collections.ObjectModel.Collection<OrderedListType>();
            this._pre = new global::System.Collections.ObjectModel.Collection<PreformattedType>();
            this._hr = new global::System.Collections.ObjectModel.Collection<object>();
            this._blockquote = new global::System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this._p = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._table = new global::System.Collections.ObjectModel.Collection<TableType>();
            this._img = new global::System.Collections.ObjectModel.Collection<ImageType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get => this._h2;
            private set => this._h2 = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return this.H2.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get => this._h3;
            private set => this._h3 = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return this.H3.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get => this._h4;
            private set => this._h4 = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return this.H4.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get => this._h5;
            private set => this._h5 = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return this.H5.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get => this._h6;
            private set => this._h6 = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return this.H6.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public global::System.Collections.ObjectModel.Collection<ListType> Ul {
            get => this._ul;
            private set => this._ul = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return this.Ul.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public global::System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get => this._ol;
            private set => this._ol = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return this.Ol.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public global::System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get => this._pre;
            private set => this._pre = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return this.Pre.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public global::System.Collections.ObjectModel.Collection<object> Hr {
            get => this._hr;
            private set => this._hr = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return this.Hr.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public global::System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get => this._blockquote;
            private set => this._blockquote = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return this.Blockquote.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get => this._p;
            private set => this._p = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return this.P.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public global::System.Collections.ObjectModel.Collection<TableType> Table {
            get => this._table;
            private set => this._table = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return this.Table.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public global::System.Collections.ObjectModel.Collection<ImageType> Img {
            get => this._img;
            private set => this._img = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return this.Img.Count != 0;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Observation")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-observation-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Observation_ASSEMBLY : object
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<string> _method;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<string> _type;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_ASSEMBLY> _origin;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Subject_Reference_ASSEMBLY> _subject;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_Evidence> _relevant_Evidence;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Assessment_Common_Observation_ASSEMBLYTitle Title {
            get;
            set;
        }

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Assessment_Common_Observation_ASSEMBLYDescription Description {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get => this._prop;
            private set => this._prop = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return this.Prop.Count != 0;
            }
        }

        /// <remarks/>
        public Oscal_Assessment_Common_Observation_ASSEMBLY() {
            this._prop = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._method = new global::System.Collections.ObjectModel.Collection<string>();
            this._type = new global::System.Collections.ObjectModel.Collection<string>();
            this._origin = new global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_ASSEMBLY>();
            this._subject = new global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Subject_Reference_ASSEMBLY>();
            this._relevant_Evidence = new global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_Evidence>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get => this._link;
            private set => this._link = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return this.Link.Count != 0;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("method")]
        public global::System.Collections.ObjectModel.Collection<string> Method {
            get => this._method;
            private set => this._method = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("type")]
        public global::System.Collections.ObjectModel.Collection<string> Type {
            get => this._type;
            private set => this._type = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.Type.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("origin")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_ASSEMBLY> Origin {
            get => this._origin;
            private set => this._origin = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OriginSpecified {
            get {
                return this.Origin.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subject")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Subject_Reference_ASSEMBLY> Subject {
            get => this._subject;
            private set => this._subject = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectSpecified {
            get {
                return this.Subject.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("relevant-evidence")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_Evidence> Relevant_Evidence {
            get => this._relevant_Evidence;
            private set => this._relevant_Evidence = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Relevant_EvidenceSpecified {
            get {
                return this.Relevant_Evidence.Count != 0;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("collected", DataType="dateTime")]
        public System.DateTime Collected {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("expires", DataType="dateTime")]
        public System.DateTime Expires {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpiresSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Assessment_Common_Observation_ASSEMBLYRemarks Remarks {
            get;
            set;
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Observation Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]" +
            "{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Observation Title")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Observation_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Observation_ASSEMBLYTitle : MarkupLineDatatype
    {
        /// <remarks/>
        public Oscal_Assessment_Common_Observation_ASSEMBLYTitle() {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Observation Description")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Observation_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Observation_ASSEMBLYDescription : MarkupMultilineDatatype
    {
        /// <remarks/>
        public Oscal_Assessment_Common_Observation_ASSEMBLYDescription() {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Origin")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-origin-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Origin_ASSEMBLY : object
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_Actor_ASSEMBLY> _actor;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Related_Task_ASSEMBLY> _related_Task;

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("actor")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_Actor_ASSEMBLY> Actor {
            get => this._actor;
            private set => this._actor = value;
        }

        /// <remarks/>
        public Oscal_Assessment_Common_Origin_ASSEMBLY() {
            this._actor = new global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_Actor_ASSEMBLY>();
            this._related_Task = new global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Related_Task_ASSEMBLY>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("related-task")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Related_Task_ASSEMBLY> Related_Task {
            get => this._related_Task;
            private set => this._related_Task = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Related_TaskSpecified {
            get {
                return this.Related_Task.Count != 0;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Originating Actor")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-origin-actor-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Origin_Actor_ASSEMBLY : object
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get => this._prop;
            private set => this._prop = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return this.Prop.Count != 0;
            }
        }

        /// <remarks/>
        public Oscal_Assessment_Common_Origin_Actor_ASSEMBLY() {
            this._prop = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get => this._link;
            private set => this._link = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return this.Link.Count != 0;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Actor Type")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public string Type {
            get;
            set;
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Actor Universally Unique Identifier Reference")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]" +
            "{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("actor-uuid")]
        public string Actor_Uuid {
            get;
            set;
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Actor Role")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.Xml.Serialization.XmlAttributeAttribute("role-id")]
        public string Role_Id {
            get;
            set;
        }
    }
}
