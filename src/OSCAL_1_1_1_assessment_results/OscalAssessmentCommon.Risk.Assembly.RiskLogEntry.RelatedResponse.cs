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
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Risk Response Reference</b> : Identifies an individual risk response that this log entry is for.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Risk Response Reference</b> : Identifies an individual risk response that this log entry is for.")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonRiskAssemblyRiskLogEntryRelatedResponse
    {
        #region Private Fields
        [XmlIgnore]
        private Collection<OscalMetadataPropertyAssembly> _prop;

        [XmlIgnore]
        private Collection<OscalMetadataLinkAssembly> _link;

        [XmlIgnore]
        private Collection<OscalAssessmentCommonRelatedTaskAssembly> _relatedTask;
        #endregion

        #region Public Constructors
        public OscalAssessmentCommonRiskAssemblyRiskLogEntryRelatedResponse()
        {
            _prop = new Collection<OscalMetadataPropertyAssembly>();
            _link = new Collection<OscalMetadataLinkAssembly>();
            _relatedTask = new Collection<OscalAssessmentCommonRelatedTaskAssembly>();
        }
        #endregion

        #region Public Properties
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

        [XmlElement("related-task")]
        public Collection<OscalAssessmentCommonRelatedTaskAssembly> RelatedTask
        {
            get
            {
                return _relatedTask;
            }
            private set
            {
                _relatedTask = value;
            }
        }

        [XmlIgnore]
        public bool RelatedTaskSpecified { get => RelatedTask.Count != 0; }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        /// </summary>
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        [XmlElement("remarks")]
        public OscalAssessmentCommonRiskAssemblyRiskLogEntryRelatedResponseRemarks Remarks { get; set; }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Response Universally Unique Identifier Reference</b> : A machine-oriented identifier reference to a unique risk response.
        /// </summary>
        [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Response Universally Unique Identifier Reference</b> : A machine-oriented identifier reference to a unique risk response.")]
        [Required()]
        [RegularExpression(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [XmlAttribute("response-uuid", DataType="string")]
        public string ResponseUuid { get; set; }
        #endregion
    }
}
