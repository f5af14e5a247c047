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
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Identified Subject</b> : Used to detail assessment subjects that were identfied by this task.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Identified Subject</b> : Used to detail assessment subjects that were identfied by this task.")]
    public class OscalAssessmentCommonRelatedTaskAssemblyIdentifiedSubject
    {

        #region Private Fields
        [XmlIgnore()]
        private Collection<OscalAssessmentCommonAssessmentSubjectAssembly> _subject;

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets subject.
        /// </summary>
        [XmlElement("subject")]
        [Required()]
        public Collection<OscalAssessmentCommonAssessmentSubjectAssembly> Subject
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
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Assessment Subject Placeholder Universally Unique Identifier Reference</b> : A machine-oriented identifier reference to a unique assessment subject placeholder defined by this task.
        /// </summary>
        [XmlAttribute("subject-placeholder-uuid")]
        [RegularExpression(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required()]
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Subject Placeholder Universally Unique Identifier Reference</b> : A machine-oriented identifier reference to a unique assessment subject placeholder defined by this task.")]
        public string SubjectPlaceholderUuid
        {
            get;
            set;
        }
        #endregion

        #region Constructors
        public OscalAssessmentCommonRelatedTaskAssemblyIdentifiedSubject() : base()
        {
            this._subject = new Collection<OscalAssessmentCommonAssessmentSubjectAssembly>();
        }
        #endregion
    }
}
