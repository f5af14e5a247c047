namespace OSCAL_1_0_0_complete_schema {
    /// <summary>
    ///* (Placeholder) Remarks for the Subject
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Assessment_Subject_Placeholder_ASSEMBLYRemarks", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Assessment_Subject_Placeholder_ASSEMBLYRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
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
        ///1st level heading
        ///</summary>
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
                return this.H1.Count != 0;
            }
        }
        
        public Oscal_Assessment_Common_Assessment_Subject_Placeholder_ASSEMBLYRemarks() {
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
        ///2nd level heading
        ///</summary>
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
                return this.H2.Count != 0;
            }
        }
        
        /// <summary>
        ///3rd level heading
        ///</summary>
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
                return this.H3.Count != 0;
            }
        }
        
        /// <summary>
        ///4th level heading
        ///</summary>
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
                return this.H4.Count != 0;
            }
        }
        
        /// <summary>
        ///5th level heading
        ///</summary>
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
                return this.H5.Count != 0;
            }
        }
        
        /// <summary>
        ///6th level heading
        ///</summary>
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
                return this.H6.Count != 0;
            }
        }
        
        /// <summary>
        ///unordered list
        ///</summary>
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
                return this.Ul.Count != 0;
            }
        }
        
        /// <summary>
        ///ordered list
        ///</summary>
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
                return this.Ol.Count != 0;
            }
        }
        
        /// <summary>
        ///preformatted text
        ///</summary>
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
                return this.Pre.Count != 0;
            }
        }
        
        /// <summary>
        ///horizontal rule
        ///</summary>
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
                return this.Hr.Count != 0;
            }
        }
        
        /// <summary>
        ///block quote
        ///</summary>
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
                return this.Blockquote.Count != 0;
            }
        }
        
        /// <summary>
        ///paragraph
        ///</summary>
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
                return this.P.Count != 0;
            }
        }
        
        /// <summary>
        ///table
        ///</summary>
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
                return this.Table.Count != 0;
            }
        }
        
        /// <summary>
        ///image
        ///</summary>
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
                return this.Img.Count != 0;
            }
        }
    }
    
    /// <summary>
    ///* Identifies the Subject
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DescriptionAttribute("Identifies the Subject")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-subject-reference-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Subject_Reference_ASSEMBLY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        /// <summary>
        ///Subject Reference Title
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Assessment_Common_Subject_Reference_ASSEMBLYTitle Title { get; set; }

        /// <summary>
        ///Used to specify a custom namespaced property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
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
                return this.Prop.Count != 0;
            }
        }
        
        public Oscal_Assessment_Common_Subject_Reference_ASSEMBLY() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }
        
        /// <summary>
        ///Used to indicate a link associated with this resource.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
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
                return this.Link.Count != 0;
            }
        }
        
        /// <summary>
        ///Additional Remarks
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Assessment_Common_Subject_Reference_ASSEMBLYRemarks Remarks { get; set; }

        /// <summary>
        ///Subject Universally Unique Identifier Reference
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-F" +
            "a-f]{12}")]
        [System.Xml.Serialization.XmlAttributeAttribute("subject-uuid")]
        [System.ComponentModel.DescriptionAttribute("Subject Universally Unique Identifier Reference")]
        public string Subject_Uuid { get; set; }

        /// <summary>
        ///Subject Universally Unique Identifier Reference Type
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DescriptionAttribute("Subject Universally Unique Identifier Reference Type")]
        public string Type { get; set; }
    }
    
    /// <summary>
    ///* Subject Reference Title
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DescriptionAttribute("Subject Reference Title")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Subject_Reference_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Subject_Reference_ASSEMBLYTitle : MarkupLineDatatype {
        public Oscal_Assessment_Common_Subject_Reference_ASSEMBLYTitle() {
        }
    }
    
    /// <summary>
    ///* Additional Remarks
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Subject_Reference_ASSEMBLYRemarks", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Subject_Reference_ASSEMBLYRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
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
        ///1st level heading
        ///</summary>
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
                return this.H1.Count != 0;
            }
        }
        
        public Oscal_Assessment_Common_Subject_Reference_ASSEMBLYRemarks() {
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
        ///2nd level heading
        ///</summary>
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
                return this.H2.Count != 0;
            }
        }
        
        /// <summary>
        ///3rd level heading
        ///</summary>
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
                return this.H3.Count != 0;
            }
        }
        
        /// <summary>
        ///4th level heading
        ///</summary>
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
                return this.H4.Count != 0;
            }
        }
        
        /// <summary>
        ///5th level heading
        ///</summary>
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
                return this.H5.Count != 0;
            }
        }
        
        /// <summary>
        ///6th level heading
        ///</summary>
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
                return this.H6.Count != 0;
            }
        }
        
        /// <summary>
        ///unordered list
        ///</summary>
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
                return this.Ul.Count != 0;
            }
        }
        
        /// <summary>
        ///ordered list
        ///</summary>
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
                return this.Ol.Count != 0;
            }
        }
        
        /// <summary>
        ///preformatted text
        ///</summary>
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
                return this.Pre.Count != 0;
            }
        }
        
        /// <summary>
        ///horizontal rule
        ///</summary>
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
                return this.Hr.Count != 0;
            }
        }
        
        /// <summary>
        ///block quote
        ///</summary>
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
                return this.Blockquote.Count != 0;
            }
        }
        
        /// <summary>
        ///paragraph
        ///</summary>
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
                return this.P.Count != 0;
            }
        }
        
        /// <summary>
        ///table
        ///</summary>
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
                return this.Table.Count != 0;
            }
        }
        
        /// <summary>
        ///image
        ///</summary>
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
                return this.Img.Count != 0;
            }
        }
    }
    
    /// <summary>
    ///* This holds the target of the evaluation, including a name for the component or inventory item being evaluated, and a state for measuring the target's observed compliance with respect to a target owner's implementation of a set of controls.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DescriptionAttribute("Objective Status")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-finding-target-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Finding_Target_ASSEMBLY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        /// <summary>
        ///Objective Status Title
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYTitle Title { get; set; }

        /// <summary>
        ///Description of the Objective Status
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYDescription Description { get; set; }

        /// <summary>
        ///Used to specify a custom namespaced property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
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
                return this.Prop.Count != 0;
            }
        }
        
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLY() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }
        
        /// <summary>
        ///Used to indicate a link associated with this resource.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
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
                return this.Link.Count != 0;
            }
        }
        
        /// <summary>
        ///Evaluated state of the subject against Objective's statement.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("status")]
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYStatus Status { get; set; }

        /// <summary>
        ///Measured implementation of the subject against Objective's statement.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("implementation-status")]
        public Oscal_Implementation_Common_Implementation_Status_ASSEMBLY Implementation_Status { get; set; }

        /// <summary>
        ///Additional Remarks
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYRemarks Remarks { get; set; }

        /// <summary>
        ///Finding Target Type
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DescriptionAttribute("Finding Target Type")]
        public string Type { get; set; }

        /// <summary>
        ///Finding Target Identifier Reference
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.Xml.Serialization.XmlAttributeAttribute("target-id")]
        [System.ComponentModel.DescriptionAttribute("Finding Target Identifier Reference")]
        public string Target_Id { get; set; }
    }
    
    /// <summary>
    ///* A delimitted name for the target
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DescriptionAttribute("Objective Status Title")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Finding_Target_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Finding_Target_ASSEMBLYTitle : MarkupLineDatatype {
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYTitle() {
        }
    }
    
    /// <summary>
    ///A textual summary of the target.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DescriptionAttribute("Objective Status Description")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Finding_Target_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Finding_Target_ASSEMBLYDescription : MarkupMultilineDatatype {
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYDescription() {
        }
    }
    
    /// <summary>
    ///* This holds the status (satisfied, not-satisfied), as well as the reason.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DescriptionAttribute("Objective Status")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Finding_Target_ASSEMBLYStatus", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Finding_Target_ASSEMBLYStatus {
        /// <summary>
        ///Additional Remarks
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYStatusRemarks Remarks { get; set; }

        /// <summary>
        ///State of the target's compliance with respect to a target owner's implementation of a set of controls, maybe with justification.  Use target_status_states for a set of values that a tool will be able to understand.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.DescriptionAttribute("Objective Status State")]
        public string State { get; set; }

        /// <summary>
        ///* Optionally include the reason for the state through a value from an explicit pre-defined set of values.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.Xml.Serialization.XmlAttributeAttribute("reason")]
        [System.ComponentModel.DescriptionAttribute("Objective Status Reason")]
        public string Reason { get; set; }

        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYStatus() {
        }
    }
}
