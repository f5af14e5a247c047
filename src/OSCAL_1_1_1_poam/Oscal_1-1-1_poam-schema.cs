namespace OSCAL_1_1_1_poam {
    using System.Xml.Serialization;
    
    
    /// <remarks xmlns="http://csrc.nist.gov/ns/oscal/1.0">
    ///         <p xmlns="http://csrc.nist.gov/ns/oscal/1.0">Additional commentary about the containing object.</p>
    ///       </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonAssessmentMethodAssemblyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonAssessmentMethodAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType> _h1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType> _h2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType> _h3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType> _h4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType> _h5;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType> _h6;
        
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
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType> _p;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;
        
        public OscalAssessmentCommonAssessmentMethodAssemblyRemarks() {
            this._h1 = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType>();
            this._h2 = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType>();
            this._h3 = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType>();
            this._h4 = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType>();
            this._h5 = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType>();
            this._h6 = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType>();
            this._ul = new System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new System.Collections.ObjectModel.Collection<OrderedListType>();
            this._pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this._hr = new System.Collections.ObjectModel.Collection<object>();
            this._blockquote = new System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this._p = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType>();
            this._table = new System.Collections.ObjectModel.Collection<TableType>();
            this._img = new System.Collections.ObjectModel.Collection<ImageType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType> H1 {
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
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType> H2 {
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
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType> H3 {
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
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType> H4 {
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
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType> H5 {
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
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType> H6 {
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
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.InlineMarkupType> P {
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

    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Activity</b> : Identifies an assessment or related process that can be performed. In the assessment plan, this is an intended activity which may be associated with an assessment task. In the assessment results, this an activity that was actually performed as part of an assessment.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-activity-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Activity</b> : Identifies an assessment or related process that can be performed. In the assessment plan, this is an intended activity which may be associated with an assessment task. In the assessment results, this an activity that was actually performed as part of an assessment.")]
    public class OscalAssessmentCommonActivityAssembly {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataLinkAssembly> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonActivityAssemblyStep> _step;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataResponsibleRoleAssembly> _responsibleRole;
        
        /// <summary>
        /// The title for this included activity.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalAssessmentCommonActivityAssemblyTitle Title { get; set; }
        
        /// <summary>
        /// A human-readable description of this included activity.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonActivityAssemblyDescription Description { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataPropertyAssembly> Prop {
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
        
        public OscalAssessmentCommonActivityAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataLinkAssembly>();
            this._step = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonActivityAssemblyStep>();
            this._responsibleRole = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataResponsibleRoleAssembly>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataLinkAssembly> Link {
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
        
        [System.Xml.Serialization.XmlElementAttribute("step")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonActivityAssemblyStep> Step {
            get {
                return this._step;
            }
            private set {
                this._step = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StepSpecified {
            get {
                return (this.Step.Count != 0);
            }
        }
        
        /// <summary>
        /// Identifies the controls covered by this assessment activity or step.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("related-controls")]
        public OSCAL_1_1_1_poam.OscalAssessmentCommonReviewedControlsAssembly RelatedControls { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataResponsibleRoleAssembly> ResponsibleRole {
            get {
                return this._responsibleRole;
            }
            private set {
                this._responsibleRole = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponsibleRoleSpecified {
            get {
                return (this.ResponsibleRole.Count != 0);
            }
        }
        
        /// <summary>
        /// Additional commentary about the containing object.
        /// </summary>
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonActivityAssemblyRemarks Remarks { get; set; }
        
        /// <summary>
        /// A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this assessment activity elsewhere in this or other OSCAL instances. The locally defined UUID of the activity can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
        /// </summary>
        [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Assessment Activity Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this assessment activity elsewhere in this or other OSCAL instances. The locally defined UUID of the activity can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid { get; set; }
    }

    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Included Activity Title</b> : The title for this included activity.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonActivityAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Included Activity Title</b> : The title for this included activity.")]
    public class OscalAssessmentCommonActivityAssemblyTitle : MarkupLineDatatype {
    }

    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Included Activity Description</b> : A human-readable description of this included activity.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonActivityAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Included Activity Description</b> : A human-readable description of this included activity.")]
    public class OscalAssessmentCommonActivityAssemblyDescription : MarkupMultilineDatatype {
    }

    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Step</b> : Identifies an individual step in a series of steps related to an activity, such as an assessment test or examination procedure.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonActivityAssemblyStep", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Step</b> : Identifies an individual step in a series of steps related to an activity, such as an assessment test or examination procedure.")]
    public class OscalAssessmentCommonActivityAssemblyStep {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataLinkAssembly> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataResponsibleRoleAssembly> _responsibleRole;
        
        /// <summary>
        /// The title for this step.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalAssessmentCommonActivityAssemblyStepTitle Title { get; set; }
        
        /// <summary>
        /// A human-readable description of this step.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonActivityAssemblyStepDescription Description { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataPropertyAssembly> Prop {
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
        
        public OscalAssessmentCommonActivityAssemblyStep() {
            this._prop = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataLinkAssembly>();
            this._responsibleRole = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataResponsibleRoleAssembly>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataLinkAssembly> Link {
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
        
        /// <summary>
        /// Identifies the controls covered by this assessment activity or step.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("reviewed-controls")]
        public OSCAL_1_1_1_poam.OscalAssessmentCommonReviewedControlsAssembly ReviewedControls { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataResponsibleRoleAssembly> ResponsibleRole {
            get {
                return this._responsibleRole;
            }
            private set {
                this._responsibleRole = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponsibleRoleSpecified {
            get {
                return (this.ResponsibleRole.Count != 0);
            }
        }
        
        /// <summary>
        /// Additional commentary about the containing object.
        /// </summary>
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonActivityAssemblyStepRemarks Remarks { get; set; }
        
        /// <summary>
        /// A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this step elsewhere in this or other OSCAL instances. The locally defined UUID of the step (in a series of steps) can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
        /// </summary>
        [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Step Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this step elsewhere in this or other OSCAL instances. The locally defined UUID of the step (in a series of steps) can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid { get; set; }
    }

    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Step Title</b> : The title for this step.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonActivityAssemblyStepTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Step Title</b> : The title for this step.")]
    public class OscalAssessmentCommonActivityAssemblyStepTitle : MarkupLineDatatype {
    }

    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Step Description</b> : A human-readable description of this step.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonActivityAssemblyStepDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Step Description</b> : A human-readable description of this step.")]
    public class OscalAssessmentCommonActivityAssemblyStepDescription : MarkupMultilineDatatype {
    }

    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Reviewed Controls and Control Objectives</b> : Identifies the controls being assessed and their control objectives.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-reviewed-controls-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Reviewed Controls and Control Objectives</b> : Identifies the controls being assessed and their control objectives.")]
    public class OscalAssessmentCommonReviewedControlsAssembly {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataLinkAssembly> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonReviewedControlsAssemblyControlSelection> _controlSelection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelection> _controlObjectiveSelection;
        
        /// <summary>
        /// A human-readable description of control objectives.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonReviewedControlsAssemblyDescription Description { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataPropertyAssembly> Prop {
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
        
        public OscalAssessmentCommonReviewedControlsAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataLinkAssembly>();
            this._controlSelection = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonReviewedControlsAssemblyControlSelection>();
            this._controlObjectiveSelection = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelection>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataLinkAssembly> Link {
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
        
        /// <summary>
        /// Identifies the controls being assessed. In the assessment plan, these are the planned controls. In the assessment results, these are the actual controls, and reflects any changes from the plan.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("control-selection")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonReviewedControlsAssemblyControlSelection> ControlSelection {
            get {
                return this._controlSelection;
            }
            private set {
                this._controlSelection = value;
            }
        }
        
        /// <summary>
        /// Control Objective Selection
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("control-objective-selection")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelection> ControlObjectiveSelection {
            get {
                return this._controlObjectiveSelection;
            }
            private set {
                this._controlObjectiveSelection = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ControlObjectiveSelectionSpecified {
            get {
                return (this.ControlObjectiveSelection.Count != 0);
            }
        }
        
        /// <summary>
        /// Additional commentary about the containing object.
        /// </summary>
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonReviewedControlsAssemblyRemarks Remarks { get; set; }
    }

    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Control Objective Description</b> : A human-readable description of control objectives.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonReviewedControlsAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Control Objective Description</b> : A human-readable description of control objectives.")]
    public class OscalAssessmentCommonReviewedControlsAssemblyDescription : MarkupMultilineDatatype {
    }

    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Assessed Controls</b> : Identifies the controls being assessed. In the assessment plan, these are the planned controls. In the assessment results, these are the actual controls, and reflects any changes from the plan.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonReviewedControlsAssemblyControlSelection", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Assessed Controls</b> : Identifies the controls being assessed. In the assessment plan, these are the planned controls. In the assessment results, these are the actual controls, and reflects any changes from the plan.")]
    public class OscalAssessmentCommonReviewedControlsAssemblyControlSelection {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataLinkAssembly> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalAssessmentCommonSelectControlByIdAssembly> _includeControl;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalAssessmentCommonSelectControlByIdAssembly> _excludeControl;
        
        /// <summary>
        /// A human-readable description of in-scope controls specified for assessment.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonReviewedControlsAssemblyControlSelectionDescription Description { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataPropertyAssembly> Prop {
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
        
        public OscalAssessmentCommonReviewedControlsAssemblyControlSelection() {
            this._prop = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataLinkAssembly>();
            this._includeControl = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalAssessmentCommonSelectControlByIdAssembly>();
            this._excludeControl = new System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalAssessmentCommonSelectControlByIdAssembly>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalMetadataLinkAssembly> Link {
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
        
        /// <summary>
        /// Include all controls from the selected resources.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("include-all")]
        public OSCAL_1_1_1_poam.OscalControlCommonIncludeAllAssembly IncludeAll { get; set; }
        
        /// <summary>
        /// Identifies a control with a control identifier.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("include-control")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalAssessmentCommonSelectControlByIdAssembly> IncludeControl {
            get {
                return this._includeControl;
            }
            private set {
                this._includeControl = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncludeControlSpecified {
            get {
                return (this.IncludeControl.Count != 0);
            }
        }
        
        /// <summary>
        /// A selection of control identifiers to be excluded.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("exclude-control")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_1_1_poam.OscalAssessmentCommonSelectControlByIdAssembly> ExcludeControl {
            get {
                return this._excludeControl;
            }
            private set {
                this._excludeControl = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExcludeControlSpecified {
            get {
                return (this.ExcludeControl.Count != 0);
            }
        }
        
        /// <summary>
        /// Additional commentary about the containing object.
        /// </summary>
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonReviewedControlsAssemblyControlSelectionRemarks Remarks { get; set; }
    }

    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Assessed Controls Description</b> : A human-readable description of in-scope controls specified for assessment.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonReviewedControlsAssemblyControlSelectionDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Assessed Controls Description</b> : A human-readable description of in-scope controls specified for assessment.")]
    public class OscalAssessmentCommonReviewedControlsAssemblyControlSelectionDescription : MarkupMultilineDatatype {
    }
}
