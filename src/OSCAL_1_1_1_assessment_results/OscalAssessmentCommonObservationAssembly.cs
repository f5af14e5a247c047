using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_results
{
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Observation</b> : Describes an individual observation.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [XmlType("oscal-assessment-common-observation-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Observation</b> : Describes an individual observation.")]
    public class OscalAssessmentCommonObservationAssembly
    {

        #region Private Fields
        [XmlIgnore()]
        private Collection<OscalMetadataPropertyAssembly> _prop;

        [XmlIgnore()]
        private Collection<OscalMetadataLinkAssembly> _link;

        [XmlIgnore()]
        private Collection<string> _method;

        [XmlIgnore()]
        private Collection<string> _type;

        [XmlIgnore()]
        private Collection<OscalAssessmentCommonOriginAssembly> _origin;

        [XmlIgnore()]
        private Collection<OscalAssessmentCommonSubjectReferenceAssembly> _subject;

        [XmlIgnore()]
        private Collection<OscalAssessmentCommonObservationAssemblyRelevantEvidence> _relevantEvidence;

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets title.
        /// </summary>
        [XmlElement("title")]
        public OscalAssessmentCommonObservationAssemblyTitle Title
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets description.
        /// </summary>
        [XmlElement("description")]
        [Required()]
        public OscalAssessmentCommonObservationAssemblyDescription Description
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets prop.
        /// </summary>
        [XmlElement("prop")]
        public Collection<OscalMetadataPropertyAssembly> Prop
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
        /// Gets or sets a value indicating whether the Prop collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool PropSpecified
        {
            get
            {
                return this.Prop.Count != 0;
            }
        }
        #region Constructors
        public OscalAssessmentCommonObservationAssembly() : base()
        {
            this._prop = new Collection<OscalMetadataPropertyAssembly>();
            this._link = new Collection<OscalMetadataLinkAssembly>();
            this._method = new Collection<string>();
            this._type = new Collection<string>();
            this._origin = new Collection<OscalAssessmentCommonOriginAssembly>();
            this._subject = new Collection<OscalAssessmentCommonSubjectReferenceAssembly>();
            this._relevantEvidence = new Collection<OscalAssessmentCommonObservationAssemblyRelevantEvidence>();
        }
        #endregion

        /// <summary>
        /// Gets or sets link.
        /// </summary>
        [XmlElement("link")]
        public Collection<OscalMetadataLinkAssembly> Link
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
        /// Gets or sets a value indicating whether the Link collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool LinkSpecified
        {
            get
            {
                return this.Link.Count != 0;
            }
        }

        /// <summary>
        /// Gets or sets method.
        /// </summary>
        [XmlElement("method")]
        [RegularExpression(@"\S(.*\S)?")]
        [Required()]
        public Collection<string> Method
        {
            get
            {
                return this._method;
            }
            set
            {
                this._method = value;
            }
        }

        /// <summary>
        /// Gets or sets type.
        /// </summary>
        [XmlElement("type")]
        [RegularExpression(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        public Collection<string> Type
        {
            get
            {
                return this._type;
            }
            private set
            {
                this._type = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Type collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool TypeSpecified
        {
            get
            {
                return this.Type.Count != 0;
            }
        }

        /// <summary>
        /// Gets or sets origin.
        /// </summary>
        [XmlElement("origin")]
        public Collection<OscalAssessmentCommonOriginAssembly> Origin
        {
            get
            {
                return this._origin;
            }
            private set
            {
                this._origin = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Origin collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool OriginSpecified
        {
            get
            {
                return this.Origin.Count != 0;
            }
        }

        /// <summary>
        /// Gets or sets subject.
        /// </summary>
        [XmlElement("subject")]
        public Collection<OscalAssessmentCommonSubjectReferenceAssembly> Subject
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
        /// Gets or sets a value indicating whether the Subject collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool SubjectSpecified
        {
            get
            {
                return this.Subject.Count != 0;
            }
        }

        /// <summary>
        /// Gets or sets relevant-evidence.
        /// </summary>
        [XmlElement("relevant-evidence")]
        public Collection<OscalAssessmentCommonObservationAssemblyRelevantEvidence> RelevantEvidence
        {
            get
            {
                return this._relevantEvidence;
            }
            private set
            {
                this._relevantEvidence = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the RelevantEvidence collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool RelevantEvidenceSpecified
        {
            get
            {
                return this.RelevantEvidence.Count != 0;
            }
        }

        /// <summary>
        /// Gets or sets collected.
        /// </summary>
        [XmlElement("collected", DataType = "dateTime")]
        [RegularExpression(@"(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        [Required()]
        public System.DateTime Collected
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets expires.
        /// </summary>
        [XmlElement("expires", DataType = "dateTime")]
        [RegularExpression(@"(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        public System.DateTime Expires
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Expires property is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool ExpiresSpecified
        {
            get;
            set;
        }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        /// </summary>
        [XmlElement("remarks")]
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        public OscalAssessmentCommonObservationAssemblyRemarks Remarks
        {
            get;
            set;
        }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Observation Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this observation elsewhere in this or other OSCAL instances. The locally defined UUID of the observation can be used to reference the data item locally or globally (e.g., in an imorted OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
        /// </summary>
        [XmlAttribute("uuid")]
        [RegularExpression(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required()]
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Observation Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this observation elsewhere in this or other OSCAL instances. The locally defined UUID of the observation can be used to reference the data item locally or globally (e.g., in an imorted OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        public string Uuid
        {
            get;
            set;
        }
        #endregion
    }
}
