namespace OSCAL_1_1_1_assessment_plan
{
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Assessment Part</b> : A partition of an assessment plan or results or a child of another part.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-assessment-part-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Part</b> : A partition of an assessment plan or results or a child of another part.")]
    public class OscalAssessmentCommonAssessmentPartAssembly : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> propField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> h1Field;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> h2Field;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> h3Field;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> h4Field;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> h5Field;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> h6Field;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> ulField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OrderedListType> olField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> preField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<object> hrField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> blockquoteField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> pField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> tableField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> imgField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentPartAssembly> partField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> linkField;
        
        private OscalAssessmentCommonAssessmentPartAssemblyTitle titleField;
        
        private string uuidField;
        
        private string nameField;
        
        private string nsField;
        
        private string classField;
        
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalAssessmentCommonAssessmentPartAssemblyTitle Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this.propField;
            }
            private set {
                this.propField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return Prop.Count != 0;
            }
        }
        
        public OscalAssessmentCommonAssessmentPartAssembly() {
            this.propField = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this.h1Field = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.h2Field = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.h3Field = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.h4Field = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.h5Field = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.h6Field = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.ulField = new System.Collections.ObjectModel.Collection<ListType>();
            this.olField = new System.Collections.ObjectModel.Collection<OrderedListType>();
            this.preField = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this.hrField = new System.Collections.ObjectModel.Collection<object>();
            this.blockquoteField = new System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this.pField = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.tableField = new System.Collections.ObjectModel.Collection<TableType>();
            this.imgField = new System.Collections.ObjectModel.Collection<ImageType>();
            this.partField = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentPartAssembly>();
            this.linkField = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return this.h1Field;
            }
            private set {
                this.h1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return H1.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this.h2Field;
            }
            private set {
                this.h2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return H2.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this.h3Field;
            }
            private set {
                this.h3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return H3.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this.h4Field;
            }
            private set {
                this.h4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return H4.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this.h5Field;
            }
            private set {
                this.h5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return H5.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this.h6Field;
            }
            private set {
                this.h6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return H6.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this.ulField;
            }
            private set {
                this.ulField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return Ul.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this.olField;
            }
            private set {
                this.olField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return Ol.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this.preField;
            }
            private set {
                this.preField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return Pre.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this.hrField;
            }
            private set {
                this.hrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return Hr.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this.blockquoteField;
            }
            private set {
                this.blockquoteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return Blockquote.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this.pField;
            }
            private set {
                this.pField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return P.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this.tableField;
            }
            private set {
                this.tableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return Table.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this.imgField;
            }
            private set {
                this.imgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return Img.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("part")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentPartAssembly> Part {
            get {
                return this.partField;
            }
            private set {
                this.partField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartSpecified {
            get {
                return Part.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this.linkField;
            }
            private set {
                this.linkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return Link.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this part elsewhere in this or other OSCAL instances. The locally defined UUID of the part can be used to reference the data item locally or globally (e.g., in an ported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        public string Uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [System.ComponentModel.DataAnnotations.Required()]
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part Name</b> : A textual label that uniquely identifies the part's semantic type.")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ns")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"[a-zA-Z][a-zA-Z0-9+\-.]+:.*\S")]
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part Namespace</b> : A namespace qualifying the part's name. This allows different organizations to associate distinct semantics with the same name.")]
        public string Ns {
            get {
                return this.nsField;
            }
            set {
                this.nsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part Class</b> : A textual label that provides a sub-type or characterization of the part's name. This can be used to further distinguish or discriminate between the semantics of multiple parts of the same control with the same name and ns.")]
        public string Class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
    }
    
    /// <summary>
    ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Part Title</b> : A name given to the part, which may be used by a tool for display and navigation.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonAssessmentPartAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part Title</b> : A name given to the part, which may be used by a tool for display and navigation.")]
    public class OscalAssessmentCommonAssessmentPartAssemblyTitle : MarkupLineDatatype {
    }
    
    /// <summary>
    ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Subject of Assessment</b> : Identifies system elements being assessed, such as components, inventory items, and locations. In the assessment plan, this identifies a planned assessment subject. In the assessment results this is an actual assessment subject, and reflects any changes from the plan. exactly what will be the focus of this assessment. Any subjects not identified in this way are out-of-scope.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-assessment-subject-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Subject of Assessment</b> : Identifies system elements being assessed, such as components, inventory items, and locations. In the assessment plan, this identifies a planned assessment subject. In the assessment results this is an actual assessment subject, and reflects any changes from the plan. exactly what will be the focus of this assessment. Any subjects not identified in this way are out-of-scope.")]
    public class OscalAssessmentCommonAssessmentSubjectAssembly {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> propField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> linkField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectSubjectByIdAssembly> includeSubjectField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectSubjectByIdAssembly> excludeSubjectField;
        
        private OscalAssessmentCommonAssessmentSubjectAssemblyDescription descriptionField;
        
        private OscalControlCommonIncludeAllAssembly includeAllField;
        
        private OscalAssessmentCommonAssessmentSubjectAssemblyRemarks remarksField;
        
        private string typeField;
        
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonAssessmentSubjectAssemblyDescription Description {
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
                return this.propField;
            }
            private set {
                this.propField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return Prop.Count != 0;
            }
        }
        
        public OscalAssessmentCommonAssessmentSubjectAssembly() {
            this.propField = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this.linkField = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this.includeSubjectField = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectSubjectByIdAssembly>();
            this.excludeSubjectField = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectSubjectByIdAssembly>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this.linkField;
            }
            private set {
                this.linkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return Link.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("include-all")]
        public OscalControlCommonIncludeAllAssembly IncludeAll {
            get {
                return this.includeAllField;
            }
            set {
                this.includeAllField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("include-subject")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectSubjectByIdAssembly> IncludeSubject {
            get {
                return this.includeSubjectField;
            }
            private set {
                this.includeSubjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncludeSubjectSpecified {
            get {
                return IncludeSubject.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("exclude-subject")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectSubjectByIdAssembly> ExcludeSubject {
            get {
                return this.excludeSubjectField;
            }
            private set {
                this.excludeSubjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExcludeSubjectSpecified {
            get {
                return ExcludeSubject.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        public OscalAssessmentCommonAssessmentSubjectAssemblyRemarks Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [System.ComponentModel.DataAnnotations.Required()]
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Subject Type</b> : Indicates the type of assessment subject, such as a component, inventory, item, location, or party represented by this selection statement.")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <summary>
    ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Include Subjects Description</b> : A human-readable description of the collection of subjects being included in this assessment.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonAssessmentSubjectAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Include Subjects Description</b> : A human-readable description of the collection of subjects being included in this assessment.")]
    public class OscalAssessmentCommonAssessmentSubjectAssemblyDescription : MarkupMultilineDatatype {
    }
    
    /// <summary>
    ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Select Assessment Subject</b> : Identifies a set of assessment subjects to include/exclude by UUID.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-select-subject-by-id-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Select Assessment Subject</b> : Identifies a set of assessment subjects to include/exclude by UUID.")]
    public class OscalAssessmentCommonSelectSubjectByIdAssembly {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> propField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> linkField;
        
        private OscalAssessmentCommonSelectSubjectByIdAssemblyRemarks remarksField;
        
        private string subjectUuidField;
        
        private string typeField;
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this.propField;
            }
            private set {
                this.propField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return Prop.Count != 0;
            }
        }
        
        public OscalAssessmentCommonSelectSubjectByIdAssembly() {
            this.propField = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this.linkField = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this.linkField;
            }
            private set {
                this.linkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return Link.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        public OscalAssessmentCommonSelectSubjectByIdAssemblyRemarks Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("subject-uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.Required()]
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Subject Universally Unique Identifier Reference</b> : A machine-oriented identifier reference to a component, inventory-item, location, party, user, or resource using it's UUID.")]
        public string SubjectUuid {
            get {
                return this.subjectUuidField;
            }
            set {
                this.subjectUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [System.ComponentModel.DataAnnotations.Required()]
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Subject Universally Unique Identifier Reference Type</b> : Used to indicate the type of object pointed to by the uuid-ref within a subject.")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonSelectSubjectByIdAssemblyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonSelectSubjectByIdAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> h1Field;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> h2Field;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> h3Field;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> h4Field;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> h5Field;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> h6Field;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> ulField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OrderedListType> olField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> preField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<object> hrField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> blockquoteField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> pField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> tableField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> imgField;
        
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return this.h1Field;
            }
            private set {
                this.h1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return H1.Count != 0;
            }
        }
        
        public OscalAssessmentCommonSelectSubjectByIdAssemblyRemarks() {
            this.h1Field = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.h2Field = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.h3Field = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.h4Field = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.h5Field = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.h6Field = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.ulField = new System.Collections.ObjectModel.Collection<ListType>();
            this.olField = new System.Collections.ObjectModel.Collection<OrderedListType>();
            this.preField = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this.hrField = new System.Collections.ObjectModel.Collection<object>();
            this.blockquoteField = new System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this.pField = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this.tableField = new System.Collections.ObjectModel.Collection<TableType>();
            this.imgField = new System.Collections.ObjectModel.Collection<ImageType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this.h2Field;
            }
            private set {
                this.h2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return H2.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this.h3Field;
            }
            private set {
                this.h3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return H3.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this.h4Field;
            }
            private set {
                this.h4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return H4.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this.h5Field;
            }
            private set {
                this.h5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return H5.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this.h6Field;
            }
            private set {
                this.h6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return H6.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this.ulField;
            }
            private set {
                this.ulField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return Ul.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this.olField;
            }
            private set {
                this.olField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return Ol.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this.preField;
            }
            private set {
                this.preField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return Pre.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this.hrField;
            }
            private set {
                this.hrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return Hr.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this.blockquoteField;
            }
            private set {
                this.blockquoteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return Blockquote.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this.pField;
            }
            private set {
                this.pField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return P.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this.tableField;
            }
            private set {
                this.tableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return Table.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this.imgField;
            }
            private set {
                this.imgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return Img.Count != 0;
            }
        }
    }
}
