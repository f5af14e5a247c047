namespace OSCAL_1_1_1_assessment_plan {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonSubjectReferenceAssemblyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonSubjectReferenceAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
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
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;h1&gt; element.</para>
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
        public bool H1Specified
        {
          get
          {
            return H1.Count != 0;
          }
        }

        public OscalAssessmentCommonSubjectReferenceAssemblyRemarks() {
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
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;h2&gt; element.</para>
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
        public bool H2Specified
        {
          get
          {
            return H2.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;h3&gt; element.</para>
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
        public bool H3Specified
        {
          get
          {
            return H3.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;h4&gt; element.</para>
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
        public bool H4Specified
        {
          get
          {
            return H4.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;h5&gt; element.</para>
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
        public bool H5Specified
        {
          get
          {
            return H5.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;h6&gt; element.</para>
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
        public bool H6Specified
        {
          get
          {
            return H6.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;ul&gt; element.</para>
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
        public bool UlSpecified
        {
          get
          {
            return Ul.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;ol&gt; element.</para>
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
        public bool OlSpecified
        {
          get
          {
            return Ol.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;pre&gt; element.</para>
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
        public bool PreSpecified
        {
          get
          {
            return Pre.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;hr&gt; element.</para>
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
        public bool HrSpecified
        {
          get
          {
            return Hr.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;blockquote&gt; element.</para>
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
        public bool BlockquoteSpecified
        {
          get
          {
            return Blockquote.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;p&gt; element.</para>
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
        public bool PSpecified
        {
          get
          {
            return P.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;table&gt; element.</para>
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
        public bool TableSpecified
        {
          get
          {
            return Table.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;img&gt; element.</para>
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
        public bool ImgSpecified
        {
          get
          {
            return Img.Count != 0;
          }
        }
    }

    /// <summary>
    /// <para xmlns="http://csrc.nist.gov/ns/oscal/1.0"><b>Objective Status</b> : Captures an assessor's conclusions regarding the degree to which an objective is satisfied.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-finding-target-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Objective Status</b> : Captures an assessor's conclusions regarding the degree to which an objective is satisfied.")]
    public class OscalAssessmentCommonFindingTargetAssembly {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Title for the finding.</para>
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalAssessmentCommonFindingTargetAssemblyTitle Title {
            get;
            set;
        }
        
        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Description for the finding.</para>
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonFindingTargetAssemblyDescription Description {
            get;
            set;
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
        public bool PropSpecified
        {
          get
          {
            return Prop.Count != 0;
          }
        }

        public OscalAssessmentCommonFindingTargetAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }
        
        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">A link for the finding.</para>
        ///</summary>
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
        public bool LinkSpecified
        {
          get
          {
            return Link.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">The status of the objective.</para>
        ///</summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("status")]
        public OscalAssessmentCommonFindingTargetAssemblyStatus Status {
            get;
            set;
        }
        
        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Describes how, and to what extent a part or all of a control has been implemented.</para>
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("implementation-status")]
        public OscalImplementationCommonImplementationStatusAssembly ImplementationStatus {
            get;
            set;
        }
        
        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks / commentary about the finding.</para>
        ///</summary>
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonFindingTargetAssemblyRemarks Remarks {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Finding Target Type</b> : Identifies the type of the target.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public string Type {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Finding Target Identifier Reference</b> : A machine-oriented identifier reference for a specific target qualified by the type.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("target-id")]
        public string TargetId {
            get;
            set;
        }
    }
    
    
    /// <summary>
    ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">A heading for the target. A title does not have a fixed meaning in OSCAL, but is typically used to provide a short title for a section of a document.</para>
    ///</summary>
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Objective Status Title</b> : The title for this objective status.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingTargetAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonFindingTargetAssemblyTitle : MarkupLineDatatype {
    }
    
    
    /// <summary>
    ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">A longer human-oriented description of the finding. Descriptions may be markup-rich.</para>
    ///</summary>
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Objective Status Description</b> : A human-readable description of the assessor's conclusions regarding the degree to which an objective is satisfied.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingTargetAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonFindingTargetAssemblyDescription : MarkupMultilineDatatype {
    }
    
    
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Objective Status</b> : A determination of if the objective is satisfied or not within a given system.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingTargetAssemblyStatus", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonFindingTargetAssemblyStatus {
        
        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Additional commentary about the containing object.</para>
        ///</summary>
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonFindingTargetAssemblyStatusRemarks Remarks {
            get;
            set;
        }
        
        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">An indication as to whether the objective is satisfied or not.</para>
        ///</summary>
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Objective Status State</b> : An indication as to whether the objective is satisfied or not.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public string State {
            get;
            set;
        }
        
        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Like 'remarks', text that describes the reason the objective was given it's status.</para>
        ///</summary>
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Objective Status Reason</b> : The reason the objective was given it's status.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.Xml.Serialization.XmlAttributeAttribute("reason")]
        public string Reason {
            get;
            set;
        }
    }
    
    
    /// <summary>
    ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks / commentary about the objective status.</para>
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingTargetAssemblyStatusRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonFindingTargetAssemblyStatusRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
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
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;h1&gt; element.</para>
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
        public bool H1Specified
        {
          get
          {
            return H1.Count != 0;
          }
        }

        public OscalAssessmentCommonFindingTargetAssemblyStatusRemarks() {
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
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;h2&gt; element.</para>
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
        public bool H2Specified
        {
          get
          {
            return H2.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;h3&gt; element.</para>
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
        public bool H3Specified
        {
          get
          {
            return H3.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;h4&gt; element.</para>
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
        public bool H4Specified
        {
          get
          {
            return H4.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;h5&gt; element.</para>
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
        public bool H5Specified
        {
          get
          {
            return H5.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;h6&gt; element.</para>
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
        public bool H6Specified
        {
          get
          {
            return H6.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;ul&gt; element.</para>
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
        public bool UlSpecified
        {
          get
          {
            return Ul.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;ol&gt; element.</para>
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
        public bool OlSpecified
        {
          get
          {
            return Ol.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;pre&gt; element.</para>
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
        public bool PreSpecified
        {
          get
          {
            return Pre.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;hr&gt; element.</para>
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
        public bool HrSpecified
        {
          get
          {
            return Hr.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;blockquote&gt; element.</para>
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
        public bool BlockquoteSpecified
        {
          get
          {
            return Blockquote.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;p&gt; element.</para>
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
        public bool PSpecified
        {
          get
          {
            return P.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;table&gt; element.</para>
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
        public bool TableSpecified
        {
          get
          {
            return Table.Count != 0;
          }
        }

        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Corresponds to the HTML &lt;img&gt; element.</para>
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
        public bool ImgSpecified
        {
          get
          {
            return Img.Count != 0;
          }
        }
    }
    
    
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Implementation Status</b> : Indicates the degree to which the a given control is implemented.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-implementation-status-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalImplementationCommonImplementationStatusAssembly {
        
        /// <summary>
        ///<para xmlns="http://csrc.nist.gov/ns/oscal/1.0">Additional commentary about the containing object.</para>
        ///</summary>
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalImplementationCommonImplementationStatusAssemblyRemarks Remarks {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Implementation State</b> : Identifies the implementation status of the control or control objective.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public string State {
            get;
            set;
        }
    }
}
