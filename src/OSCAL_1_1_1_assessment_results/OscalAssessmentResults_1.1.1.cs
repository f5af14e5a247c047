namespace OSCAL_1_1_1_assessment_results {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Include All</b> : Include all contro" +
        "ls from the imported catalog or profile resources.")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-control-common-include-all-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class OscalControlCommonIncludeAllAssembly {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Select Control</b> : Used to select a co" +
        "ntrol for inclusion/exclusion based on one or more control identifiers. A set of " +
        "statement identifiers can be used to target the inclusion/exclusion to only spec" +
        "ific control statements providing more granularity over the specific statements t" +
        "hat are within the asessment scope.")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-select-control-by-id-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class OscalAssessmentCommonSelectControlByIdAssembly {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("statement-id")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        public System.Collections.ObjectModel.Collection<string> StatementId {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatementIdSpecified {
            get {
                return this.StatementId.Count != 0;
            }
        }
        
        public OscalAssessmentCommonSelectControlByIdAssembly() {
            this.StatementId = new System.Collections.ObjectModel.Collection<string>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("control-id")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Control Identifier Reference</b> : A r" +
            "eference to a control with a corresponding id value. When referencing an externa" +
            "lly defined control, the Control Identifier Reference must be used in the contex" +
            "t of the external / imported OSCAL instance (e.g., uri-reference).")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        public string ControlId {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonReviewedControlsAssemblyControlSelectionRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public partial class OscalAssessmentCommonReviewedControlsAssemblyControlSelectionRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return this.H1.Count != 0;
            }
        }
        
        public OscalAssessmentCommonReviewedControlsAssemblyControlSelectionRemarks() {
            this.H1 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.H2 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.H3 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.H4 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.H5 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.H6 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.Ul = new System.Collections.ObjectModel.Collection<ListType>();
            this.Ol = new System.Collections.ObjectModel.Collection<OrderedListType>();
            this.Pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this.Hr = new System.Collections.ObjectModel.Collection<object>();
            this.Blockquote = new System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this.P = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.Table = new System.Collections.ObjectModel.Collection<TableType>();
            this.Img = new System.Collections.ObjectModel.Collection<ImageType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return this.H2.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return this.H3.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return this.H4.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return this.H5.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return this.H6.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return this.Ul.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return this.Ol.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return this.Pre.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return this.Hr.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return this.Blockquote.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return this.P.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return this.Table.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return this.Img.Count != 0;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Referenced Control Objectives</b> : Ident" +
        "ifies the control objectives of the assessment. In the assessment plan, these are" +
        " the planned objectives. In the assessment results, these are the assessed object" +
        "ives, and reflects any changes from the plan.")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelection", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public partial class OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelection {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelectionDescription Description {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return this.Prop.Count != 0;
            }
        }
        
        public OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelection() {
            this.Prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this.Link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this.IncludeObjective = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectObjectiveByIdAssembly>();
            this.ExcludeObjective = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectObjectiveByIdAssembly>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return this.Link.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("include-all")]
        public OscalControlCommonIncludeAllAssembly IncludeAll {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("include-objective")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectObjectiveByIdAssembly> IncludeObjective {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncludeObjectiveSpecified {
            get {
                return this.IncludeObjective.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("exclude-objective")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectObjectiveByIdAssembly> ExcludeObjective {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExcludeObjectiveSpecified {
            get {
                return this.ExcludeObjective.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary" +
            " about the containing object.")]
        public OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelectionRemarks Remarks {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Control Objectives Description</b> : " +
        "A human-readable description of this collection of control objectives.")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelectionDescr" +
        "iption", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelectionDescription : MarkupMultilineDatatype {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Select Objective</b> : Used to select" +
        " a control objective for inclusion/exclusion based on the control objective\'s id" +
        "entifier.")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-select-objective-by-id-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class OscalAssessmentCommonSelectObjectiveByIdAssembly {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("objective-id")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Objective ID</b> : Points to an asse" +
            "ssment objective.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        public string ObjectiveId {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelectionRemar" +
        "ks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public partial class OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelectionRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return this.H1.Count != 0;
            }
        }
        
        public OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelectionRemarks() {
            this.H1 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.H2 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.H3 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.H4 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.H5 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.H6 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.Ul = new System.Collections.ObjectModel.Collection<ListType>();
            this.Ol = new System.Collections.ObjectModel.Collection<OrderedListType>();
            this.Pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this.Hr = new System.Collections.ObjectModel.Collection<object>();
            this.Blockquote = new System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this.P = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.Table = new System.Collections.ObjectModel.Collection<TableType>();
            this.Img = new System.Collections.ObjectModel.Collection<ImageType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return this.H2.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return this.H3.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return this.H4.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return this.H5.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return this.H6.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return this.Ul.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return this.Ol.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return this.Pre.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return this.Hr.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return this.Blockquote.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return this.P.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return this.Table.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return this.Img.Count != 0;
            }
        }
    }
}
