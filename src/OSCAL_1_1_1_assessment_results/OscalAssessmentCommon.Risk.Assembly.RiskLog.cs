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
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Risk Log</b> : A log of all risk-related tasks taken.
    /// </summary>
    [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Risk Log</b> : A log of all risk-related tasks taken.")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonRiskAssemblyRiskLog
    {
        #region Private Fields
        [XmlIgnore]
        private Collection<OscalAssessmentCommonRiskAssemblyRiskLogEntry> _entry;
        #endregion

        #region Public Constructors
        public OscalAssessmentCommonRiskAssemblyRiskLog()
        {
            _entry = new Collection<OscalAssessmentCommonRiskAssemblyRiskLogEntry>();
        }
        #endregion

        #region Public Properties
        [XmlElement("entry")]
        [Required()]
        public Collection<OscalAssessmentCommonRiskAssemblyRiskLogEntry> Entry
        {
            get
            {
                return _entry;
            }
            private set
            {
                _entry = value;
            }
        }
        #endregion
    }
}
