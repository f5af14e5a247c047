using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


namespace OSCAL_1_1_1_assessment_plan {
    /// <summary>
    ///     <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Reviewed Controls and Control Objectives</b> : Identifies the controls being assessed and their control objectives.
    /// </summary>
    [Serializable()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlType("oscal-assessment-common-reviewed-controls-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Reviewed Controls and Control Objectiv" +
        "es</b> : Identifies the controls being assessed and their control objectives.")]
    public class OscalAssessmentCommonReviewedControlsAssembly {
        
        [XmlIgnore()]
        private Collection<OscalMetadataPropertyAssembly> _prop;
        
        [XmlIgnore()]
        private Collection<OscalMetadataLinkAssembly> _link;
        
        [XmlIgnore()]
        private Collection<OscalAssessmentCommonReviewedControlsAssemblyControlSelection> _controlSelection;
        
        [XmlIgnore()]
        private Collection<OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelection> _controlObjectiveSelection;
        
        [XmlElement("description")]
        public OscalAssessmentCommonReviewedControlsAssemblyDescription Description { get; set; }
        
        [XmlElement("prop")]
        public Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [XmlIgnore()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }

        public OscalAssessmentCommonReviewedControlsAssembly() {
            this._prop = new Collection<OscalMetadataPropertyAssembly>();
            this._link = new Collection<OscalMetadataLinkAssembly>();
            this._controlSelection = new Collection<OscalAssessmentCommonReviewedControlsAssemblyControlSelection>();
            this._controlObjectiveSelection = new Collection<OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelection>();
        }
        
