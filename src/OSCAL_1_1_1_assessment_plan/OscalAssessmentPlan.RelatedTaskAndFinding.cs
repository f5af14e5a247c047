namespace OSCAL_1_1_1_assessment_plan {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-related-task-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Reference</b> : Identifies" +
        " an individual task for which the containing object is a consequence of.")]
    public class OscalAssessmentCommonRelatedTaskAssembly {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> _responsibleParty;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly> _subject;
        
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return this.Prop.Count != 0;
            }
        }
        
        public OscalAssessmentCommonRelatedTaskAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._responsibleParty = new System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly>();
            this._subject = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly>();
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return this.Link.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> ResponsibleParty {
            get {
                return this._responsibleParty;
            }
            private set {
                this._responsibleParty = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponsiblePartySpecified {
            get {
                return this.ResponsibleParty.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subject")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly> Subject {
            get {
                return this._subject;
            }
            private set {
                this._subject = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectSpecified {
            get {
                return this.Subject.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("identified-subject")]
        public OscalAssessmentCommonRelatedTaskAssemblyIdentifiedSubject IdentifiedSubject { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional co" +
            "mmentary about the containing object.")]
        public OscalAssessmentCommonRelatedTaskAssemblyRemarks Remarks { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("task-uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa" +
            "-f]{12}")]
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Universally Unique " +
            "Identifier Reference</b> : A machine-oriented identifier reference to a unique " +
            "task.")]
        public string TaskUuid { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonRelatedTaskAssemblyIdentifiedSubject", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Identified Subject</b> : Used t" +
        "o detail assessment subjects that were identfied by this task.")]
    public class OscalAssessmentCommonRelatedTaskAssemblyIdentifiedSubject {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly> _subject;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subject")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly> Subject {
            get {
                return this._subject;
            }
            private set {
                this._subject = value;
            }
        }
        
        public OscalAssessmentCommonRelatedTaskAssemblyIdentifiedSubject() {
            this._subject = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("subject-placeholder-uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa" +
            "-f]{12}")]
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Subject Placeho" +
            "lder Universally Unique Identifier Reference</b> : A machine-oriented identifie" +
            "r reference to a unique assessment subject placeholder defined by this task.")]
        public string SubjectPlaceholderUuid { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonRelatedTaskAssemblyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonRelatedTaskAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return this.H1.Count != 0;
            }
        }
        
        public OscalAssessmentCommonRelatedTaskAssemblyRemarks() {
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return this.H3.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return this.H4.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return this.H5.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return this.H6.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return this.Ul.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return this.Ol.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return this.Pre.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return this.Hr.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return this.Blockquote.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return this.P.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return this.Table.Count != 0;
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
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingAssemblyRelatedObservation", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Related Observation</b> : Relat" +
        "es the finding to a set of referenced observations that were used to determine" +
        " the finding.")]
    public class OscalAssessmentCommonFindingAssemblyRelatedObservation {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("observation-uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa" +
            "-f]{12}")]
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Observation Universally Un" +
            "ique Identifier Reference</b> : A machine-oriented identifier reference to an" +
            " observation defined in the list of observations.")]
        public string ObservationUuid { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingAssemblyAssociatedRisk", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Associated Risk</b> : Relate" +
        "s the finding to a set of referenced risks that were used to determine the find" +
        "ing.")]
    public class OscalAssessmentCommonFindingAssemblyAssociatedRisk {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("risk-uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa" +
            "-f]{12}")]
        [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Risk Universally Unique Id" +
            "entifier Reference</b> : A machine-oriented identifier reference to a risk def" +
            "ined in the list of risks.")]
        public string RiskUuid { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingAssemblyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonFindingAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return this.H1.Count != 0;
            }
        }
        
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return this.H2.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return this.H3.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return this.H4.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return this.H5.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return this.H6.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return this.Ul.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return this.Ol.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return this.Pre.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return this.Hr.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return this.Blockquote.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return this.P.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return this.Table.Count != 0;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return this.Img.Count != 0;
            }
        }
    }
}
