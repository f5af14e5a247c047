using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Reflection;
using System.Xml.Serialization;
namespace OSCAL_1_1_1_assessment_plan
{
  // Assessment Common -- Assessment Assets -- Assembly: Assessment Platform -- Remarks
  [Serializable]
  [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
  [XmlType(
    TypeName = "OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformRemarks",
    AnonymousType = true,
    Namespace = "http://csrc.nist.gov/ns/oscal/1.0"
  )]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  public class OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformRemarks : IBlockElementGroup,
    IHeadingBlockElementGroup,
    IListsGroup,
    IBlockTextGroup
  {
    [XmlIgnore]
    private Collection<InlineMarkupType> _h1;

    [XmlIgnore]
    private Collection<InlineMarkupType> _h2;

    [XmlIgnore]
    private Collection<InlineMarkupType> _h3;

    [XmlIgnore]
    private Collection<InlineMarkupType> _h4;

    [XmlIgnore]
    private Collection<InlineMarkupType> _h5;

    [XmlIgnore]
    private Collection<InlineMarkupType> _h6;

    [XmlIgnore]
    private Collection<ListType> _ul;

    [XmlIgnore]
    private Collection<OrderedListType> _ol;

    [XmlIgnore]
    private Collection<PreformattedType> _pre;

    [XmlIgnore]
    private Collection<object> _hr;

    [XmlIgnore]
    private Collection<BlockQuoteType> _blockquote;

    [XmlIgnore]
    private Collection<InlineMarkupType> _p;

    [XmlIgnore]
    private Collection<TableType> _table;

    [XmlIgnore]
    private Collection<ImageType> _img;

    [XmlElement("h1")]
    public Collection<InlineMarkupType> H1
    {
      get { return _h1; }
      private set { _h1 = value; }
    }

    [XmlIgnore]
    public bool H1Specified
    {
      get { return H1.Count > 0; }
    }

    public OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformRemarks()
    {
      _h1 = new Collection<InlineMarkupType>();
      _h2 = new Collection<InlineMarkupType>();
      _h3 = new Collection<InlineMarkupType>();
      _h4 = new Collection<InlineMarkupType>();
      _h5 = new Collection<InlineMarkupType>();
      _h6 = new Collection<InlineMarkupType>();
      _ul = new Collection<ListType>();
      _ol = new Collection<OrderedListType>();
      _pre = new Collection<PreformattedType>();
      _hr = new Collection<object>();
      _blockquote = new Collection<BlockQuoteType>();
      _p = new Collection<InlineMarkupType>();
      _table = new Collection<TableType>();
      _img = new Collection<ImageType>();
    }

    [XmlElement("h2")]
    public Collection<InlineMarkupType> H2
    {
      get { return _h2; }
      private set { _h2 = value; }
    }

    [XmlIgnore]
    public bool H2Specified
    {
      get { return H2.Count > 0; }
    }

    [XmlElement("h3")]
    public Collection<InlineMarkupType> H3
    {
      get { return _h3; }
      private set { _h3 = value; }
    }

    [XmlIgnore]
    public bool H3Specified
    {
      get { return H3.Count > 0; }
    }

    [XmlElement("h4")]
    public Collection<InlineMarkupType> H4
    {
      get { return _h4; }
      private set { _h4 = value; }
    }

    [XmlIgnore]
    public bool H4Specified
    {
      get { return H4.Count > 0; }
    }

    [XmlElement("h5")]
    public Collection<InlineMarkupType> H5
    {
      get { return _h5; }
      private set { _h5 = value; }
    }

    [XmlIgnore]
    public bool H5Specified
    {
      get { return H5.Count > 0; }
    }

    [XmlElement("h6")]
    public Collection<InlineMarkupType> H6
    {
      get { return _h6; }
      private set { _h6 = value; }
    }

    [XmlIgnore]
    public bool H6Specified
    {
      get { return H6.Count > 0; }
    }

    [XmlElement("ul")]
    public Collection<ListType> Ul
    {
      get { return _ul; }
      private set { _ul = value; }
    }

    [XmlIgnore]
    public bool UlSpecified
    {
      get { return Ul.Count > 0; }
    }

    [XmlElement("ol")]
    public Collection<OrderedListType> Ol
    {
      get { return _ol; }
      private set { _ol = value; }
    }

    [XmlIgnore]
    public bool OlSpecified
    {
      get { return Ol.Count > 0; }
    }

    [XmlElement("pre")]
    public Collection<PreformattedType> Pre
    {
      get { return _pre; }
      private set { _pre = value; }
    }

    [XmlIgnore]
    public bool PreSpecified
    {
      get { return Pre.Count > 0; }
    }

    [XmlElement("hr")]
    public Collection<object> Hr
    {
      get { return _hr; }
      private set { _hr = value; }
    }

    [XmlIgnore]
    public bool HrSpecified
    {
      get { return Hr.Count > 0; }
    }

    [XmlElement("blockquote")]
    public Collection<BlockQuoteType> Blockquote
    {
      get { return _blockquote; }
      private set { _blockquote = value; }
    }

    [XmlIgnore]
    public bool BlockquoteSpecified
    {
      get { return Blockquote.Count > 0; }
    }

    [XmlElement("p")]
    public Collection<InlineMarkupType> P
    {
      get { return _p; }
      private set { _p = value; }
    }

    [XmlIgnore]
    public bool PSpecified
    {
      get { return P.Count > 0; }
    }

    [XmlElement("table")]
    public Collection<TableType> Table
    {
      get { return _table; }
      private set { _table = value; }
    }

    [XmlIgnore]
    public bool TableSpecified
    {
      get { return Table.Count > 0; }
    }

    [XmlElement("img")]
    public Collection<ImageType> Img
    {
      get { return _img; }
      private set { _img = value; }
    }

    [XmlIgnore]
    public bool ImgSpecified
    {
      get { return Img.Count > 0; }
    }
  }

  /// <summary>
  /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task</b> : Represents a scheduled event or milestone, which may be associated with a series of assessment actions.
  /// </summary>
  // Assessment Common -- Task -- Assembly
  [Serializable]
  [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task</b> : Represents a scheduled event or milestone, which may be associated with a series of assessment actions.")]
  [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
  [XmlType(
    TypeName = "oscal-assessment-common-task-ASSEMBLY",
    Namespace = "http://csrc.nist.gov/ns/oscal/1.0"
  )]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  public class OscalAssessmentCommonTaskAssembly
  {
    [XmlIgnore]
    private Collection<OscalMetadataPropertyAssembly> _prop;

    [XmlIgnore]
    private Collection<OscalMetadataLinkAssembly> _link;

    [XmlIgnore]
    private Collection<OscalAssessmentCommonTaskAssemblyDependency> _dependency;

    [XmlIgnore]
    private Collection<OscalAssessmentCommonTaskAssembly> _task;

    [XmlIgnore]
    private Collection<OscalAssessmentCommonTaskAssemblyAssociatedActivity> _associatedActivity;

    [XmlIgnore]
    private Collection<OscalAssessmentCommonAssessmentSubjectAssembly> _subject;

    [XmlIgnore]
    private Collection<OscalMetadataResponsibleRoleAssembly> _responsibleRole;

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Title</b> : The title for this task.
    /// </summary>
    [XmlElement("title")]
    [Required]
    public OscalAssessmentCommonTaskAssemblyTitle Title { get; set; }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Description</b> : A human-readable description of this task.
    /// </summary>
    [XmlElement("description")]
    public OscalAssessmentCommonTaskAssemblyDescription Description { get; set; }

    [XmlElement("prop")]
    public Collection<OscalMetadataPropertyAssembly> Prop
    {
      get { return _prop; }
      private set { _prop = value; }
    }

    [XmlIgnore]
    public bool PropSpecified
    {
      get { return Prop.Count > 0; }
    }

    public OscalAssessmentCommonTaskAssembly()
    {
      _prop = new Collection<OscalMetadataPropertyAssembly>();
      _link = new Collection<OscalMetadataLinkAssembly>();
      _dependency = new Collection<OscalAssessmentCommonTaskAssemblyDependency>();
      _task = new Collection<OscalAssessmentCommonTaskAssembly>();
      _associatedActivity = new Collection<OscalAssessmentCommonTaskAssemblyAssociatedActivity>();
      _subject = new Collection<OscalAssessmentCommonAssessmentSubjectAssembly>();
      _responsibleRole = new Collection<OscalMetadataResponsibleRoleAssembly>();
    }

    [XmlElement("link")]
    public Collection<OscalMetadataLinkAssembly> Link
    {
      get { return _link; }
      private set { _link = value; }
    }

    [XmlIgnore]
    public bool LinkSpecified
    {
      get { return Link.Count > 0; }
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Event Timing</b> : The timing under which the task is intended to occur.
    /// </summary>
    [XmlElement("timing")]
    public OscalAssessmentCommonTaskAssemblyTiming Timing { get; set; }

    [XmlElement("dependency")]
    public Collection<OscalAssessmentCommonTaskAssemblyDependency> Dependency
    {
      get { return _dependency; }
      private set { _dependency = value; }
    }

    [XmlIgnore]
    public bool DependencySpecified
    {
      get { return Dependency.Count > 0; }
    }

    [XmlElement("task")]
    public Collection<OscalAssessmentCommonTaskAssembly> Task
    {
      get { return _task; }
      private set { _task = value; }
    }

    [XmlIgnore]
    public bool TaskSpecified
    {
      get { return Task.Count > 0; }
    }

    [XmlElement("associated-activity")]
    public Collection<OscalAssessmentCommonTaskAssemblyAssociatedActivity> AssociatedActivity
    {
      get { return _associatedActivity; }
      private set { _associatedActivity = value; }
    }

    [XmlIgnore]
    public bool AssociatedActivitySpecified
    {
      get { return AssociatedActivity.Count > 0; }
    }

    [XmlElement("subject")]
    public Collection<OscalAssessmentCommonAssessmentSubjectAssembly> Subject
    {
      get { return _subject; }
      private set { _subject = value; }
    }

    [XmlIgnore]
    public bool SubjectSpecified
    {
      get { return Subject.Count > 0; }
    }

    [XmlElement("responsible-role")]
    public Collection<OscalMetadataResponsibleRoleAssembly> ResponsibleRole
    {
      get { return _responsibleRole; }
      private set { _responsibleRole = value; }
    }

    [XmlIgnore]
    public bool ResponsibleRoleSpecified
    {
      get { return ResponsibleRole.Count > 0; }
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
    [XmlElement("remarks")]
    public OscalAssessmentCommonTaskAssemblyRemarks Remarks { get; set; }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this task elsewhere in this or other OSCAL instances. The locally defined UUID of the task can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this task elsewhere in this or other OSCAL instances. The locally defined UUID of the task can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
    [XmlAttribute("uuid")]
    [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
    [Required]
    public string Uuid { get; set; }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Type</b> : The type of task.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Type</b> : The type of task.")]
    [XmlAttribute("type")]
    [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
    [Required]
    public string Type { get; set; }
  }

  /// <summary>
  /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Title</b> : The title for this task.
  /// </summary>
  // Assessment Common -- Task -- Title
  [Serializable]
  [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Title</b> : The title for this task.")]
  [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
  [XmlType(
    TypeName = "OscalAssessmentCommonTaskAssemblyTitle",
    Namespace = "http://csrc.nist.gov/ns/oscal/1.0"
  )]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  public class OscalAssessmentCommonTaskAssemblyTitle : MarkupLineDatatype
  {
  }

  /// <summary>
  /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Description</b> : A human-readable description of this task.
  /// </summary>
  // Assessment Common -- Task -- Description
  [Serializable]
  [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Description</b> : A human-readable description of this task.")]
  [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
  [XmlType(
    TypeName = "OscalAssessmentCommonTaskAssemblyDescription",
    Namespace = "http://csrc.nist.gov/ns/oscal/1.0"
  )]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  public class OscalAssessmentCommonTaskAssemblyDescription : MarkupMultilineDatatype
  {
  }

  /// <summary>
  /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Event Timing</b> : The timing under which the task is intended to occur.
  /// </summary>
  // Assessment Common -- Task -- Timing
  [Serializable]
  [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Event Timing</b> : The timing under which the task is intended to occur.")]
  [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
  [XmlType(
    TypeName = "OscalAssessmentCommonTaskAssemblyTiming",
    AnonymousType = true,
    Namespace = "http://csrc.nist.gov/ns/oscal/1.0"
  )]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  public class OscalAssessmentCommonTaskAssemblyTiming
  {
    [XmlElement("on-date")]
    public OscalAssessmentCommonTaskAssemblyTimingOnDate OnDate { get; set; }

    [XmlElement("within-date-range")]
    public OscalAssessmentCommonTaskAssemblyTimingWithinDateRange WithinDateRange { get; set; }

    [XmlElement("at-frequency")]
    public OscalAssessmentCommonTaskAssemblyTimingAtFrequency AtFrequency { get; set; }
  }

  /// <summary>
  /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">On Date Condition</b> : The task is intended to occur on the specified date.
  /// </summary>
  // Assessment Common -- Task -- Timing -- On Date
  [Serializable]
  [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">On Date Condition</b> : The task is intended to occur on the specified date.")]
  [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
  [XmlType(
    TypeName = "OscalAssessmentCommonTaskAssemblyTimingOnDate",
    AnonymousType = true,
    Namespace = "http://csrc.nist.gov/ns/oscal/1.0"
  )]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  public class OscalAssessmentCommonTaskAssemblyTimingOnDate
  {
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">On Date Condition</b> : The task must occur on the specified date.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">On Date Condition</b> : The task must occur on the specified date.")]
    [XmlAttribute("date", DataType = "dateTime")]
    [RegularExpression("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
    [Required]
    public System.DateTime Date { get; set; }
  }

  /// <summary>
  /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">On Date Range Condition</b> : The task is intended to occur within the specified date range.
  /// </summary>
  // Assessment Common -- Task -- Timing -- Within Date Range
  [Serializable]
  [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">On Date Range Condition</b> : The task is intended to occur within the specified date range.")]
  [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
  [XmlType(
    TypeName = "OscalAssessmentCommonTaskAssemblyTimingWithinDateRange",
    AnonymousType = true,
    Namespace = "http://csrc.nist.gov/ns/oscal/1.0"
  )]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  public class OscalAssessmentCommonTaskAssemblyTimingWithinDateRange
  {
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Start Date Condition</b> : The task must occur on or after the specified date.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Start Date Condition</b> : The task must occur on or after the specified date.")]
    [XmlAttribute("start", DataType = "dateTime")]
    [RegularExpression("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
    [Required]
    public System.DateTime Start { get; set; }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">End Date Condition</b> : The task must occur on or before the specified date.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">End Date Condition</b> : The task must occur on or before the specified date.")]
    [XmlAttribute("end", DataType = "dateTime")]
    [RegularExpression("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
    [Required]
    public System.DateTime End { get; set; }
  }

  /// <summary>
  /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Frequency Condition</b> : The task is intended to occur at the specified frequency.
  /// </summary>
  // Assessment Common -- Task -- Timing -- At Frequency
  [Serializable]
  [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Frequency Condition</b> : The task is intended to occur at the specified frequency.")]
  [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
  [XmlType(
    TypeName = "OscalAssessmentCommonTaskAssemblyTimingAtFrequency",
    AnonymousType = true,
    Namespace = "http://csrc.nist.gov/ns/oscal/1.0"
  )]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  public class OscalAssessmentCommonTaskAssemblyTimingAtFrequency
  {
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Period</b> : The task must occur after the specified period has elapsed.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Period</b> : The task must occur after the specified period has elapsed.")]
    [XmlAttribute("period")]
    [RegularExpression("\\S(.*\\S)?")]
    [Required]
    public string Period { get; set; }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Time Unit</b> : The unit of time for the period.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Time Unit</b> : The unit of time for the period.")]
    [XmlAttribute("unit")]
    [RegularExpression("\\S(.*\\S)?")]
    [Required]
    public string Unit { get; set; }
  }

  /// <summary>
  /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Dependency</b> : Used to indicate that a task is dependent on another task.
  /// </summary>
  // Assessment Common -- Task -- Dependency
  [Serializable]
  [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Dependency</b> : Used to indicate that a task is dependent on another task.")]
  [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
  [XmlType(
    TypeName = "OscalAssessmentCommonTaskAssemblyDependency",
    AnonymousType = true,
    Namespace = "http://csrc.nist.gov/ns/oscal/1.0"
  )]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  public class OscalAssessmentCommonTaskAssemblyDependency
  {
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
    [XmlElement("remarks")]
    public OscalAssessmentCommonTaskAssemblyDependencyRemarks Remarks { get; set; }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Universally Unique Identifier Reference</b> : A machine-oriented identifier reference to a unique task.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Universally Unique Identifier Reference</b> : A machine-oriented identifier reference to a unique task.")]
    [XmlAttribute("task-uuid")]
    [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
    [Required]
    public string TaskUuid { get; set; }
  }
}
