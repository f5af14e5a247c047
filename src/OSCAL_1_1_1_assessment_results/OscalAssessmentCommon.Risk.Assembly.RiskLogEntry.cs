using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace OSCAL_1_1_1_assessment_results
{
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Risk Log Entry</b> : Identifies an individual risk response that occurred as part of managing an identified risk.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Risk Log Entry</b> : Identifies an individual risk response that occurred as part of managing an identified risk.")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonRiskAssemblyRiskLogEntry
    {
        #region Private Fields
        [XmlIgnore]
        private Collection<OscalMetadataPropertyAssembly> _prop;

        [XmlIgnore]
        private Collection<OscalMetadataLinkAssembly> _link;
        
        [XmlIgnore]
        private Collection<OscalAssessmentCommonLoggedByAssembly> _loggedBy;

        [XmlIgnore]
        private Collection<OscalAssessmentCommonRiskAssemblyRiskLogEntryRelatedResponse> _relatedResponse;
        #endregion

        #region Public Constructors
        public OscalAssessmentCommonRiskAssemblyRiskLogEntry()
        {
            _prop = new Collection<OscalMetadataPropertyAssembly>();
            _link = new Collection<OscalMetadataLinkAssembly>();
            _loggedBy = new Collection<OscalAssessmentCommonLoggedByAssembly>();
            _relatedResponse = new Collection<OscalAssessmentCommonRiskAssemblyRiskLogEntryRelatedResponse>();
        }
        #endregion

        #region Public Properties
        [XmlElement("title")]
        public OscalAssessmentCommonRiskAssemblyRiskLogEntryTitle Title { get; set; }

        [XmlElement("description")]
        public OscalAssessmentCommonRiskAssemblyRiskLogEntryDescription Description { get; set; }

        [XmlElement("start", DataType="dateTime")]
        [Required]
        [RegularExpression(@"(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        public DateTime Start { get; set; }

        [XmlElement("end", DataType="dateTime")]
        [RegularExpression(@"(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        public DateTime End { get; set; }

        [XmlIgnore()]
        public bool EndSpecified { get; set; }

        [XmlElement("prop")]
        public Collection<OscalMetadataPropertyAssembly> Prop
        {
            get
            {
                return _prop;
            }
            private set
            {
                _prop = value;
            }
        }

        [XmlIgnore]
        public bool PropSpecified { get => Prop.Count != 0; }

        [XmlElement("link")]
        public Collection<OscalMetadataLinkAssembly> Link
        {
            get
            {
                return _link;
            }
            private set
            {
                _link = value;
            }
        }

        [XmlIgnore]
        public bool LinkSpecified { get => Link.Count != 0; }

        [XmlElement("logged-by")]
        public Collection<OscalAssessmentCommonLoggedByAssembly> LoggedBy
        {
            get
            {
                return _loggedBy;
            }
            private set
            {
                _loggedBy = value;
            }
        }

        [XmlIgnore]
        public bool LoggedBySpecified { get => LoggedBy.Count != 0; }

        [XmlElement("status-change")]
        [RegularExpression(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        public string StatusChange { get; set; }

        [XmlElement("related-response")]
        public Collection<OscalAssessmentCommonRiskAssemblyRiskLogEntryRelatedResponse> RelatedResponse
        {
            get
            {
                return _relatedResponse;
            }
            private set
            {
                _relatedResponse = value;
            }
        }

        [XmlIgnore]
        public bool RelatedResponseSpecified { get => RelatedResponse.Count != 0; }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        /// </summary>
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        [XmlElement("remarks")]
        public OscalAssessmentCommonRiskAssemblyRiskLogEntryRemarks Remarks { get; set; }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Risk Log Entry Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this risk log entry elsewhere in this or other OSCAL instances. The locally defined UUID of the risk log entry can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
        /// </summary>
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Risk Log Entry Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this risk log entry elsewhere in this or other OSCAL instances. The locally defined UUID of the risk log entry can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [Required()]
        [RegularExpression(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [XmlAttribute("uuid", DataType="string")]
        public string Uuid { get; set; }
        #endregion
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Title</b> : The title for this risk log entry.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Title</b> : The title for this risk log entry.")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonRiskAssemblyRiskLogEntryTitle : MarkupLineDatatype
    {
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Risk Task Description</b> : A human-readable description of what was done regarding the risk.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Risk Task Description</b> : A human-readable description of what was done regarding the risk.")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonRiskAssemblyRiskLogEntryDescription : MarkupMultilineDatatype
    {
    }
}
