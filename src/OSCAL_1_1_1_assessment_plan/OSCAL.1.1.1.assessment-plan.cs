using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_plan
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType("OscalAssessmentCommonAssessmentMethodAssemblyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public partial class OscalAssessmentCommonAssessmentMethodAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<object> _hr;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<ImageType> _img;
        [XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1
        {
            get
            {
                return this._h1;
            }
            private set
            {
                this._h1 = value;
            }
        }
        
        [XmlIgnore]
        public bool H1Specified
        {
            get
            {
                return H1.Count != 0;
            }
        }
        
        public OscalAssessmentCommonAssessmentMethodAssemblyRemarks()
        {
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
        [XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2
        {
            get
            {
                return this._h2;
            }
            private set
            {
                this._h2 = value;
            }
        }
        
        [XmlIgnore]
        public bool H2Specified
        {
            get
            {
                return H2.Count != 0;
            }
        }
        [XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3
        {
            get
            {
                return this._h3;
            }
            private set
            {
                this._h3 = value;
            }
        }
        
        [XmlIgnore]
        public bool H3Specified
        {
            get
            {
                return H3.Count != 0;
            }
        }
        [XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4
        {
            get
            {
                return this._h4;
            }
            private set
            {
                this._h4 = value;
            }
        }
        
        [XmlIgnore]
        public bool H4Specified
        {
            get
            {
                return H4.Count != 0;
            }
        }
        [XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5
        {
            get
            {
                return this._h5;
            }
            private set
            {
                this._h5 = value;
            }
        }
        
        [XmlIgnore]
        public bool H5Specified
        {
            get
            {
                return H5.Count != 0;
            }
        }
        [XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6
        {
            get
            {
                return this._h6;
            }
            private set
            {
                this._h6 = value;
            }
        }
        
        [XmlIgnore]
        public bool H6Specified
        {
            get
            {
                return H6.Count != 0;
            }
        }
        [XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul
        {
            get
            {
                return this._ul;
            }
            private set
            {
                this._ul = value;
            }
        }
        
        [XmlIgnore]
        public bool UlSpecified
        {
            get
            {
                return Ul.Count != 0;
            }
        }
        [XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol
        {
            get
            {
                return this._ol;
            }
            private set
            {
                this._ol = value;
            }
        }
        
        [XmlIgnore]
        public bool OlSpecified
        {
            get
            {
                return Ol.Count != 0;
            }
        }
        [XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre
        {
            get
            {
                return this._pre;
            }
            private set
            {
                this._pre = value;
            }
        }
        
        [XmlIgnore]
        public bool PreSpecified
        {
            get
            {
                return Pre.Count != 0;
            }
        }
        [XmlElement("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr
        {
            get
            {
                return this._hr;
            }
            private set
            {
                this._hr = value;
            }
        }
        
        [XmlIgnore]
        public bool HrSpecified
        {
            get
            {
                return Hr.Count != 0;
            }
        }
        [XmlElement("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote
        {
            get
            {
                return this._blockquote;
            }
            private set
            {
                this._blockquote = value;
            }
        }
        
        [XmlIgnore]
        public bool BlockquoteSpecified
        {
            get
            {
                return Blockquote.Count != 0;
            }
        }
        [XmlElement("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P
        {
            get
            {
                return this._p;
            }
            private set
            {
                this._p = value;
            }
        }
        
        [XmlIgnore]
        public bool PSpecified
        {
            get
            {
                return P.Count != 0;
            }
        }
        [XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table
        {
            get
            {
                return this._table;
            }
            private set
            {
                this._table = value;
            }
        }
        
        [XmlIgnore]
        public bool TableSpecified
        {
            get
            {
                return Table.Count != 0;
            }
        }
        [XmlElement("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img
        {
            get
            {
                return this._img;
            }
            private set
            {
                this._img = value;
            }
        }
        
        [XmlIgnore]
        public bool ImgSpecified
        {
            get
            {
                return Img.Count != 0;
            }
        }
    }
    
    /// <summary>
    /// Describes the subject(s) with a more specific target that will be identified by a task or within an activity that is part of a task stated in the assessment plan. These subjects will be determined at the time the activity has been referenced and will be recorded in the assessment results.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType("oscal-assessment-common-assessment-subject-placeholder-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Assessment Subject Placeholder</b> : Used when the assessment subjects will be determined as part of one or more other assessment activities. These assessment subjects will be recorded in the assessment results in the assessment log.")]
    public partial class OscalAssessmentCommonAssessmentSubjectPlaceholderAssembly
    {
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblySource> _source;
        [XmlElement("description")]
        public OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblyDescription Description { get; set; }
        /// <summary>
        /// Gets or sets the source of assessment subjects.
        /// </summary>
        [Required()]
        [XmlElement("source")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblySource> Source
        {
            get
            {
                return this._source;
            }
            private set
            {
                this._source = value;
            }
        }
        /// <summary>
        /// Used when the assessment subjects will be determined as part of one or more other assessment activities. These assessment subjects will be recorded in the assessment results in the assessment log.
        /// </summary>
        public OscalAssessmentCommonAssessmentSubjectPlaceholderAssembly()
        {
            this._source = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblySource>();
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        /// <summary>
        /// Gets or sets the prop.
        /// </summary>
        [XmlElement("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop
        {
            get
            {
                return this._prop;
            }
            private set
            {
                this._prop = value;
            }
        }
        
        [XmlIgnore]
        public bool PropSpecified
        {
            get
            {
                return Prop.Count != 0;
            }
        }
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        /// <summary>
        /// Gets or sets the link.
        /// </summary>
        [XmlElement("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link
        {
            get
            {
                return this._link;
            }
            private set
            {
                this._link = value;
            }
        }
        
        [XmlIgnore]
        public bool LinkSpecified
        {
            get
            {
                return Link.Count != 0;
            }
        }
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        [XmlElement("remarks")]
        public OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblyRemarks Remarks { get; set; }
        /// <summary>
        /// Gets or sets the uuid attribute.
        /// </summary>
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Assessment Subject Placeholder Universally Unique Identifier</b> : A machine-oriented, globally unique identifier for a set of assessment subjects that will be identified by a task or an activity that is part of a task. The locally defined UUID of the assessment subject placeholder can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [Required()]
        [XmlAttribute("uuid")]
        public string Uuid { get; set; }
    }
    
    /// <summary>
    /// A human-readable description of intent of this assessment subject placeholder.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType("OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Assessment Subject Placeholder Description</b> : A human-readable description of intent of this assessment subject placeholder.")]
    public partial class OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblyDescription : MarkupMultilineDatatype
    {
    }
    
    /// <summary>
    /// Defines the activity(s) that will be used to determine assessment subjects.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType("OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblySource", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Assessment Subject Source</b> : Assessment subjects will be identified while conducting the referenced activity-instance.")]
    public partial class OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblySource
    {
        
        /// <summary>
        /// Gets or sets the task-uuid attribute.
        /// </summary>
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Task Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference (in this or other OSCAL instances) an assessment activity to be performed as part of the event. The locally defined UUID of the task can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [Required()]
        [XmlAttribute("task-uuid")]
        public string TaskUuid { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType("OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public partial class OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<object> _hr;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<ImageType> _img;
        /// <summary>
        /// Gets or sets the h1.
        /// </summary>
        [XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1
        {
            get
            {
                return this._h1;
            }
            private set
            {
                this._h1 = value;
            }
        }
        
        [XmlIgnore]
        public bool H1Specified
        {
            get
            {
                return H1.Count != 0;
            }
        }
        public OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblyRemarks()
        {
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
        /// Gets or sets the h2.
        /// </summary>
        [XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2
        {
            get
            {
                return this._h2;
            }
            private set
            {
                this._h2 = value;
            }
        }
        
        [XmlIgnore]
        public bool H2Specified
        {
            get
            {
                return H2.Count != 0;
            }
        }
        /// <summary>
        /// Gets or sets the h3.
        /// </summary>
        [XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3
        {
            get
            {
                return this._h3;
            }
            private set
            {
                this._h3 = value;
            }
        }
        
        [XmlIgnore]
        public bool H3Specified
        {
            get
            {
                return H3.Count != 0;
            }
        }
        /// <summary>
        /// Gets or sets the h4.
        /// </summary>
        [XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4
        {
            get
            {
                return this._h4;
            }
            private set
            {
                this._h4 = value;
            }
        }
        
        [XmlIgnore]
        public bool H4Specified
        {
            get
            {
                return H4.Count != 0;
            }
        }
        /// <summary>
        /// Gets or sets the h5.
        /// </summary>
        [XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5
        {
            get
            {
                return this._h5;
            }
            private set
            {
                this._h5 = value;
            }
        }
        
        [XmlIgnore]
        public bool H5Specified
        {
            get
            {
                return H5.Count != 0;
            }
        }
        /// <summary>
        /// Gets or sets the h6.
        /// </summary>
        [XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6
        {
            get
            {
                return this._h6;
            }
            private set
            {
                this._h6 = value;
            }
        }
        
        [XmlIgnore]
        public bool H6Specified
        {
            get
            {
                return H6.Count != 0;
            }
        }
        /// <summary>
        /// Gets or sets the ul.
        /// </summary>
        [XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul
        {
            get
            {
                return this._ul;
            }
            private set
            {
                this._ul = value;
            }
        }
        
        [XmlIgnore]
        public bool UlSpecified
        {
            get
            {
                return Ul.Count != 0;
            }
        }
        /// <summary>
        /// Gets or sets the ol.
        /// </summary>
        [XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol
        {
            get
            {
                return this._ol;
            }
            private set
            {
                this._ol = value;
            }
        }
        
        [XmlIgnore]
        public bool OlSpecified
        {
            get
            {
                return Ol.Count != 0;
            }
        }
        /// <summary>
        /// Gets or sets the pre.
        /// </summary>
        [XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre
        {
            get
            {
                return this._pre;
            }
            private set
            {
                this._pre = value;
            }
        }
        
        [XmlIgnore]
        public bool PreSpecified
        {
            get
            {
                return Pre.Count != 0;
            }
        }
        /// <summary>
        /// Gets or sets the hr.
        /// </summary>
        [XmlElement("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr
        {
            get
            {
                return this._hr;
            }
            private set
            {
                this._hr = value;
            }
        }
        
        [XmlIgnore]
        public bool HrSpecified
        {
            get
            {
                return Hr.Count != 0;
            }
        }
        /// <summary>
        /// Gets or sets the blockquote.
        /// </summary>
        [XmlElement("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote
        {
            get
            {
                return this._blockquote;
            }
            private set
            {
                this._blockquote = value;
            }
        }
        
        [XmlIgnore]
        public bool BlockquoteSpecified
        {
            get
            {
                return Blockquote.Count != 0;
            }
        }
        /// <summary>
        /// Gets or sets the p.
        /// </summary>
        [XmlElement("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P
        {
            get
            {
                return this._p;
            }
            private set
            {
                this._p = value;
            }
        }
        
        [XmlIgnore]
        public bool PSpecified
        {
            get
            {
                return P.Count != 0;
            }
        }
        /// <summary>
        /// Gets or sets the table.
        /// </summary>
        [XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table
        {
            get
            {
                return this._table;
            }
            private set
            {
                this._table = value;
            }
        }
        
        [XmlIgnore]
        public bool TableSpecified
        {
            get
            {
                return Table.Count != 0;
            }
        }
        /// <summary>
        /// Gets or sets the img.
        /// </summary>
        [XmlElement("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img
        {
            get
            {
                return this._img;
            }
            private set
            {
                this._img = value;
            }
        }
        
        [XmlIgnore]
        public bool ImgSpecified
        {
            get
            {
                return Img.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType("oscal-assessment-common-subject-reference-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Identifies the Subject</b> : A human-oriented identifier reference to a resource. Use type to indicate whether the identified resource is a component, inventory item, location, user, or something else.")]
    public partial class OscalAssessmentCommonSubjectReferenceAssembly
    {
        [XmlElement("title")]
        public OscalAssessmentCommonSubjectReferenceAssemblyTitle Title { get; set; }
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        /// <summary>
        /// Gets or sets the prop.
        /// </summary>
        [XmlElement("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop
        {
            get
            {
                return this._prop;
            }
            private set
            {
                this._prop = value;
            }
        }
        
        [XmlIgnore]
        public bool PropSpecified
        {
            get
            {
                return Prop.Count != 0;
            }
        }
        public OscalAssessmentCommonSubjectReferenceAssembly()
        {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        /// <summary>
        /// Gets or sets the link.
        /// </summary>
        [XmlElement("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link
        {
            get
            {
                return this._link;
            }
            private set
            {
                this._link = value;
            }
        }
        
        [XmlIgnore]
        public bool LinkSpecified
        {
            get
            {
                return Link.Count != 0;
            }
        }
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        [XmlElement("remarks")]
        public OscalAssessmentCommonSubjectReferenceAssemblyRemarks Remarks { get; set; }
        /// <summary>
        /// Gets or sets the subject-uuid attribute.
        /// </summary>
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Subject Universally Unique Identifier Reference</b> : A machine-oriented identifier reference to a component, inventory-item, location, party, user, or resource using it's UUID.")]
        [Required()]
        [XmlAttribute("subject-uuid")]
        public string SubjectUuid { get; set; }
        /// <summary>
        /// Gets or sets the type attribute.
        /// </summary>
        [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Subject Universally Unique Identifier Reference Type</b> : Used to indicate the type of object pointed to by the uuid-ref within a subject.")]
        [Required()]
        [XmlAttribute("type")]
        public string Type { get; set; }
    }
    
    /// <summary>
    /// The title or name for the referenced subject.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType("OscalAssessmentCommonSubjectReferenceAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Subject Reference Title</b> : The title or name for the referenced subject.")]
    public partial class OscalAssessmentCommonSubjectReferenceAssemblyTitle : MarkupLineDatatype
    {
    }
}
