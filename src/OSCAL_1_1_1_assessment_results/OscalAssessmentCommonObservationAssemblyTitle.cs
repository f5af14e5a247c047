using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_results
{
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Observation Title</b> : The title for this observation.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [XmlType("OscalAssessmentCommonObservationAssemblyTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Observation Title</b> : The title for this observation.")]
    public class OscalAssessmentCommonObservationAssemblyTitle : MarkupLineDatatype
    {

        #region Constructors
        public OscalAssessmentCommonObservationAssemblyTitle() : base()
        {
        }
        #endregion
    }
}
