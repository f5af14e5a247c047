/*
 * Defines the XML-serializable model of an assessment log and the records attached to its entries:
 * who logged each entry and which tasks it relates to. The log holds entries, each with a required
 * uuid and start time, an optional end time, and collections of properties, links, loggers and
 * related tasks. Each related task holds properties, links, responsible parties and subjects.
 * XmlSerializer builds each object through its parameterless constructor, which creates the
 * collections it later fills through the getters. Required and pattern attributes take effect only
 * when a caller runs DataAnnotations validation.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_results {
    /// <summary>
    /// Marked AnonymousType, so it is mapped as the inline type of its containing element rather
    /// than as a separately named schema type. It wraps the list of log entries.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("OscalArResultAssemblyAssessmentLog", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Log</b> : A log of all assessment-related actions taken.")]
    public class OscalArResultAssemblyAssessmentLog
    {
        /// <summary>
        /// Backing store for the entries. It is created in the constructor, so Entry is non-null
        /// from the start.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private Collection<OscalArResultAssemblyAssessmentLogEntry> _entry;

        /// <summary>
        /// Required on a collection only rejects null, and the constructor prevents null, so an
        /// empty log still passes validation. There is no Specified flag, but an empty collection
        /// writes no entry element anyway. Entries are read by adding through this getter, since
        /// the setter is private.
        /// </summary>
        [Required]
        [global::System.Xml.Serialization.XmlElementAttribute("entry")]
        public Collection<OscalArResultAssemblyAssessmentLogEntry> Entry
        {
            get
            {
                return this._entry;
            }
            private set
            {
                this._entry = value;
            }
        }

        /// <summary>
        /// Creating the collection here is what lets the serializer and callers add entries without
        /// a null check.
        /// </summary>
        public OscalArResultAssemblyAssessmentLog()
        {
            this._entry = new Collection<OscalArResultAssemblyAssessmentLogEntry>();
        }
    }

    /// <summary>
    /// One log entry, also declared anonymous. Its two time fields are value types and its optional
    /// end time depends on an explicit flag, while its text fields and collections follow the usual
    /// null-or-empty rules.
    /// </summary>
    [System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("OscalArResultAssemblyAssessmentLogEntry", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Log Entry</b> : Identifies the result of an action and/or task that occurred as part of executing an assessment plan or an assessment event that occurred in producing the assessment results.")]
    public class OscalArResultAssemblyAssessmentLogEntry
    {
        /// <summary>
        /// Optional one-line title. A null Title writes no title element.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalArResultAssemblyAssessmentLogEntryTitle Title { get; set; }

        /// <summary>
        /// Optional description, typed as multi-line markup unlike the one-line title.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalArResultAssemblyAssessmentLogEntryDescription Description { get; set; }

        /// <summary>
        /// Required uuid attribute using the same version-4-or-5, variant-8-to-B hex pattern as the
        /// other identifiers. Validation rejects null or empty values, and RegularExpression
        /// rejects any value not matching in full.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Log Entry Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference an assessment event in this or other OSCAL instances. The locally defined UUID of the assessment log entry can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required]
        [global::System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid { get; set; }

        /// <summary>
        /// DataType dateTime makes the serializer read and write xs:dateTime text. Being a value
        /// type, Start is always written, and Required can never fail for it. If the start element
        /// is absent on read, Start keeps default(DateTime). The written text ends in Z for a Utc
        /// Kind, in an offset for Local, and has no zone for Unspecified. The pattern describes
        /// years 1900 to 2999 with per-month day limits, 29 February only in leap years, optional
        /// fractional seconds and a required zone.
        /// </summary>
        [RegularExpression("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        [Required]
        [global::System.Xml.Serialization.XmlElementAttribute("start", DataType = "dateTime")]
        public DateTime Start { get; set; }

        /// <summary>
        /// Optional end time. Because DateTime cannot be null, its presence is tracked only by
        /// EndSpecified, and End alone says nothing about whether an end was given.
        /// </summary>
        [RegularExpression("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        [global::System.Xml.Serialization.XmlElementAttribute("end", DataType = "dateTime")]
        public DateTime End { get; set; }

        /// <summary>
        /// Unlike the count-based flags, this one has a setter. The serializer sets it to true when
        /// it reads an end element. A caller who assigns End must also set this to true, or End is
        /// silently left out on write.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndSpecified { get; set; }

        /// <summary>
        /// Backing store for entry properties, created in the constructor.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;

        /// <summary>
        /// Filled by adding through the getter, so the collection must exist first.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("prop")]
        public global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop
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

        /// <summary>
        /// False for no properties, so no prop element is written.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return this.Prop.Count != 0;
            }
        }

        /// <summary>
        /// Creates all four collections that the Specified getters and the serializer rely on.
        /// Start and End remain default(DateTime), and EndSpecified stays false.
        /// </summary>
        public OscalArResultAssemblyAssessmentLogEntry()
        {
            this._prop = new global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new global::System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._loggedBy = new global::System.Collections.ObjectModel.Collection<OscalAssessmentCommonLoggedByAssembly>();
            this._relatedTask = new global::System.Collections.ObjectModel.Collection<OscalAssessmentCommonRelatedTaskAssembly>();
        }

        /// <summary>
        /// Backing store for entry links.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;

        /// <summary>
        /// Filled during reading by adding through the getter, since the setter is private.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("link")]
        public global::System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link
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

        /// <summary>
        /// Suppresses link output when the entry has no links.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return this.Link.Count != 0;
            }
        }

        /// <summary>
        /// Who made the entry. An entry can have any number of loggers, including none.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<OscalAssessmentCommonLoggedByAssembly> _loggedBy;

        /// <summary>
        /// Each logged-by element becomes one OscalAssessmentCommonLoggedByAssembly, in document
        /// order.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("logged-by")]
        public global::System.Collections.ObjectModel.Collection<OscalAssessmentCommonLoggedByAssembly> LoggedBy
        {
            get
            {
                return this._loggedBy;
            }
            private set
            {
                this._loggedBy = value;
            }
        }

        /// <summary>
        /// False when no logger is recorded, so no logged-by element is written.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LoggedBySpecified
        {
            get
            {
                return this.LoggedBy.Count != 0;
            }
        }

        /// <summary>
        /// Tasks this entry relates to, each carrying its own required task uuid.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<OscalAssessmentCommonRelatedTaskAssembly> _relatedTask;

        /// <summary>
        /// Each related-task element becomes one OscalAssessmentCommonRelatedTaskAssembly, whose
        /// constructor prepares its own collections.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("related-task")]
        public global::System.Collections.ObjectModel.Collection<OscalAssessmentCommonRelatedTaskAssembly> RelatedTask
        {
            get
            {
                return this._relatedTask;
            }
            private set
            {
                this._relatedTask = value;
            }
        }

        /// <summary>
        /// Suppresses related-task output for an empty collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelatedTaskSpecified
        {
            get
            {
                return this.RelatedTask.Count != 0;
            }
        }

        /// <summary>
        /// Optional remarks. A null value writes no remarks element.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [global::System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalArResultAssemblyAssessmentLogEntryRemarks Remarks { get; set; }
    }

    /// <summary>
    /// Exists so the entry title maps to its own named XML type. It adds no members to
    /// MarkupLineDatatype, so it reads and writes the same way as the base.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("OscalArResultAssemblyAssessmentLogEntryTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Action Title</b> : The title for this event.")]
    public class OscalArResultAssemblyAssessmentLogEntryTitle : global::OSCAL_1_1_1_assessment_results.MarkupLineDatatype
    {
    }

    /// <summary>
    /// Same approach as the title type, but derived from MarkupMultilineDatatype, so the
    /// description follows the multi-line markup rules.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("OscalArResultAssemblyAssessmentLogEntryDescription", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Action Description</b> : A human-readable description of this event.")]
    public class OscalArResultAssemblyAssessmentLogEntryDescription : global::OSCAL_1_1_1_assessment_results.MarkupMultilineDatatype
    {
    }

    /// <summary>
    /// Records the party behind a log entry and, optionally, the role they acted in. Both are plain
    /// string attributes with no nested content.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-logged-by-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Logged By</b> : Used to indicate who created a log entry in what role.")]
    public class OscalAssessmentCommonLoggedByAssembly
    {
        /// <summary>
        /// Required party reference with the same UUID pattern as the entry uuid. Only the text's
        /// shape is checked; nothing here confirms that a party with this uuid exists.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Party UUID Reference</b> : A machine-oriented identifier reference to the party who is making the log entry.")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required]
        [global::System.Xml.Serialization.XmlAttributeAttribute("party-uuid")]
        public string PartyUuid { get; set; }

        /// <summary>
        /// Optional role token using the letter-or-underscore-first pattern. A null value writes no
        /// role-id attribute and passes validation.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Actor Role</b> : A point to the role-id of the role in which the party is making the log entry.")]
        [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [global::System.Xml.Serialization.XmlAttributeAttribute("role-id")]
        public string RoleId { get; set; }
    }

    /// <summary>
    /// Links an entry to one task by uuid and can carry properties, links, responsible parties,
    /// subjects, one identified subject and remarks. Its four collections follow the same
    /// constructor-created, count-flagged pattern as the log entry.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-related-task-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Reference</b> : Identifies an individual task for which the containing object is a consequence of.")]
    public class OscalAssessmentCommonRelatedTaskAssembly
    {
        /// <summary>
        /// Required task reference. It is checked against the UUID pattern, but no lookup confirms
        /// that a task with this uuid exists.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Universally Unique Identifier Reference</b> : A machine-oriented identifier reference to a unique task.")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required]
        [global::System.Xml.Serialization.XmlAttributeAttribute("task-uuid")]
        public string TaskUuid { get; set; }

        /// <summary>
        /// Backing store for task properties.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;

        /// <summary>
        /// Read by adding through the getter, relying on the constructor having created it.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("prop")]
        public global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop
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

        /// <summary>
        /// False for no properties, so no prop element is written.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return this.Prop.Count != 0;
            }
        }

        /// <summary>
        /// Creates the four collections before the serializer or a caller adds to them.
        /// IdentifiedSubject and Remarks stay null until set.
        /// </summary>
        public OscalAssessmentCommonRelatedTaskAssembly()
        {
            this._prop = new global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new global::System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._responsibleParty = new global::System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly>();
            this._subject = new global::System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly>();
        }

        /// <summary>
        /// Backing store for task links.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;

        [global::System.Xml.Serialization.XmlElementAttribute("link")]
        public global::System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link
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

        /// <summary>
        /// Suppresses link output when the collection is empty.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return this.Link.Count != 0;
            }
        }

        /// <summary>
        /// Backing store for responsible parties, one item per responsible-party element.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> _responsibleParty;

        [global::System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public global::System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> ResponsibleParty
        {
            get
            {
                return this._responsibleParty;
            }
            private set
            {
                this._responsibleParty = value;
            }
        }

        /// <summary>
        /// False when none are recorded, so no responsible-party element is written.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponsiblePartySpecified
        {
            get
            {
                return this.ResponsibleParty.Count != 0;
            }
        }

        /// <summary>
        /// Backing store for the subjects the task covers.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly> _subject;

        [global::System.Xml.Serialization.XmlElementAttribute("subject")]
        public global::System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly> Subject
        {
            get
            {
                return this._subject;
            }
            private set
            {
                this._subject = value;
            }
        }

        /// <summary>
        /// Suppresses subject output for an empty collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectSpecified
        {
            get
            {
                return this.Subject.Count != 0;
            }
        }

        /// <summary>
        /// Single optional element rather than a collection. A null value writes no
        /// identified-subject element.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("identified-subject")]
        public OscalAssessmentCommonRelatedTaskAssemblyIdentifiedSubject IdentifiedSubject { get; set; }

        /// <summary>
        /// Optional remarks. A null value writes no remarks element.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [global::System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonRelatedTaskAssemblyRemarks Remarks { get; set; }
    }
}