        [XmlElement("link")]
        public Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [XmlIgnore()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
        
        [XmlElement("control-selection")]
        [Required()]
        public Collection<OscalAssessmentCommonReviewedControlsAssemblyControlSelection> ControlSelection {
            get {
                return this._controlSelection;
            }
            private set {
                this._controlSelection = value;
            }
        }
        
        [XmlElement("control-objective-selection")]
        public Collection<OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelection> ControlObjectiveSelection {
            get {
                return this._controlObjectiveSelection;
            }
            private set {
                this._controlObjectiveSelection = value;
            }
        }
        
        [XmlIgnore()]
        public bool ControlObjectiveSelectionSpecified {
            get {
                return (this.ControlObjectiveSelection.Count != 0);
            }
        }
        
        /// <summary>
        ///     Additional commentary about the containing object.
        /// </summary>
        [XmlElement("remarks")]
        [DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commen" +
            "tary about the containing object.")]
        public OscalAssessmentCommonReviewedControlsAssemblyRemarks Remarks { get; set; }
    }

    
    /// <summary>
    ///     <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Control Objective Description</b> : A human-readable description of control objectives.
    /// </summary>
    [Serializable()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlType("OscalAssessmentCommonReviewedControlsAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Control Objective Description</b> : A" +
        " human-readable description of control objectives.")]
    public class OscalAssessmentCommonReviewedControlsAssemblyDescription : MarkupMultilineDatatype {
    }
    
    
    /// <summary>
    ///     <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Assessed Controls</b> : Identifies the controls being assessed. In the assessment plan, these are the planned controls. In the assessment results, these are the actual controls, and reflects any changes from the plan.
    /// </summary>
    [Serializable()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlType("OscalAssessmentCommonReviewedControlsAssemblyControlSelection", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [DescriptionAttribute(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessed Controls</b> : Identifies the c" +
        "ontrols being assessed. In the assessment plan, these are the planned controls." +
        " In the assessment results, these are the actual controls, and reflects any cha" +
        "nges from the plan.")]
    public class OscalAssessmentCommonReviewedControlsAssemblyControlSelection {
        
        [XmlIgnore()]
        private Collection<OscalMetadataPropertyAssembly> _prop;
        
        [XmlIgnore()]
        private Collection<OscalMetadataLinkAssembly> _link;
        
        [XmlIgnore()]
        private Collection<OscalAssessmentCommonSelectControlByIdAssembly> _includeControl;
        
        [XmlIgnore()]
        private Collection<OscalAssessmentCommonSelectControlByIdAssembly> _excludeControl;
        
        [XmlElement("description")]
        public OscalAssessmentCommonReviewedControlsAssemblyControlSelectionDescription Description { get; set; }
        
        [XmlElement("prop")]
        public Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [XmlIgnore()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }

        public OscalAssessmentCommonReviewedControlsAssemblyControlSelection() {
            this._prop = new Collection<OscalMetadataPropertyAssembly>();
            this._link = new Collection<OscalMetadataLinkAssembly>();
            this._includeControl = new Collection<OscalAssessmentCommonSelectControlByIdAssembly>();
            this._excludeControl = new Collection<OscalAssessmentCommonSelectControlByIdAssembly>();
        }
        
        [XmlElement("link")]
        public Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [XmlIgnore()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
        
        [XmlElement("include-all")]
        public OscalControlCommonIncludeAllAssembly IncludeAll { get; set; }
        
        [XmlElement("include-control")]
        public Collection<OscalAssessmentCommonSelectControlByIdAssembly> IncludeControl {
            get {
                return this._includeControl;
            }
            private set {
                this._includeControl = value;
            }
        }
        
        [XmlIgnore()]
        public bool IncludeControlSpecified {
            get {
                return (this.IncludeControl.Count != 0);
            }
        }
        
        [XmlElement("exclude-control")]
        public Collection<OscalAssessmentCommonSelectControlByIdAssembly> ExcludeControl {
            get {
                return this._excludeControl;
            }
            private set {
                this._excludeControl = value;
            }
        }
        
        [XmlIgnore()]
        public bool ExcludeControlSpecified {
            get {
                return (this.ExcludeControl.Count != 0);
            }
        }
        
        /// <summary>
        ///     Additional commentary about the containing object.
        /// </summary>
        [XmlElement("remarks")]
        [DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commen" +
            "tary about the containing object.")]
        public OscalAssessmentCommonReviewedControlsAssemblyControlSelectionRemarks Remarks { get; set; }
    }

    
    /// <summary>
    ///     <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Assessed Controls Description</b> : A human-readable description of in-scope controls specified for assessment.
    /// </summary>
    [Serializable()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlType("OscalAssessmentCommonReviewedControlsAssemblyControlSelectionDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessed Controls Description</b> : A " +
        "human-readable description of in-scope controls specified for assessment.")]
    public class OscalAssessmentCommonReviewedControlsAssemblyControlSelectionDescription : MarkupMultilineDatatype {
    }

    
    /// <summary>
    ///     <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Include All</b> : Include all controls from the imported catalog or profile resources.
    /// </summary>
    [Serializable()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlType("oscal-control-common-include-all-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Include All</b> : Include all controls f" +
        "rom the imported catalog or profile resources.")]
    public class OscalControlCommonIncludeAllAssembly {
    }
    
    
    /// <summary>
    ///     <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Select Control</b> : Used to select a control for inclusion/exclusion based on one or more control identifiers. A set of statement identifiers can be used to target the inclusion/exclusion to only specific control statements providing more granularity over the specific statements that are within the asessment scope.
    /// </summary>
    [Serializable()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlType("oscal-assessment-common-select-control-by-id-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Select Control</b> : Used to select a co" +
        "ntrol for inclusion/exclusion based on one or more control identifiers. A set of" +
        " statement identifiers can be used to target the inclusion/exclusion to only spe" +
        "cific control statements providing more granularity over the specific statements" +
        " that are within the asessment scope.")]
    public class OscalAssessmentCommonSelectControlByIdAssembly {
        
        [XmlIgnore()]
        private Collection<string> _statementId;
        
        [XmlElement("statement-id")]
        [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        public Collection<string> StatementId {
            get {
                return this._statementId;
            }
            private set {
                this._statementId = value;
            }
        }
        
        [XmlIgnore()]
        public bool StatementIdSpecified {
            get {
                return (this.StatementId.Count != 0);
            }
        }

        public OscalAssessmentCommonSelectControlByIdAssembly() {
            this._statementId = new Collection<string>();
        }
        
        /// <summary>
        ///     A reference to a control with a corresponding id value. When referencing an externally defined control, the Control Identifier Reference must be used in the context of the external / imported OSCAL instance (e.g., uri-reference).
        /// </summary>
        [XmlAttribute("control-id")]
        [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [Required()]
        [DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Control Identifier Reference</b> :" +
            " A reference to a control with a corresponding id value. When referencing an e" +
            "xternally defined control, the Control Identifier Reference must be used in th" +
            "e context of the external / imported OSCAL instance (e.g., uri-reference).")]
        public string ControlId { get; set; }
    }

    
    /// <summary>
    ///     Additional commentary about the containing object.
    /// </summary>
    [Serializable()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlType("OscalAssessmentCommonReviewedControlsAssemblyControlSelectionRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonReviewedControlsAssemblyControlSelectionRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h1;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h2;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h3;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h4;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h5;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h6;
        
        [XmlIgnore()]
        private Collection<ListType> _ul;
        
        [XmlIgnore()]
        private Collection<OrderedListType> _ol;
        
        [XmlIgnore()]
        private Collection<PreformattedType> _pre;
        
        [XmlIgnore()]
        private Collection<object> _hr;
        
        [XmlIgnore()]
        private Collection<BlockQuoteType> _blockquote;
        
        [XmlIgnore()]
        private Collection<InlineMarkupType> _p;
        
        [XmlIgnore()]
        private Collection<TableType> _table;
        
        [XmlIgnore()]
        private Collection<ImageType> _img;
        
        [XmlElement("h1")]
        public Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }

        public OscalAssessmentCommonReviewedControlsAssemblyControlSelectionRemarks() {
            this._h1 = new Collection<InlineMarkupType>();
            this._h2 = new Collection<InlineMarkupType>();
            this._h3 = new Collection<InlineMarkupType>();
            this._h4 = new Collection<InlineMarkupType>();
            this._h5 = new Collection<InlineMarkupType>();
            this._h6 = new Collection<InlineMarkupType>();
            this._ul = new Collection<ListType>();
            this._ol = new Collection<OrderedListType>();
            this._pre = new Collection<PreformattedType>();
            this._hr = new Collection<object>();
            this._blockquote = new Collection<BlockQuoteType>();
            this._p = new Collection<InlineMarkupType>();
            this._table = new Collection<TableType>();
            this._img = new Collection<ImageType>();
        }
        
        [XmlElement("h2")]
        public Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }
        
        [XmlElement("h3")]
        public Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }
        
        [XmlElement("h4")]
        public Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }
        
        [XmlElement("h5")]
        public Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        
        [XmlElement("h6")]
        public Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        
        [XmlElement("ul")]
        public Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        [XmlIgnore()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        
        [XmlElement("ol")]
        public Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        [XmlIgnore()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        
        [XmlElement("pre")]
        public Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        [XmlIgnore()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        
        [XmlElement("hr")]
        public Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        
        [XmlIgnore()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }
        
        [XmlElement("blockquote")]
        public Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        
        [XmlIgnore()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }
        
        [XmlElement("p")]
        public Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        [XmlIgnore()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        
        [XmlElement("table")]
        public Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        [XmlIgnore()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
        
        [XmlElement("img")]
        public Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        [XmlIgnore()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }
}
